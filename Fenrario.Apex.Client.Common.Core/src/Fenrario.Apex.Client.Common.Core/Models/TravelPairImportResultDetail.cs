namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelPairImportResultDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class TravelPairImportResultDetail : Fenrario.Apex.Client.Common.Core.Models.ImportResultDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ResultWorkbookField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ResultWorkbook {
            get {
                return this.ResultWorkbookField;
            }
            set {
                this.ResultWorkbookField = value;
            }
        }
    }
}
