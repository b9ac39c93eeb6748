namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutedSolutionImportResultDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RoutedSolutionImportResultDetail : Fenrario.Apex.Client.Common.Core.Models.ImportResultDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CreateRoutesResult CreateRoutesResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CreateRoutesResult CreateRoutesResult {
            get {
                return this.CreateRoutesResultField;
            }
            set {
                this.CreateRoutesResultField = value;
            }
        }
    }
}
