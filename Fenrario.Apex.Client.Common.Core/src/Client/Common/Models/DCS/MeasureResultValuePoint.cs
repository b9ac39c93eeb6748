#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureResultValuePoint", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query" +
        ".DataWarehouse")]
    public class MeasureResultValuePoint : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleStatus
        {
            get
            {
                return this.RuleStatusField;
            }
            set
            {
                this.RuleStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }
}
#pragma warning restore 1591
