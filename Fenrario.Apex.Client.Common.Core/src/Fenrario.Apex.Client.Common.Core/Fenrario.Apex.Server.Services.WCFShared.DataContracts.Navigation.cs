using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveNavRecalculationDetailsResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex" +
        ".Server.Services.WCFShared.DataContracts.Navigation")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveNavRecalculationDetailsResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address DestinationAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address DestinationAddress {
            get {
                return this.DestinationAddressField;
            }
            set {
                this.DestinationAddressField = value;
            }
        }
    }
    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentProfileResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Serve" +
        "r.Services.WCFShared.DataContracts.Navigation")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EquipmentProfileResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasEquipmentTypeInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LockVehicleProfileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictedCommercialRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Weight WeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length WidthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeDescription {
            get {
                return this.EquipmentTypeDescriptionField;
            }
            set {
                this.EquipmentTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasEquipmentTypeInfo {
            get {
                return this.HasEquipmentTypeInfoField;
            }
            set {
                this.HasEquipmentTypeInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockVehicleProfile {
            get {
                return this.LockVehicleProfileField;
            }
            set {
                this.LockVehicleProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedCommercialRoads {
            get {
                return this.RestrictedCommercialRoadsField;
            }
            set {
                this.RestrictedCommercialRoadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Weight Weight {
            get {
                return this.WeightField;
            }
            set {
                this.WeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
    }
}
