#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlannedAndActualDimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class PlannedAndActualDimensionDetail : DimensionDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehousePlannedAndActualType_ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehousePlannedAndActualType_Value
        {
            get
            {
                return this.DataWarehousePlannedAndActualType_ValueField;
            }
            set
            {
                this.DataWarehousePlannedAndActualType_ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehousePlannedAndActualType Value
        {
            get
            {
                DataWarehousePlannedAndActualType atype;
                
                System.Enum.TryParse(DataWarehousePlannedAndActualType_Value, out atype);
                
                return atype;
            }
            set
            {
                DataWarehousePlannedAndActualType_Value = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
