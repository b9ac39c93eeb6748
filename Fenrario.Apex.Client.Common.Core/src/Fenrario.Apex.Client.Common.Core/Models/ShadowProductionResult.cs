namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShadowProductionResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ShadowProductionResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdminDatabaseUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] DuplicateBelbemexCustomersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProdAdminDatabaseRestoredField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdminDatabaseUpdated {
            get {
                return this.AdminDatabaseUpdatedField;
            }
            set {
                this.AdminDatabaseUpdatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DuplicateBelbemexCustomers {
            get {
                return this.DuplicateBelbemexCustomersField;
            }
            set {
                this.DuplicateBelbemexCustomersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProdAdminDatabaseRestored {
            get {
                return this.ProdAdminDatabaseRestoredField;
            }
            set {
                this.ProdAdminDatabaseRestoredField = value;
            }
        }
    }
}
