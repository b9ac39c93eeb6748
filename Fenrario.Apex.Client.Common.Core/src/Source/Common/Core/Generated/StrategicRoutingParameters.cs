namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StrategicRoutingParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class StrategicRoutingParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnoreFlags_IgnoreConstraintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long PassEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnoreFlags_IgnoreConstraints {
            get {
                return this.IgnoreFlags_IgnoreConstraintsField;
            }
            set {
                this.IgnoreFlags_IgnoreConstraintsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PassEntityKey {
            get {
                return this.PassEntityKeyField;
            }
            set {
                this.PassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags IgnoreConstraints {
            get {
                Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags enum_value;
                Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags>(this.IgnoreFlags_IgnoreConstraints,out enum_value);
                return enum_value;
            }
            set {
                this.IgnoreFlags_IgnoreConstraints = ((Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags)(value)).ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="StrategicRoutingParameters.IgnoreFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum IgnoreFlags : long {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Priority = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AllowedDeliveryDays = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 3,
        }
        
        public static readonly Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags IgnoreFlagsNone = global::Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags.None;
        
        public static readonly Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags IgnoreFlagsPriority = global::Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags.Priority;
        
        public static readonly Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags IgnoreFlagsAllowedDeliveryDays = global::Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags.AllowedDeliveryDays;
        
        public static readonly Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags IgnoreFlagsAll = global::Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags.All;
        
        public static global::Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags GetDefaultIgnoreFlags() {
            return global::Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters.IgnoreFlags.None;
        }
    }
}
