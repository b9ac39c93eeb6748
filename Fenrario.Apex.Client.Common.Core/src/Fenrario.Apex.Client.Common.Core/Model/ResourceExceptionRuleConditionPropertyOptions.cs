namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "ResourceExceptionRuleConditionPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ResourceExceptionRuleConditionPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConditionType_TypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExpressionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConditionType_Type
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expression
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type
        {
            get
            {
                return this.ConditionType_Type;
            }
            set
            {
                this.ConditionType_Type = value;
            }
        }
    }
}
