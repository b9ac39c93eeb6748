/*
 * A list of domain entities whose text and sort order follow the related-entity display setting
 * for T, read once when the list is built. ToString joins items with commas, showing the
 * description, the identifier or the entity's own ToString according to that setting. Compare
 * orders by the same fields that are shown, so sorted lists read in the order the user sees.
 * Entities without IStandardDescribableEntity fall back to their own ToString and sort first.
 */
#pragma warning disable 1591

using System;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A ComparableList of Entities.  This is a bit different than the ComparableList in that
    /// there is custom code on the ToString() and Compare that utilizes certain features of an entity
    /// if the entity supports it so the display is more graphically rich, e.g. description, identifier, or their combo.
    /// </summary>
    [Serializable]
    public class EntityComparableList<T> : ComparableList<T> where T : DomainEntity
    {
        /// <summary>
        /// Held in a readonly field, so changing the display setting later does not affect lists
        /// already created.
        /// </summary>
        private readonly RelatedEntityDisplayType _displayType;

        public EntityComparableList()
            : base()
        {
            var setting = RelatedEntityDisplaySetting.DisplaySettingFor( typeof( T ) );
            _displayType = setting.DisplayType;
        }

        public override string ToString()
        {
            var stringValue = string.Empty;
            var count = 0;
            if (Items != null)
            {
                foreach(var child in Items)
                {
                    // The count rises before the null check, so null items still take a position;
                    // for items [A, null] the A gets a trailing ", " because 1 < 2, giving "A, ".
                    count++;
                    if (child != null)
                    {
                        var standardDescriberEntity = child as IStandardDescribableEntity;
                        // Only the last position in Items gets no separator.
                        var separator = (count < Items.Count) ? ", " : "";
                        if (standardDescriberEntity != null)
                        {
                            switch (_displayType)
                            {
                                case RelatedEntityDisplayType.DescriptionOnly:
                                    stringValue = string.Concat(stringValue, standardDescriberEntity.Description, separator);
                                    break;
                                case RelatedEntityDisplayType.IdentifierOnly:
                                    stringValue = string.Concat(stringValue, standardDescriberEntity.Identifier, separator);
                                    break;
                                // Covers the combined mode and any other value by using the
                                // entity's own text.
                                default: //combined
                                    stringValue = string.Concat(stringValue, child.ToString(), separator);
                                    break;
                            }
                        }
                        else
                            stringValue = string.Concat(stringValue, child.ToString(), separator);
                    }
                }
            }

            return stringValue;
        }

        protected override int Compare( T thisEntity, T otherEntity )
        {
            var thisIdentifiableEntity = thisEntity as IStandardDescribableEntity;
            var otherIdentifiableEntity = otherEntity as IStandardDescribableEntity;

            // A null entity also casts to null here, so it, like any non-describable entity, sorts
            // before describable ones.
            if( thisIdentifiableEntity == null )
            {
                return -1;
            }

            if( otherIdentifiableEntity == null )
            {
                return 1;
            }

            var idComp = 0;
            // The ordinal comparison is character by character, so "A10" sorts before "A9".
            if( _displayType != RelatedEntityDisplayType.DescriptionOnly )
            {
                idComp = string.CompareOrdinal( thisIdentifiableEntity.Identifier, otherIdentifiableEntity.Identifier );
            }

            // The description breaks identifier ties; in DescriptionOnly mode idComp stays 0, so
            // the description alone decides.
            if( idComp == 0 && _displayType != RelatedEntityDisplayType.IdentifierOnly)
            {
                return string.CompareOrdinal( thisIdentifiableEntity.Description, otherIdentifiableEntity.Description );
            }

            return idComp;
        }
    }
}
#pragma warning restore 1591
