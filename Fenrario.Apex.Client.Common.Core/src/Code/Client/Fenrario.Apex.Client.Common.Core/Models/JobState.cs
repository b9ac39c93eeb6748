using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "JobState")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum JobState
    {
        [EnumMember]
        Created,   //non-terminal
        [EnumMember]
        Running,   //non-terminal
        [EnumMember]
        Completed, //terminal
        [EnumMember]
        Error,     //terminal
        [EnumMember]
        Cancelled, //terminal
        CompletedWithErrors = Error,
        Removed = Cancelled,
        [EnumMember]
        None,
        Aborting = Cancelled,
    }
}
