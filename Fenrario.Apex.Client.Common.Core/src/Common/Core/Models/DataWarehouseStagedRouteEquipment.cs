using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models {
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseStagedRouteEquipment", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    public class DataWarehouseStagedRouteEquipment : DomainEntity {

        [OptionalField()]
        private Boolean CapacitySpecifiedField;

        [OptionalField()]
        private String EquipmentCreatedInRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> EquipmentCreatedInRegionPkeyField;

        [OptionalField()]
        private String EquipmentDescriptionField;

        [OptionalField()]
        private String EquipmentIdentifierField;

        [OptionalField()]
        private String EquipmentTypeCreatedInRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> EquipmentTypeCreatedInRegionPkeyField;

        [OptionalField()]
        private String EquipmentTypeDescriptionField;

        [OptionalField()]
        private String EquipmentTypeIdentifierField;

        [OptionalField()]
        private Boolean PowerUnitField;

        [OptionalField()]
        private Boolean TelematicsDeviceInstalledField;

        [DataMember()]
        public Boolean CapacitySpecified {
            get {
                return this.CapacitySpecifiedField;
            }
            set {
                this.CapacitySpecifiedField = value;
            }
        }

        [DataMember()]
        public String EquipmentCreatedInRegionIdentifier {
            get {
                return this.EquipmentCreatedInRegionIdentifierField;
            }
            set {
                this.EquipmentCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> EquipmentCreatedInRegionPkey {
            get {
                return this.EquipmentCreatedInRegionPkeyField;
            }
            set {
                this.EquipmentCreatedInRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }

        [DataMember()]
        public String EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }

        [DataMember()]
        public String EquipmentTypeCreatedInRegionIdentifier {
            get {
                return this.EquipmentTypeCreatedInRegionIdentifierField;
            }
            set {
                this.EquipmentTypeCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> EquipmentTypeCreatedInRegionPkey {
            get {
                return this.EquipmentTypeCreatedInRegionPkeyField;
            }
            set {
                this.EquipmentTypeCreatedInRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String EquipmentTypeDescription {
            get {
                return this.EquipmentTypeDescriptionField;
            }
            set {
                this.EquipmentTypeDescriptionField = value;
            }
        }

        [DataMember()]
        public String EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }

        [DataMember()]
        public Boolean PowerUnit {
            get {
                return this.PowerUnitField;
            }
            set {
                this.PowerUnitField = value;
            }
        }

        [DataMember()]
        public Boolean TelematicsDeviceInstalled {
            get {
                return this.TelematicsDeviceInstalledField;
            }
            set {
                this.TelematicsDeviceInstalledField = value;
            }
        }
    }
}
