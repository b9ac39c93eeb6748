namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ChangeAdminPassword", Namespace = "http://fenrario.com/apex/")]
    public class ChangeAdminPassword : System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField]
        private string emailAddressField;
        [System.Runtime.Serialization.OptionalField]
        private string passwordField;
        [System.Runtime.Serialization.OptionalField]
        private string newPasswordField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string emailAddress {
            get { return emailAddressField; }
            set { emailAddressField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string password {
            get { return passwordField; }
            set { passwordField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string newPassword {
            get { return newPasswordField; }
            set { newPasswordField = value; }
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LookupTelematicsDevicesByChunks", Namespace = "http://fenrario.com/apex/")]
    public class LookupTelematicsDevicesByChunks : System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField]
        private string providerTypeField;
        [System.Runtime.Serialization.OptionalField]
        private long customerEntityKeyField;
        [System.Runtime.Serialization.OptionalField]
        private int currentPageField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string providerType {
            get { return providerTypeField; }
            set { providerTypeField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public long customerEntityKey {
            get { return customerEntityKeyField; }
            set { customerEntityKeyField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public int currentPage {
            get { return currentPageField; }
            set { currentPageField = value; }
        }
    }
}
