/*
 * Supplies an equipment result's display text and its domain entity. Information formats the
 * equipment type identifier and description straight from the transfer fields, so, unlike the
 * location results, it does not need Entity to be populated.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class EquipmentSearchResult
    {
        #region Properties (1)

        /// <summary>
        /// Gets the Information
        /// </summary>
        public override string Information
        {
            get { return (string.Format(ProjectResources.EquipmentSearchResultInfoFormatString, EquipmentTypeIdentifier, EquipmentTypeDescription)); }
        }

        #endregion Properties

        #region Methods (1)

        /// <summary>
        /// The PopulateDomainEntity
        /// </summary>
        protected override void PopulateDomainEntity()
        {
            // Only Identifier, Description and EntityKey are carried over into the entity.
            Entity = new Equipment
                {
                    Identifier = Identifier,
                    Description = Description,
                    EntityKey = EntityKey
                };
        }

        #endregion Methods
    }
}
