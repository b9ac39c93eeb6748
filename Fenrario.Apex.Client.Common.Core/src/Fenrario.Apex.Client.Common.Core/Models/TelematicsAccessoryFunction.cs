namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsAccessoryFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    public partial class TelematicsAccessoryFunction : ResourceExceptionRuleFunction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessoryState_SensorValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GenerateAtDepotField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GenerateWhileTravelingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TelematicsInputOutputAccessoryEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfStopType_GenerateAtStopsField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessoryState_SensorValue {
            get {
                return this.AccessoryState_SensorValueField;
            }
            set {
                this.AccessoryState_SensorValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GenerateAtDepot {
            get {
                return this.GenerateAtDepotField;
            }
            set {
                this.GenerateAtDepotField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GenerateWhileTraveling {
            get {
                return this.GenerateWhileTravelingField;
            }
            set {
                this.GenerateWhileTravelingField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TelematicsInputOutputAccessoryEntityKey {
            get {
                return this.TelematicsInputOutputAccessoryEntityKeyField;
            }
            set {
                this.TelematicsInputOutputAccessoryEntityKeyField = value;
            }
        }

        [DataMember]
        public AccessoryState SensorValue
        {
            get { return Enum.TryParse(AccessoryState_SensorValue, out AccessoryState temp) ? temp : default(AccessoryState); }
            set { this.AccessoryState_SensorValue = value.ToString(); }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfStopType_GenerateAtStops
        {
            get {
                return this.ListOfStopType_GenerateAtStopsField;
            }
            set {
                this.ListOfStopType_GenerateAtStopsField = value;
            }
        }

        [DataMember]
        public StopType[] GenerateAtStops
        {
            get { return ListOfStopType_GenerateAtStops?.Select(a => Enum.TryParse(a, out StopType temp) ? temp : default(StopType)).ToArray(); }
            set { ListOfStopType_GenerateAtStops = value?.Select(a => a.ToString()).ToArray(); }
        }
    }
}
