/*
 * Holds one imported maintenance location restriction with the same three string members as the
 * layover import row. Only the contract name and the type differ, so the two can be sent and
 * received separately. The getters and setters pass values through untouched, with no checks on
 * format, emptiness or null.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a maintenance location equipment type restriction for import.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ImportMaintenanceLocationEquipmentTypeRestriction", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportMaintenanceLocationEquipmentTypeRestriction : DomainEntity
    {
        /// <summary>
        /// Marked optional, like the next two fields, so older or partial payloads that omit it
        /// deserialize and leave it null.
        /// </summary>
        [OptionalField]
        private string EquipmentTypeIdentifierField;

        [OptionalField]
        private string LocationIdentifierField;

        [OptionalField]
        private string RestrictionRuleField;

        [DataMember]
        public string EquipmentTypeIdentifier
        {
            get { return EquipmentTypeIdentifierField; }
            set { EquipmentTypeIdentifierField = value; }
        }

        [DataMember]
        public string LocationIdentifier
        {
            get { return LocationIdentifierField; }
            set { LocationIdentifierField = value; }
        }

        [DataMember]
        public string RestrictionRule
        {
            get { return RestrictionRuleField; }
            set { RestrictionRuleField = value; }
        }
    }

}
