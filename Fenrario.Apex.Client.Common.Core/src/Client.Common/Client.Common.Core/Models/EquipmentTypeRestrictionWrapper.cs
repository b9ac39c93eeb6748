/*
 * Pairs an array of equipment type restrictions with a list of flags and renders the restrictions
 * as one line of text. Sorting and comparison work only on that text. CompareTo orders wrappers by
 * an ordinal comparison of their ToString output.
 */
using System.Collections.Generic;
using System.Text;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Used to wrap a ServiceLocationEquipmentTypeRestriction and its IsServiceLocationWaitTimeOverride property for use in the EquipmentTypeRestrictionSelector
    /// </summary>
    public class EquipmentTypeRestrictionWrapper : System.IComparable
    {
        /// <summary>
        /// The restrictions rendered by ToString; null yields an empty string.
        /// </summary>
        public ServiceLocationEquipmentTypeRestriction[] EquipmentTypeRestrictions;
        /// <summary>
        /// Stored as given by the constructor; ToString and CompareTo do not read it.
        /// </summary>
        public List<bool> EquipmentTypeRestrictionIsOverride;

        public EquipmentTypeRestrictionWrapper(ServiceLocationEquipmentTypeRestriction[] equipmentTypeRestrictions, List<bool> equipmentTypeRestrictionIsOverride)
        {
            EquipmentTypeRestrictions = equipmentTypeRestrictions;
            EquipmentTypeRestrictionIsOverride = equipmentTypeRestrictionIsOverride;
        }

        /// <summary>
        /// Builds one segment per restriction. For a restriction with order class "A", DisplayRule
        /// "R" and types X and Y, the segment is "A - RX, Y   ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringbuilder = new StringBuilder(string.Empty);
            if (EquipmentTypeRestrictions == null) return stringbuilder.ToString();
            foreach (ServiceLocationEquipmentTypeRestriction equipmentTypeRestriction in EquipmentTypeRestrictions)
            {
                OrderClass orderClass = equipmentTypeRestriction.OrderClass;

                if (orderClass != null)
                    stringbuilder.AppendFormat("{0} - ", orderClass.Identifier);

                // A restriction with no Restriction object adds only its order class prefix, if
                // there is one.
                if (equipmentTypeRestriction.Restriction != null)
                {
                    stringbuilder.Append(equipmentTypeRestriction.Restriction.DisplayRule);

                    foreach (EquipmentType equipmentType in equipmentTypeRestriction.Restriction.EquipmentTypes)
                    {
                        stringbuilder.Append(equipmentType.Description);
                        stringbuilder.Append(", ");
                    }
                    // Trims the trailing ", " left by the loop, only when at least one type was
                    // appended, so an empty type list removes nothing.
                    if (equipmentTypeRestriction.Restriction.EquipmentTypes.Count > 0)
                        stringbuilder.Remove(stringbuilder.Length - 2, 2);

                    stringbuilder.Append("   ");
                }
            }
            return stringbuilder.ToString();
        }

        /// <summary>
        /// Compares by rendered text with an ordinal comparison, so the order is case-sensitive and
        /// culture-independent. obj must be non-null because its ToString is called.
        /// </summary>
        public int CompareTo(object obj)
        {
            return string.Compare(ToString(), obj.ToString(), System.StringComparison.Ordinal);
        }
    }

}
