namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddMidRouteDepotStopAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
        "tracts")]
    public class AddMidRouteDepotStopAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DepotEntityKey
        {
            get
            {
                return this.DepotEntityKeyField;
            }
            set
            {
                this.DepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKey
        {
            get
            {
                return this.StopKeyField;
            }
            set
            {
                this.StopKeyField = value;
            }
        }
    }
}
