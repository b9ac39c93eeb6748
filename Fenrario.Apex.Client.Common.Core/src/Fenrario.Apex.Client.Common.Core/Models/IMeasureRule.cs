#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IMeasureRule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompositeMeasureRuleBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AndMeasureRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrMeasureRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MeasureRule))]
    [System.SerializableAttribute()]
    public class IMeasureRule : DataTransferObject {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompositeMeasureRuleBase", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AndMeasureRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrMeasureRule))]
    [System.SerializableAttribute()]
    public class CompositeMeasureRuleBase : IMeasureRule {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasureRule[] RulesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasureRule[] Rules {
            get {
                return this.RulesField;
            }
            set {
                this.RulesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AndMeasureRule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse.Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    [System.SerializableAttribute()]
    public class AndMeasureRule : CompositeMeasureRuleBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrMeasureRule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse.Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    [System.SerializableAttribute()]
    public class OrMeasureRule : CompositeMeasureRuleBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureRule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public class MeasureRule : IMeasureRule {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SimpleExpressionBase CriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure MeasureField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleExpressionBase Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                this.CriteriaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }
    }
}

#pragma warning restore 1591
