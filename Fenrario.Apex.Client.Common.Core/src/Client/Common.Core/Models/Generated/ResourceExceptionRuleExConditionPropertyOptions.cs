using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRuleExConditionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ResourceExceptionRuleExConditionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ConditionType_TypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ExpressionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConditionType_Type
        {
            get
            {
                return ConditionType_TypeField;
            }
            set
            {
                ConditionType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expression
        {
            get
            {
                return ExpressionField;
            }
            set
            {
                ExpressionField = value;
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
