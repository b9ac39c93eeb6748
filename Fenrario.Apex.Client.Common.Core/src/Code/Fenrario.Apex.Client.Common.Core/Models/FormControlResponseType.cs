using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "FormControlResponseType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum FormControlResponseType
    {
        [EnumMember]
        Text = 0,
        [EnumMember]
        Numeric = 1,
        [EnumMember]
        Boolean = 2,
        [EnumMember]
        PickList = 3,
        [EnumMember]
        Inspection = 4,
        [EnumMember]
        DateTime = 5,
        [EnumMember]
        Image = 6,
        [EnumMember]
        Position = 7,
        [EnumMember]
        SafeToOperate = 8,
        [EnumMember]
        Signature = 9,
        [EnumMember]
        DynamicPickList = 10,
        [EnumMember]
        ServiceLocation = 11,
    }
}
