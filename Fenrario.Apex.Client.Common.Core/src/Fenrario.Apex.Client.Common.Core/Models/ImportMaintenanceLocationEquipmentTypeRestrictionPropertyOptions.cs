namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies the options for including properties when retrieving instances of the ImportMaintenanceLocationEquipmentTypeRestriction class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportMaintenanceLocationEquipmentTypeRestrictionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ImportMaintenanceLocationEquipmentTypeRestrictionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EquipmentTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictionRuleField;
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the EquipmentTypeIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportMaintenanceLocationEquipmentTypeRestriction class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the LocationIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportMaintenanceLocationEquipmentTypeRestriction class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationIdentifier {
            get {
                return this.LocationIdentifierField;
            }
            set {
                this.LocationIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RestrictionRule for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportMaintenanceLocationEquipmentTypeRestriction class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictionRule {
            get {
                return this.RestrictionRuleField;
            }
            set {
                this.RestrictionRuleField = value;
            }
        }
    }
}
