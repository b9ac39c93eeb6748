#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateTerritoriesParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class CreateTerritoriesParameters : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string IgnoreFlags_IgnoreConstraintsField;
        
        [System.Runtime.Serialization.OptionalField()]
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

        public static readonly IgnoreFlags IgnoreFlagsNone = IgnoreFlags.None;
        public static readonly IgnoreFlags IgnoreFlagsTerritoryRequiredOrigin = IgnoreFlags.TerritoryRequiredOrigin;
        public static readonly IgnoreFlags IgnoreFlagsTerritoryLocationEquipmentTypeRestrictions = IgnoreFlags.TerritoryLocationEquipmentTypeRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsAll = IgnoreFlags.All;

        public static IgnoreFlags GetDefaultIgnoreFlags()
        {
            return IgnoreFlags.None;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnoreFlags IgnoreConstraints
        {
            get
            {
                IgnoreFlags ignoreFlags;
                System.Enum.TryParse(IgnoreFlags_IgnoreConstraints, out ignoreFlags);
                return ignoreFlags;
            }
            set
            {
                IgnoreFlags_IgnoreConstraints = value.ToString();
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CreateTerritoriesParameters.IgnoreFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.FlagsAttribute()]
        public enum IgnoreFlags : long {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TerritoryRequiredOrigin = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TerritoryLocationEquipmentTypeRestrictions = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 3,
        }
    }
}
