namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BatteryDiagnosticsUpdateAction", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]

    [System.SerializableAttribute()]
    public class BatteryDiagnosticsUpdateAction : MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BatteryState BatteryStateField;

        [DataMember]
        public BatteryState BatteryState
        {
            get
            {
                return this.BatteryStateField;
            }
            set
            {
                this.BatteryStateField = value;
            }
        }
    }
}
