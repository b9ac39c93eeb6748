#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FunctionMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class FunctionMeasure : IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FunctionType_FunctionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure MeasureField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FunctionType_Function
        {
            get
            {
                return this.FunctionType_FunctionField;
            }
            set
            {
                this.FunctionType_FunctionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Measure
        {
            get
            {
                return this.MeasureField;
            }
            set
            {
                this.MeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FunctionType Function
        {
            get
            {
                FunctionType atype;
                
                System.Enum.TryParse(FunctionType_Function, out atype);
                
                return atype;
            }
            set
            {
                FunctionType_Function = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
