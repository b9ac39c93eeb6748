using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AlertParameter", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(UrgencyAlertParameter))]
    [KnownType(typeof(PriorityAlertParameter))]
    [KnownType(typeof(TimeWindowImportanceAlertParameter))]
    public class AlertParameter : ImmutableObject
    {
        /// <summary>
        /// Default constructor        
        /// </summary>
        public AlertParameter()
        {
        }
    }
}
