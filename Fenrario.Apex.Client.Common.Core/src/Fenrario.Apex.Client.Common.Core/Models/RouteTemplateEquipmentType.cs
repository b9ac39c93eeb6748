#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteTemplateEquipmentType", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RouteTemplateEquipmentType : RouteTemplateEquipmentBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EquipmentTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentTypeEntityKey {
            get {
                return this.EquipmentTypeEntityKeyField;
            }
            set {
                this.EquipmentTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }
    }
}

#pragma warning restore 1591
