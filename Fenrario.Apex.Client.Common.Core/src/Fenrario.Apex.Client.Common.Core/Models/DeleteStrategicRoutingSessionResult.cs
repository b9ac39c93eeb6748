using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DeleteStrategicRoutingSessionResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class DeleteStrategicRoutingSessionResult : DataTransferObject
    {
        [OptionalField()]
        private bool AssignedOrdersDeletedField;
        [OptionalField()]
        private bool AssignedOrdersRemovedField;
        [OptionalField()]
        private DeleteStrategicRoutingSessionDetail[] DetailsField;
        [OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;
        [OptionalField()]
        private bool HasErrorsField;
        [OptionalField()]
        private double PercentCompleteField;
        [OptionalField()]
        private int SessionsFailedField;
        [OptionalField()]
        private int SessionsProcessedField;
        [OptionalField()]
        private int SessionsTotalField;
        [OptionalField()]
        private bool TerritoriesInSessionDeletedField;
        [OptionalField()]
        private bool UnassignedOrdersDeletedField;

        [DataMemberAttribute()]
        public bool AssignedOrdersDeleted
        {
            get
            {
                return this.AssignedOrdersDeletedField;
            }
            set
            {
                this.AssignedOrdersDeletedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool AssignedOrdersRemoved
        {
            get
            {
                return this.AssignedOrdersRemovedField;
            }
            set
            {
                this.AssignedOrdersRemovedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public DeleteStrategicRoutingSessionDetail[] Details
        {
            get
            {
                return this.DetailsField;
            }
            set
            {
                this.DetailsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining
        {
            get
            {
                return this.EstimatedTimeRemainingField;
            }
            set
            {
                this.EstimatedTimeRemainingField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool HasErrors
        {
            get
            {
                return this.HasErrorsField;
            }
            set
            {
                this.HasErrorsField = value;
            }
        }

        [DataMemberAttribute()]
        public double PercentComplete
        {
            get
            {
                return this.PercentCompleteField;
            }
            set
            {
                this.PercentCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int SessionsFailed
        {
            get
            {
                return this.SessionsFailedField;
            }
            set
            {
                this.SessionsFailedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int SessionsProcessed
        {
            get
            {
                return this.SessionsProcessedField;
            }
            set
            {
                this.SessionsProcessedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int SessionsTotal
        {
            get
            {
                return this.SessionsTotalField;
            }
            set
            {
                this.SessionsTotalField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool TerritoriesInSessionDeleted
        {
            get
            {
                return this.TerritoriesInSessionDeletedField;
            }
            set
            {
                this.TerritoriesInSessionDeletedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool UnassignedOrdersDeleted
        {
            get
            {
                return this.UnassignedOrdersDeletedField;
            }
            set
            {
                this.UnassignedOrdersDeletedField = value;
            }
        }
    }
}
