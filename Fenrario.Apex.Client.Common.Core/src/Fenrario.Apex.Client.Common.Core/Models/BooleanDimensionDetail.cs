#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanDimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class BooleanDimensionDetail : DimensionDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Value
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
