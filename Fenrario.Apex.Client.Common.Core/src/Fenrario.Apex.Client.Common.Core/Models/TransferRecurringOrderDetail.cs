using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TransferRecurringOrderDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class TransferRecurringOrderDetail : DataTransferObject
    {
        [OptionalField()]
        private TransferErrorCode[] ErrorsField;
        [OptionalField()]
        private long RecurringOrderEntityKeyField;
        [OptionalField()]
        private bool SuccessField;
        
        [DataMemberAttribute()]
        public TransferErrorCode[] Errors
        {
            get
            {
                return ErrorsField;
            }
            set
            {
                ErrorsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long RecurringOrderEntityKey
        {
            get
            {
                return RecurringOrderEntityKeyField;
            }
            set
            {
                RecurringOrderEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Success
        {
            get
            {
                return SuccessField;
            }
            set
            {
                SuccessField = value;
            }
        }
    }
}
