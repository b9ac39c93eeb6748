namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiExportJobInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiExportJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExportFileResult ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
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
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExportFileResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
}
