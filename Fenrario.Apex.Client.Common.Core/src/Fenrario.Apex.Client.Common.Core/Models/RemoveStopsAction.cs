namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveStopsAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Da" +
        "taContracts")]
    public class RemoveStopsAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Stop.Identity[] StopKeysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Stop.Identity[] StopKeys
        {
            get
            {
                return this.StopKeysField;
            }
            set
            {
                this.StopKeysField = value;
            }
        }
    }
}
