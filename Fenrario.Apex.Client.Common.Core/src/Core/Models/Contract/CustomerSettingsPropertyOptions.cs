using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="CustomerSettingsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CustomerSettingsPropertyOptions : DomainEntityPropertyOptions
    {
    }
}
