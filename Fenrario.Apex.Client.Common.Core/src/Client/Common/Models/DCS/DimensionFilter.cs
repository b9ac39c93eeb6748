#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DimensionFilter", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class DimensionFilter : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionDetail DimensionDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExclusiveField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionDetail DimensionDetail
        {
            get
            {
                return this.DimensionDetailField;
            }
            set
            {
                this.DimensionDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Exclusive
        {
            get
            {
                return this.ExclusiveField;
            }
            set
            {
                this.ExclusiveField = value;
            }
        }
    }
}
#pragma warning restore 1591
