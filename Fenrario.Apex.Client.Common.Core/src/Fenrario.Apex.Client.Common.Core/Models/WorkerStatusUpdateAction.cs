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
        public class WorkerStatusUpdateAction : MobileDeviceAction
        {
            
            [OptionalField]
            private bool OnDutyField;
            
            [OptionalField]
            private long WorkerEntityKeyField;
#region Serailzation
        
        [DataMember(IsRequired=false)]
        public bool OnDuty
        {
            get
            {
                return this.OnDutyField;
            }
            set
            {
                this.OnDutyField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public long WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }

#endregion // Serailzation
        }
}
