namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    ///Client Application Device Information
    ///</summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceClientApplicationInfo", Namespace="http://vendor.example/apex/DataContracts/")]
    public class DeviceClientApplicationInfo : DomainEntity
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstalledVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ModifiedTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ClientApplicationIdentifier
        {
            get
            {
                return this.ClientApplicationIdentifierField;
            }
            set
            {
                this.ClientApplicationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstalledVersion
        {
            get
            {
                return this.InstalledVersionField;
            }
            set
            {
                this.InstalledVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceIdentifier
        {
            get
            {
                return this.MobileDeviceIdentifierField;
            }
            set
            {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ModifiedTime
        {
            get
            {
                return this.ModifiedTimeField;
            }
            set
            {
                this.ModifiedTimeField = value;
            }
        }
    }
}
