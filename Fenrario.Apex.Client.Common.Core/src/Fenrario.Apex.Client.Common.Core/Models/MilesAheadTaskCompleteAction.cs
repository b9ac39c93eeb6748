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
    public class MilesAheadTaskCompleteAction : StopBasedActionDto
    {
        
        [OptionalField]
        private string TaskDataField;

        #region Serailzation
        
        [DataMember(IsRequired=false)]
        public string TaskData
        {
            get
            {
                return this.TaskDataField;
            }
            set
            {
                this.TaskDataField = value;
            }
        }

		#endregion // Serailzation
    }
}
