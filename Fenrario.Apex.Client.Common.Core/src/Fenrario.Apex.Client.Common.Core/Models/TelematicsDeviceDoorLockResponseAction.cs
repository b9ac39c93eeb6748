namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceDoorLockResponseAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCont" +
        "racts")]
    public class TelematicsDeviceDoorLockResponseAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OutputField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequestedValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Output
        {
            get
            {
                return this.OutputField;
            }
            set
            {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequestedValue
        {
            get
            {
                return this.RequestedValueField;
            }
            set
            {
                this.RequestedValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success
        {
            get
            {
                return this.SuccessField;
            }
            set
            {
                this.SuccessField = value;
            }
        }
    }
}
