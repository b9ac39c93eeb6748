#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomFormResponse", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CustomFormResponse : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private long CustomFormEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomFormIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> LineItemEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LineItemIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> OrderEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrderIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PerformedAt_PerformedAtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private FormControlResponse[] ResponsesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> StopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorkerIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomFormEntityKey {
            get {
                return this.CustomFormEntityKeyField;
            }
            set {
                this.CustomFormEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomFormIdentifier {
            get {
                return this.CustomFormIdentifierField;
            }
            set {
                this.CustomFormIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LineItemEntityKey {
            get {
                return this.LineItemEntityKeyField;
            }
            set {
                this.LineItemEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineItemIdentifier {
            get {
                return this.LineItemIdentifierField;
            }
            set {
                this.LineItemIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> OrderEntityKey {
            get {
                return this.OrderEntityKeyField;
            }
            set {
                this.OrderEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderIdentifier {
            get {
                return this.OrderIdentifierField;
            }
            set {
                this.OrderIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PerformedAt_PerformedAt {
            get {
                return this.PerformedAt_PerformedAtField;
            }
            set {
                this.PerformedAt_PerformedAtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FormControlResponse[] Responses {
            get {
                return this.ResponsesField;
            }
            set {
                this.ResponsesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PerformedAt PerformedAt
        {
            get {
                PerformedAt parsedEnum;
                Enum.TryParse(this.PerformedAt_PerformedAt, out parsedEnum);
                return parsedEnum;
            }
            set {
                PerformedAt_PerformedAt = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
