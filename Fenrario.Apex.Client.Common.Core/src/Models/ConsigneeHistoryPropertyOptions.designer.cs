namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// There are no comments for ConsigneeHistoryPropertyOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ConsigneeHistoryPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ConsigneeHistoryPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConsigneeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastAccessedTimeField;
        
        /// <summary>
        /// There are no comments for Consignee in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Consignee {
            get {
                return this.ConsigneeField;
            }
            set {
                this.ConsigneeField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for LastAccessedTime in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastAccessedTime {
            get {
                return this.LastAccessedTimeField;
            }
            set {
                this.LastAccessedTimeField = value;
            }
        }
    }
}
