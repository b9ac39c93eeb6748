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
        public class LineItemUpdateAction : MobileDeviceAction
        {
            
            [OptionalField]
            private Dictionary<string, object> LineItemCustomPropertiesField;
            
            [OptionalField]
            private long LineItemEntityKeyField;
            
            [OptionalField]
            private string LineItemIdentifierField;
            
            [OptionalField]
            private string OrderIdentifierField;
            
            [OptionalField]
            private Stop.Identity StopKeyField;
#region Serailzation
        
        [DataMember(IsRequired=false)]
        public Dictionary<string, object> LineItemCustomProperties
        {
            get
            {
                return this.LineItemCustomPropertiesField;
            }
            set
            {
                this.LineItemCustomPropertiesField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public long LineItemEntityKey
        {
            get
            {
                return this.LineItemEntityKeyField;
            }
            set
            {
                this.LineItemEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public string LineItemIdentifier
        {
            get
            {
                return this.LineItemIdentifierField;
            }
            set
            {
                this.LineItemIdentifierField = value;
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

#endregion // Serailzation
        }
}
