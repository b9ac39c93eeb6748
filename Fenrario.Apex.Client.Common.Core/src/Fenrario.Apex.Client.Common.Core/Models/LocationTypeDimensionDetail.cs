#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationTypeDimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class LocationTypeDimensionDetail : DimensionDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseLocationType_ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseLocationType_Value
        {
            get
            {
                return this.DataWarehouseLocationType_ValueField;
            }
            set
            {
                this.DataWarehouseLocationType_ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseLocationType Value
        {
            get
            {
                DataWarehouseLocationType atype;
                
                System.Enum.TryParse(DataWarehouseLocationType_Value, out atype);
                
                return atype;
            }
            set
            {
                DataWarehouseLocationType_Value = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
