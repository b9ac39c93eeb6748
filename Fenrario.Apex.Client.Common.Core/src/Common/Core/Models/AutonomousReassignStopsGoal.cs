using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AutonomousReassignStopsGoal", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum AutonomousReassignStopsGoal
    {
        [EnumMember]
        Default,
        [EnumMember]
        Cost,
        [EnumMember]
        TimeWindow,
        [EnumMember]
        LoadBalance,
        [EnumMember]
        LoadPercentCapacityBalance,
        [EnumMember]
        RuntimeBalance
    }
}
