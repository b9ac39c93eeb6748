namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A KpiMeasureDataFilter holds information about a dimension value for use in filtering a related Kpi Measure
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasureDataFilter", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContra" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class DataWarehouseKpiMeasureDataFilter : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        /// <summary>
        /// Display value of the Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Display {
            get {
                return this.DisplayField;
            }
            set {
                this.DisplayField = value;
            }
        }
        
        /// <summary>
        /// Identifier of the dimension value
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        /// <summary>
        /// Text value for the dimension value
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
    }
}
