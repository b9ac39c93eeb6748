using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "IgnitionKillSwitchState")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IgnitionKillSwitchState
    {
        [EnumMember]
        // Ignition is allowed
        IgnitionEnabled,

        [EnumMember]
        // Put ignition kill switch into the enable ignition cycle
        EnableIgnitionRequested,

        [EnumMember]
        // Device acknowledged the enable ignition request, but has not done it yet.
        EnableIgnitionRequestReceived,

        [EnumMember]
        // Ignition has been disabled and engine operation is not allowed
        IgnitionDisabled,

        [EnumMember]
        // Put ignition kill switch into the disable ignition cycle
        DisableIgnitionRequested,

        [EnumMember]
        // Device acknowledged the disable ignition request, but has not done it yet.
        DisableIgnitionRequestReceived
    }
}
