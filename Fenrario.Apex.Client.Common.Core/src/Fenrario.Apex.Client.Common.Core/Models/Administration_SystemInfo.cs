namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// MapInfo, Product and Translations information for a server
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class SystemInfo : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MapDataInfo MapInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerBuildTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranslationRevisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranslationVersionField;
        
        /// <summary>
        /// The Server Info: contains map product versions and translation versions
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MapDataInfo MapInfo {
            get {
                return this.MapInfoField;
            }
            set {
                this.MapInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerBuildType {
            get {
                return this.ServerBuildTypeField;
            }
            set {
                this.ServerBuildTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerVersion {
            get {
                return this.ServerVersionField;
            }
            set {
                this.ServerVersionField = value;
            }
        }
        
        /// <summary>
        /// The translation revision. Used to determine if translation needs an update.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranslationRevision {
            get {
                return this.TranslationRevisionField;
            }
            set {
                this.TranslationRevisionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranslationVersion {
            get {
                return this.TranslationVersionField;
            }
            set {
                this.TranslationVersionField = value;
            }
        }
    }
}
