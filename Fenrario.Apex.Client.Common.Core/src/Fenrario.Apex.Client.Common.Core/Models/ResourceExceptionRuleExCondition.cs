namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Validation;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRuleExCondition", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class ResourceExceptionRuleExCondition : DomainEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SimpleExpressionBase ExpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConditionType_TypeField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleExpressionBase Expression
        {
            get
            {
                return this.ExpressionField;
            }
            set
            {
                this.ExpressionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConditionType_Type
        {
            get
            {
                return this.ConditionType_TypeField;
            }
            set
            {
                this.ConditionType_TypeField = value;
            }
        }

        [DataMember]
        public ConditionType Type
        {
            get { return Enum.TryParse(ConditionType_Type, out ConditionType temp) ? temp : default(ConditionType); }
            set { this.ConditionType_Type = value.ToString(); }
        }

        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ResourceExceptionRuleExCondition.ConditionType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ConditionType
        {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Worker = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentType = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Equipment = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Stop = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceableStop = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NonServiceableStop = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MidRouteDepotStop = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Order = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LineItem = 9,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ResourceEvent = 10,
        }
    }
}
