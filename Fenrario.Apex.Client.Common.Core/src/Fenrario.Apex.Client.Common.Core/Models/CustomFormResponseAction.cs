using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
        /// <summary>
        /// Transmit the responses to the custom forms.
        /// </summary>
        [DebuggerStepThrough]
        [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        public class CustomFormResponseAction : MobileDeviceAction
        {
            
            [OptionalField]
            private CustomFormResponseInfo[] ResponsesField;
            
            [OptionalField]
            private Stop.Identity StopKeyField;

#region Serailzation
        
        [DataMember(IsRequired=false)]
        public CustomFormResponseInfo[] Responses
        {
            get
            {
                return this.ResponsesField;
            }
            set
            {
                this.ResponsesField = value;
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
