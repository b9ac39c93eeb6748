#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Specifies the properties of the <see cref="T:Fenrario.Apex.Core.DataWarehouse.StagedRouteEquipment" />
    /// domain class that should be populated when the data is fetched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StagedRouteEquipmentPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class StagedRouteEquipmentPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {
        
        /// <summary>
        /// All nine fields carry OptionalField. An older binary stream missing one of them still
        /// deserializes and leaves that flag false instead of throwing.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CapacitySpecifiedField;
        
        /// <summary>
        /// There are two region-identifier flags: this one for the equipment and
        /// EquipmentTypeCreatedInRegionIdentifier for its type. They are separate fields, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentCreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeCreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PowerUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsDeviceInstalledField;
        
        /// <summary>
        /// This is a bare accessor over CapacitySpecifiedField with no validation or change
        /// notification. Every property below works the same way, so setting a flag twice just
        /// keeps the last value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CapacitySpecified {
            get {
                return this.CapacitySpecifiedField;
            }
            set {
                this.CapacitySpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentCreatedInRegionIdentifier {
            get {
                return this.EquipmentCreatedInRegionIdentifierField;
            }
            set {
                this.EquipmentCreatedInRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Identifier and description are separate flags. Getting true for both the equipment
        /// identifier and its description needs EquipmentIdentifier and EquipmentDescription each
        /// set to true.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeCreatedInRegionIdentifier {
            get {
                return this.EquipmentTypeCreatedInRegionIdentifierField;
            }
            set {
                this.EquipmentTypeCreatedInRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeDescription {
            get {
                return this.EquipmentTypeDescriptionField;
            }
            set {
                this.EquipmentTypeDescriptionField = value;
            }
        }
        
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
        /// A new instance starts with every flag false, PowerUnit included. DataMember leaves
        /// EmitDefaultValue at true, so false flags are still written out and the receiver gets all
        /// nine members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PowerUnit {
            get {
                return this.PowerUnitField;
            }
            set {
                this.PowerUnitField = value;
            }
        }
        
        /// <summary>
        /// Members without an Order are written alphabetically, so this one comes last among the
        /// class's own members. Adding a property with a later-sorting name would place it after
        /// this one, whatever its place in the source.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDeviceInstalled {
            get {
                return this.TelematicsDeviceInstalledField;
            }
            set {
                this.TelematicsDeviceInstalledField = value;
            }
        }
    }
}
#pragma warning restore 1591
