#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDefinedMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class UserDefinedMeasure : IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ConversionFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehousePlannedActualType_PlannedOrActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionFilter[] DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeAllDataForMatchingRoutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MeasureEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ConversionFactor
        {
            get
            {
                return this.ConversionFactorField;
            }
            set
            {
                this.ConversionFactorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehousePlannedActualType_PlannedOrActual
        {
            get
            {
                return this.DataWarehousePlannedActualType_PlannedOrActualField;
            }
            set
            {
                this.DataWarehousePlannedActualType_PlannedOrActualField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionFilter[] DimensionFilters
        {
            get
            {
                return this.DimensionFiltersField;
            }
            set
            {
                this.DimensionFiltersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeAllDataForMatchingRoutes
        {
            get
            {
                return this.IncludeAllDataForMatchingRoutesField;
            }
            set
            {
                this.IncludeAllDataForMatchingRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MeasureEntityKey
        {
            get
            {
                return this.MeasureEntityKeyField;
            }
            set
            {
                this.MeasureEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehousePlannedActualType PlannedOrActual
        {
            get
            {
                DataWarehousePlannedActualType atype;
                
                System.Enum.TryParse(DataWarehousePlannedActualType_PlannedOrActual, out atype);
                
                return atype;
            }
            set
            {
                DataWarehousePlannedActualType_PlannedOrActual = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
