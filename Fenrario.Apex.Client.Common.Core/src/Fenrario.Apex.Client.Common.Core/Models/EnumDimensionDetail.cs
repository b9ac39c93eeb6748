#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumDimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class EnumDimensionDetail : DimensionDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseDimensionAttributeType_DimensionAttributeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseDimensionAttributeType_DimensionAttribute
        {
            get
            {
                return this.DataWarehouseDimensionAttributeType_DimensionAttributeField;
            }
            set
            {
                this.DataWarehouseDimensionAttributeType_DimensionAttributeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseDimensionAttributeType DimensionAttribute
        {
            get
            {
                DataWarehouseDimensionAttributeType dataWarehouseDimensionAttributeType;
                
                System.Enum.TryParse(DataWarehouseDimensionAttributeType_DimensionAttribute, out dataWarehouseDimensionAttributeType);
                
                return dataWarehouseDimensionAttributeType;
            }
            set
            {
                DataWarehouseDimensionAttributeType_DimensionAttribute = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
