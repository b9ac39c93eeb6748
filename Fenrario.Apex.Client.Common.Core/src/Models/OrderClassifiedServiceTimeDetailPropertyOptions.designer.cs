namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// There are no comments for OrderClassifiedServiceTimeDetailPropertyOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderClassifiedServiceTimeDetailPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class OrderClassifiedServiceTimeDetailPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.ServiceTimeDetailPropertyOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceSaveField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassIdentifierField;
        
        /// <summary>
        /// There are no comments for ForceSave in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceSave {
            get {
                return this.ForceSaveField;
            }
            set {
                this.ForceSaveField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for OrderClassEntityKey in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassEntityKey {
            get {
                return this.OrderClassEntityKeyField;
            }
            set {
                this.OrderClassEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for OrderClassIdentifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassIdentifier {
            get {
                return this.OrderClassIdentifierField;
            }
            set {
                this.OrderClassIdentifierField = value;
            }
        }
    }
}
