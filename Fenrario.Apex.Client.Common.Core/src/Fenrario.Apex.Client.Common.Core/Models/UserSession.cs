#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The session the server opened for the user at login.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSession", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class UserSession : DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid GuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private User UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        /// <summary>
        /// The e-mail address the user logged in with.
        /// </summary>
        public string Username { get; set; }
        
        /// <summary>
        /// Where the compliance module of the customer is hosted, as the login told.
        /// </summary>
        public DefaultHostMode ComplianceDefaultHostMode { get; set; }
        
        /// <summary>
        /// When the client began to load after the login.
        /// </summary>
        public System.DateTime InitializationStartTime { get; set; }
        
        /// <summary>
        /// When the client had loaded after the login.
        /// </summary>
        public System.DateTime InitializationEndTime { get; set; }
        
        public bool IsValid {
            get { return System.Guid.Empty != Guid; }
        }
    }
}

#pragma warning restore 1591
