namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A object containing criteria for retrieving matrix results
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveMatrixResultsOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RetrieveMatrixResultsOptions : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ByDateRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTopLatestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;
        
        /// <summary>
        /// The build status
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildStatus {
            get {
                return this.BuildStatusField;
            }
            set {
                this.BuildStatusField = value;
            }
        }
        
        /// <summary>
        /// The build type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildType {
            get {
                return this.BuildTypeField;
            }
            set {
                this.BuildTypeField = value;
            }
        }
        
        /// <summary>
        /// Retrieve results by start and end date
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ByDateRange {
            get {
                return this.ByDateRangeField;
            }
            set {
                this.ByDateRangeField = value;
            }
        }
        
        /// <summary>
        /// The customer
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerIdentifier {
            get {
                return this.CustomerIdentifierField;
            }
            set {
                this.CustomerIdentifierField = value;
            }
        }
        
        /// <summary>
        /// The end date
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        /// <summary>
        /// Retrieve top latest results
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTopLatest {
            get {
                return this.IsTopLatestField;
            }
            set {
                this.IsTopLatestField = value;
            }
        }
        
        /// <summary>
        /// The start date
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
    }
}
