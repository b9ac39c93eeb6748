#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepotPlannerOrderLocationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DepotPlannerOrderLocationResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance DistanceFromOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance PreviousDistanceFromOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance PreviousOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreviousOriginNotFoundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> PreviousTravelTimeFromOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelPathErrorCode_CurrentTravelPathErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelPathErrorCode_PreviousTravelPathErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TravelTimeFromOriginField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DistanceFromOrigin {
            get {
                return this.DistanceFromOriginField;
            }
            set {
                this.DistanceFromOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance PreviousDistanceFromOrigin {
            get {
                return this.PreviousDistanceFromOriginField;
            }
            set {
                this.PreviousDistanceFromOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance PreviousOrigin {
            get {
                return this.PreviousOriginField;
            }
            set {
                this.PreviousOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreviousOriginNotFound {
            get {
                return this.PreviousOriginNotFoundField;
            }
            set {
                this.PreviousOriginNotFoundField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PreviousTravelTimeFromOrigin {
            get {
                return this.PreviousTravelTimeFromOriginField;
            }
            set {
                this.PreviousTravelTimeFromOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelPathErrorCode_CurrentTravelPathErrorCode {
            get {
                return this.TravelPathErrorCode_CurrentTravelPathErrorCodeField;
            }
            set {
                this.TravelPathErrorCode_CurrentTravelPathErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelPathErrorCode_PreviousTravelPathErrorCode {
            get {
                return this.TravelPathErrorCode_PreviousTravelPathErrorCodeField;
            }
            set {
                this.TravelPathErrorCode_PreviousTravelPathErrorCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TravelTimeFromOrigin {
            get {
                return this.TravelTimeFromOriginField;
            }
            set {
                this.TravelTimeFromOriginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelPathErrorCode CurrentTravelPathErrorCode
        {
            get
            {
                TravelPathErrorCode enumValue;
                System.Enum.TryParse(TravelPathErrorCode_CurrentTravelPathErrorCode, out enumValue);

                return enumValue;
            }
            set
            {
                TravelPathErrorCode_CurrentTravelPathErrorCode = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelPathErrorCode PreviousTravelPathErrorCode
        {
            get
            {
                TravelPathErrorCode enumValue;
                System.Enum.TryParse(TravelPathErrorCode_PreviousTravelPathErrorCode, out enumValue);

                return enumValue;
            }
            set
            {
                TravelPathErrorCode_PreviousTravelPathErrorCode = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
