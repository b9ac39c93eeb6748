namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// Filters for Kpi Measure values
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasureFilter", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContra" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class DataWarehouseKpiMeasureFilter : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiMeasureDataFilter[] DataFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExclusiveField;
        
        /// <summary>
        /// List of filters to apply to the Data Warehouse Kpi Measure Query
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiMeasureDataFilter[] DataFilters {
            get {
                return this.DataFiltersField;
            }
            set {
                this.DataFiltersField = value;
            }
        }
        
        /// <summary>
        /// When true, return detailed results which includes the dimension values that were used to filter the Kpi Measure Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Exclusive {
            get {
                return this.ExclusiveField;
            }
            set {
                this.ExclusiveField = value;
            }
        }
    }
}
