#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DomainInstance", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class DomainInstance : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private long EntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long VersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }

        public override bool Equals(object obj)
        {
            DomainInstance di = obj as DomainInstance;

            if (di == null)
            {
                return false;
            }

            return di.EntityKey == this.EntityKey && di.Version == this.Version; 
        }

        public override int GetHashCode()
        {
            return this.EntityKey.GetHashCode() ^ this.Version.GetHashCode();
        }
    }
}
