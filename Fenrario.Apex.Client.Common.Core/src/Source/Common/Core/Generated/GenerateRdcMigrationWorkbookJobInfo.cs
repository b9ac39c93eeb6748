namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenerateRdcMigrationWorkbookJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class GenerateRdcMigrationWorkbookJobInfo : Fenrario.Apex.Client.Common.Core.Models.JobInfo {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
