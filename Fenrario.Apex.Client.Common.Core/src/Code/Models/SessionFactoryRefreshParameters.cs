using System.CodeDom;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionFactoryRefreshParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.SessionFactor" +
        "yRefresh")]
    public class SessionFactoryRefreshParameters : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClearSecondLevelCacheField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RebuildQueryServiceMapsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RebuildRoutingServiceMapsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RefreshServiceResponsibilitiesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClearSecondLevelCache
        {
            get
            {
                return this.ClearSecondLevelCacheField;
            }
            set
            {
                this.ClearSecondLevelCacheField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey
        {
            get
            {
                return this.CustomerEntityKeyField;
            }
            set
            {
                this.CustomerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RebuildQueryServiceMaps
        {
            get
            {
                return this.RebuildQueryServiceMapsField;
            }
            set
            {
                this.RebuildQueryServiceMapsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RebuildRoutingServiceMaps
        {
            get
            {
                return this.RebuildRoutingServiceMapsField;
            }
            set
            {
                this.RebuildRoutingServiceMapsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RefreshServiceResponsibilities
        {
            get
            {
                return this.RefreshServiceResponsibilitiesField;
            }
            set
            {
                this.RefreshServiceResponsibilitiesField = value;
            }
        }
    }
}
