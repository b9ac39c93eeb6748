namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportGroupJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ReportGroupJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] ExecutedReportKeyCollectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportGroupDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportGroupIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReportsExecutedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportGroupReportResult[] ResultsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] ExecutedReportKeyCollection {
            get {
                return this.ExecutedReportKeyCollectionField;
            }
            set {
                this.ExecutedReportKeyCollectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportGroupDescription {
            get {
                return this.ReportGroupDescriptionField;
            }
            set {
                this.ReportGroupDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportGroupIdentifier {
            get {
                return this.ReportGroupIdentifierField;
            }
            set {
                this.ReportGroupIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportsExecutedCount {
            get {
                return this.ReportsExecutedCountField;
            }
            set {
                this.ReportsExecutedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportGroupReportResult[] Results {
            get {
                return this.ResultsField;
            }
            set {
                this.ResultsField = value;
            }
        }
    }
}
