#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeVarianceDimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class TimeVarianceDimensionDetail : DimensionDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_Value
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_ValueField;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType Value
        {
            get
            {
                DataWarehouseTimeVarianceType atype;
                
                System.Enum.TryParse(DataWarehouseTimeVarianceType_Value, out atype);
                
                return atype;
            }
            set
            {
                DataWarehouseTimeVarianceType_Value = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
