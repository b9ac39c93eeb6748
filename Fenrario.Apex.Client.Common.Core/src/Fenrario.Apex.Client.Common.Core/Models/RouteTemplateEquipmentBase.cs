#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteTemplateEquipmentBase", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RouteTemplateEquipment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RouteTemplateEquipmentType))]
    public class RouteTemplateEquipmentBase : DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long BeginAtStopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EndAtStopEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BeginAtStopEntityKey {
            get {
                return this.BeginAtStopEntityKeyField;
            }
            set {
                this.BeginAtStopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EndAtStopEntityKey {
            get {
                return this.EndAtStopEntityKeyField;
            }
            set {
                this.EndAtStopEntityKeyField = value;
            }
        }
    }
}

#pragma warning restore 1591
