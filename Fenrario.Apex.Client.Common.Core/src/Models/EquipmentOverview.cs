namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentOverview", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class EquipmentOverview : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private RouteInformation CurrentRouteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private WorkerInformation[] CurrentWorkersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long EntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long EquipmentTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate LastKnownPositionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MotionState_LastKnownMotionStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteInformation CurrentRoute
        {
            get
            {
                return this.CurrentRouteField;
            }
            set
            {
                this.CurrentRouteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerInformation[] CurrentWorkers
        {
            get
            {
                return this.CurrentWorkersField;
            }
            set
            {
                this.CurrentWorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey
        {
            get
            {
                return this.EntityKeyField;
            }
            set
            {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeDescription
        {
            get
            {
                return this.EquipmentTypeDescriptionField;
            }
            set
            {
                this.EquipmentTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentTypeEntityKey
        {
            get
            {
                return this.EquipmentTypeEntityKeyField;
            }
            set
            {
                this.EquipmentTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIdentifier
        {
            get
            {
                return this.EquipmentTypeIdentifierField;
            }
            set
            {
                this.EquipmentTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate LastKnownPosition
        {
            get
            {
                return this.LastKnownPositionField;
            }
            set
            {
                this.LastKnownPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotionState_LastKnownMotionState
        {
            get
            {
                return this.MotionState_LastKnownMotionStateField;
            }
            set
            {
                this.MotionState_LastKnownMotionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MotionState LastKnownMotionState
        {
            get
            {
                MotionState enumVar;
                System.Enum.TryParse(this.MotionState_LastKnownMotionState, out enumVar);
                return enumVar;
            }
            set
            {
                this.MotionState_LastKnownMotionState = value.ToString();
            }
        }
    }
}
