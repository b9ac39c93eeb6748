using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContract(Name = "SaveOrderDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class SaveOrderDetail : DataTransferObject
    {
        
        [OptionalField()]
        private long EntityKeyField;
        
        [OptionalField()]
        private TransferErrorCode[] ErrorsField;
        
        [OptionalField()]
        private string IdentifierField;
        
        [OptionalField()]
        private bool SuccessField;
        
        [OptionalField()]
        private string ValidationErrorMessageField;
        
        [DataMember()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [DataMember()]
        public TransferErrorCode[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }
        
        [DataMember()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
        
        [DataMember()]
        public string ValidationErrorMessage {
            get {
                return this.ValidationErrorMessageField;
            }
            set {
                this.ValidationErrorMessageField = value;
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContract(Name="SendOrdersJobResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SendOrdersJobResult : DataTransferObject {
        
        [OptionalField()]
        private SendOrdersJobDetail[] ErrorsField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;
        
        [OptionalField()]
        private byte[] FileField;
        
        [OptionalField()]
        private double PercentCompleteField;
        
        [OptionalField()]
        private long[] RouteKeyListField;
        
        [OptionalField()]
        private int RoutesProcessedField;
        
        [OptionalField()]
        private int RoutesTotalField;
        
        [DataMember()]
        public SendOrdersJobDetail[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining {
            get {
                return this.EstimatedTimeRemainingField;
            }
            set {
                this.EstimatedTimeRemainingField = value;
            }
        }
        
        [DataMember()]
        public byte[] File {
            get {
                return this.FileField;
            }
            set {
                this.FileField = value;
            }
        }
        
        [DataMember()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [DataMember()]
        public long[] RouteKeyList
        {
            get
            {
                return this.RouteKeyListField;
            }
            set
            {
                this.RouteKeyListField = value;
            }
        }
        
        [DataMember()]
        public int RoutesProcessed {
            get {
                return this.RoutesProcessedField;
            }
            set {
                this.RoutesProcessedField = value;
            }
        }
        
        [DataMember()]
        public int RoutesTotal {
            get {
                return this.RoutesTotalField;
            }
            set {
                this.RoutesTotalField = value;
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContract(Name="SendOrdersJobDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SendOrdersJobDetail : DataTransferObject {
        
        [OptionalField()]
        private string ErrorType_TypeField;
        
        [OptionalField()]
        private PropertySendOrderTemplate PropertyField;
        
        [DataMember()]
        public string ErrorType_Type {
            get {
                return this.ErrorType_TypeField;
            }
            set {
                this.ErrorType_TypeField = value;
            }
        }
        
        [DataMember()]
        public PropertySendOrderTemplate Property {
            get {
                return this.PropertyField;
            }
            set {
                this.PropertyField = value;
            }
        }
        
        [DataMember()]
        public ErrorType Type {
            get {
                ErrorType x;
                Enum.TryParse(ErrorType_Type, out x);
                return x;
            }
            set {
                ErrorType_Type = value.ToString();
            }
        }
        
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SendOrdersJobDetail.ErrorType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ErrorType
        {
            [EnumMember()]
            InvalidMaskDefaultWasUsed,

            [EnumMember()]
            ValueWasTruncated,

            [EnumMember()]
            OrderHasDeliveryAndPickupQuantities,

            [EnumMember()]
            InvalidLayout,
        }
    }
    
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminUserSession", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class AdminUserSession : DomainEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid GuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        public bool IsValid
        {
            get { return System.Guid.Empty != Guid; }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CellEquipment", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CellEquipment : DomainEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentEntityKey {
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
    }
    
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LineItemCompartmentQuantity", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LineItemCompartmentQuantity : DomainEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private LineItem LineItemField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Quantities QuantitiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LineItem LineItem {
            get {
                return this.LineItemField;
            }
            set {
                this.LineItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
    }
}
