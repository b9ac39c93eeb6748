namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IgnitionStateChangeNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class IgnitionStateChangeNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IgnitionStateChangeTrigger_IgnitionStateChangeTriggerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IgnitionState_IgnitionStateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionStateChangeTrigger_IgnitionStateChangeTrigger {
            get {
                return this.IgnitionStateChangeTrigger_IgnitionStateChangeTriggerField;
            }
            set {
                this.IgnitionStateChangeTrigger_IgnitionStateChangeTriggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionState_IgnitionState {
            get {
                return this.IgnitionState_IgnitionStateField;
            }
            set {
                this.IgnitionState_IgnitionStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnitionStateChangeTrigger IgnitionStateChangeTrigger
        {
            get
            {
                IgnitionStateChangeTrigger trigger;

                Enum.TryParse(IgnitionStateChangeTrigger_IgnitionStateChangeTrigger, out trigger);
                return trigger;
            }
            set { IgnitionStateChangeTrigger_IgnitionStateChangeTrigger = value.ToString(); }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnitionState IgnitionState
        {
            get
            {
                IgnitionState state;

                Enum.TryParse(IgnitionState_IgnitionState, out state);
                return state;
            }
            set { IgnitionState_IgnitionState = value.ToString(); }
        }
    }
}
