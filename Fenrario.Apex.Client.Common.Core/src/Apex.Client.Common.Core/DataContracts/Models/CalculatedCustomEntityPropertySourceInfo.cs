namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CalculatedCustomEntityPropertySourceInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CalculatedCustomEntityPropertySourceInfo : DataTransferObject {
        
        [OptionalField()]
        private long CustomEntityMetaDataEntityKeyField;
        
        [OptionalField()]
        private long CustomEntityPropertyMetaDataEntityKeyField;
        
        [DataMemberAttribute()]
        public long CustomEntityMetaDataEntityKey {
            get {
                return this.CustomEntityMetaDataEntityKeyField;
            }
            set {
                this.CustomEntityMetaDataEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long CustomEntityPropertyMetaDataEntityKey {
            get {
                return this.CustomEntityPropertyMetaDataEntityKeyField;
            }
            set {
                this.CustomEntityPropertyMetaDataEntityKeyField = value;
            }
        }
    }
}
