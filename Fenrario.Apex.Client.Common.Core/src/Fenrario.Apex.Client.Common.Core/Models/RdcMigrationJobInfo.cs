#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RdcMigrationJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RdcMigrationJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OverallPercentCompleteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RdcMigrationStage_StageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RdcMigrationResult ResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal StagePercentCompleteField;
        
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
        public decimal OverallPercentComplete {
            get {
                return this.OverallPercentCompleteField;
            }
            set {
                this.OverallPercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RdcMigrationStage_Stage {
            get {
                return this.RdcMigrationStage_StageField;
            }
            set {
                this.RdcMigrationStage_StageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcMigrationResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StagePercentComplete {
            get {
                return this.StagePercentCompleteField;
            }
            set {
                this.StagePercentCompleteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RdcMigrationStage Stage
        {
            get
            {
                RdcMigrationStage stage;
                System.Enum.TryParse(RdcMigrationStage_Stage, out stage);
                return stage;
            }
            set
            {
                RdcMigrationStage_Stage = value.ToString();
            }
        }
    }
}
