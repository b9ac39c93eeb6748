using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
        [DebuggerStepThrough]
        [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        public class OrderUpdateAction : MobileDeviceAction
        {
            
            [OptionalField]
            private bool IsAddActionField;
            
            [OptionalField]
            private Dictionary<string, object> OrderCustomPropertiesField;
            
            [OptionalField]
            private long OrderEntityKeyField;
            
            [OptionalField]
            private string OrderIdentifierField;
            
            [OptionalField]
            private Stop.Identity StopKeyField;
            
            [OptionalField]
            private string TaskType_OrderTypeField;

#region Serailzation
        
        [DataMember(IsRequired=false)]
        public bool IsAddAction
        {
            get
            {
                return this.IsAddActionField;
            }
            set
            {
                this.IsAddActionField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public Dictionary<string, object> OrderCustomProperties
        {
            get
            {
                return this.OrderCustomPropertiesField;
            }
            set
            {
                this.OrderCustomPropertiesField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public long OrderEntityKey
        {
            get
            {
                return this.OrderEntityKeyField;
            }
            set
            {
                this.OrderEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public string OrderIdentifier
        {
            get
            {
                return this.OrderIdentifierField;
            }
            set
            {
                this.OrderIdentifierField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public Stop.Identity StopKey
        {
            get
            {
                return this.StopKeyField;
            }
            set
            {
                this.StopKeyField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public string TaskType_OrderType
        {
            get
            {
                return this.TaskType_OrderTypeField;
            }
            set
            {
                this.TaskType_OrderTypeField = value;
            }
        }

		#endregion // Serailzation

        #region Behaviour/State

        [DataMember(IsRequired = false)]
        public TaskType OrderType
        {
            get
            {
                TaskType returnValue;
                Enum.TryParse(this.TaskType_OrderType, out returnValue);
                return returnValue;
            }
            set
            {
                this.TaskType_OrderType = value.ToString();
            }
        }

        #endregion
    }
}
