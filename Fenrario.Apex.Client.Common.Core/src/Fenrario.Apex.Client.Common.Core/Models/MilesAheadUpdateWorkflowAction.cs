using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
        [DebuggerStepThrough]
        [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        public class MilesAheadUpdateWorkflowAction : StopBasedActionDto
        {
            
            [OptionalField]
            private string WorkflowStopTypeIdentifierField;
#region Serailzation
        
        [DataMember(IsRequired=false)]
        public string WorkflowStopTypeIdentifier
        {
            get
            {
                return this.WorkflowStopTypeIdentifierField;
            }
            set
            {
                this.WorkflowStopTypeIdentifierField = value;
            }
        }

#endregion // Serailzation
        }
}
