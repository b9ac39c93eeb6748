#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecondaryDimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class SecondaryDimensionDetail : DimensionDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SecondaryDimensionKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Display
        {
            get
            {
                return this.DisplayField;
            }
            set
            {
                this.DisplayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecondaryDimensionKey
        {
            get
            {
                return this.SecondaryDimensionKeyField;
            }
            set
            {
                this.SecondaryDimensionKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text
        {
            get
            {
                return this.TextField;
            }
            set
            {
                this.TextField = value;
            }
        }
    }
}
#pragma warning restore 1591
