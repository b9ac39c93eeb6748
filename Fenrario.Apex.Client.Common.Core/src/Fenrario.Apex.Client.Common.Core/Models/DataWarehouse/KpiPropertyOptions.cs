namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Data" +
        "Contracts.DataWarehouse")]
    public class KpiPropertyOptions : KpiBasePropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasuresField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Measures {
            get {
                return this.MeasuresField;
            }
            set {
                this.MeasuresField = value;
            }
        }
    }
}
