/*
 * Adds a typed view of the recalculation reason over the serialized string member, parsing on read
 * and formatting on write.
 */
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class NavRecalculationResourceEvent
    {
        /// <summary>
        /// Typed reason.
        /// </summary>
        [DataMember]
        public NavRecalculationReason NavRecalculationReason
        {
            get
            {
                Enum.TryParse(NavRecalculationReason_NavRecalculationReason, out NavRecalculationReason modelEnumValue);

                return modelEnumValue;
            }

            // Stores the enum's name, so reading it back through the getter gives the same value;
            // an undefined value is stored as its number, which TryParse also accepts.
            set { NavRecalculationReason_NavRecalculationReason = value.ToString(); }
        }
    }
}
