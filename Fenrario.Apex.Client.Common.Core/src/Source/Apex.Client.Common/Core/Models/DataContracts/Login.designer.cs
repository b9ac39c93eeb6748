namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LoginSupport", Namespace = "http://fenrario.com/apex/")]
    public class LoginSupport : System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.AdminUserSession adminSessionField;
        [System.Runtime.Serialization.OptionalField]
        private long customerEntityKeyField;
        [System.Runtime.Serialization.OptionalField]
        private string emailAddressField;
        [System.Runtime.Serialization.OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptionsField;
        [System.Runtime.Serialization.OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfoField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Fenrario.Apex.Client.Common.Core.Models.AdminUserSession adminSession {
            get { return adminSessionField; }
            set { adminSessionField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public long customerEntityKey {
            get { return customerEntityKeyField; }
            set { customerEntityKeyField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string emailAddress {
            get { return emailAddressField; }
            set { emailAddressField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions {
            get { return cultureOptionsField; }
            set { cultureOptionsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo {
            get { return appInfoField; }
            set { appInfoField = value; }
        }
    }


    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LoginSingleSignOn", Namespace = "http://fenrario.com/apex/")]
    public class LoginSingleSignOn : System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField]
        private string authTokenStringField;
        [System.Runtime.Serialization.OptionalField]
        private CultureOptions cultureOptionsField;
        [System.Runtime.Serialization.OptionalField]
        private ClientApplicationInfo appInfoField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string authTokenString {
            get { return authTokenStringField; }
            set { authTokenStringField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public CultureOptions cultureOptions {
            get { return cultureOptionsField; }
            set { cultureOptionsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public ClientApplicationInfo appInfo {
            get { return appInfoField; }
            set { appInfoField = value; }
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LoginSingleSignOnGP2", Namespace = "http://fenrario.com/apex/")]
    public class LoginSingleSignOnGP2 : System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField]
        private string authTokenStringField;
        [System.Runtime.Serialization.OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptionsField;
        [System.Runtime.Serialization.OptionalField]
        private ClientApplicationInfo appInfoField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string authTokenString {
            get { return authTokenStringField; }
            set { authTokenStringField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions {
            get { return cultureOptionsField; }
            set { cultureOptionsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public ClientApplicationInfo appInfo {
            get { return appInfoField; }
            set { appInfoField = value; }
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LookupLoginResult", Namespace = "http://fenrario.com/apex/")]
    public class LookupLoginResult : System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.SessionHeader sessionHeaderField;
        [System.Runtime.Serialization.OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptionsField;
        [System.Runtime.Serialization.OptionalField]
        private ClientApplicationInfo appInfoField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader sessionHeader {
            get { return sessionHeaderField; }
            set { sessionHeaderField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions {
            get { return cultureOptionsField; }
            set { cultureOptionsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public ClientApplicationInfo appInfo {
            get { return appInfoField; }
            set { appInfoField = value; }
        }
    }
}
