using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TransferRecurringOrdersResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class TransferRecurringOrdersResult : DataTransferObject
    {
        [OptionalField()]
        private TransferRecurringOrderDetail[] DetailsField;
        [OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;
        [OptionalField()]
        private int OrdersFailedField;
        [OptionalField()]
        private int OrdersProcessedField;
        [OptionalField()]
        private int OrdersTotalField;
        [OptionalField()]
        private double PercentCompleteField;

        [DataMemberAttribute()]
        public TransferRecurringOrderDetail[] Details
        {
            get
            {
                return DetailsField;
            }
            set
            {
                DetailsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining
        {
            get
            {
                return EstimatedTimeRemainingField;
            }
            set
            {
                EstimatedTimeRemainingField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int OrdersFailed
        {
            get
            {
                return OrdersFailedField;
            }
            set
            {
                OrdersFailedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int OrdersProcessed
        {
            get
            {
                return OrdersProcessedField;
            }
            set
            {
                OrdersProcessedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int OrdersTotal
        {
            get
            {
                return OrdersTotalField;
            }
            set
            {
                OrdersTotalField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double PercentComplete
        {
            get
            {
                return PercentCompleteField;
            }
            set
            {
                PercentCompleteField = value;
            }
        }
    }
}
