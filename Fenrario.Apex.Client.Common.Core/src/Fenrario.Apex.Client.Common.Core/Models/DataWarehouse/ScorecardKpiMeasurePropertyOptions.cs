namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScorecardKpiMeasurePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared." +
        "DataContracts.DataWarehouse")]
    public class ScorecardKpiMeasurePropertyOptions : KpiMeasureBasePropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CriteriaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                this.CriteriaField = value;
            }
        }
    }
}
