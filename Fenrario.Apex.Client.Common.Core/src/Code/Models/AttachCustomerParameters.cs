using System.CodeDom;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttachCustomerParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.Attach" +
        "Customer")]
    public class AttachCustomerParameters : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessUnitIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CopyIntoStandaloneDatabaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeleteActiveAlertSubscriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableCustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsComplianceShadowCopyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFromProductionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MapDatasetEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverwriteExistingCustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ProductionCustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ProductionMapEditsPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SeedCustomerDatabaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UploadedCustomerDBFileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsePreloadedDatabaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserEmailAdressField;
        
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
        public string BusinessUnitIdentifier
        {
            get
            {
                return this.BusinessUnitIdentifierField;
            }
            set
            {
                this.BusinessUnitIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CopyIntoStandaloneDatabase
        {
            get
            {
                return this.CopyIntoStandaloneDatabaseField;
            }
            set
            {
                this.CopyIntoStandaloneDatabaseField = value;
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
        public bool DeleteActiveAlertSubscriptions
        {
            get
            {
                return this.DeleteActiveAlertSubscriptionsField;
            }
            set
            {
                this.DeleteActiveAlertSubscriptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableCustomer
        {
            get
            {
                return this.EnableCustomerField;
            }
            set
            {
                this.EnableCustomerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsComplianceShadowCopy
        {
            get
            {
                return this.IsComplianceShadowCopyField;
            }
            set
            {
                this.IsComplianceShadowCopyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFromProduction
        {
            get
            {
                return this.IsFromProductionField;
            }
            set
            {
                this.IsFromProductionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MapDatasetEntityKey
        {
            get
            {
                return this.MapDatasetEntityKeyField;
            }
            set
            {
                this.MapDatasetEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverwriteExistingCustomer
        {
            get
            {
                return this.OverwriteExistingCustomerField;
            }
            set
            {
                this.OverwriteExistingCustomerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProductionCustomerEntityKey
        {
            get
            {
                return this.ProductionCustomerEntityKeyField;
            }
            set
            {
                this.ProductionCustomerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ProductionMapEditsPath
        {
            get
            {
                return this.ProductionMapEditsPathField;
            }
            set
            {
                this.ProductionMapEditsPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionIdentifier
        {
            get
            {
                return this.RegionIdentifierField;
            }
            set
            {
                this.RegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SeedCustomerDatabase
        {
            get
            {
                return this.SeedCustomerDatabaseField;
            }
            set
            {
                this.SeedCustomerDatabaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UploadedCustomerDBFileName
        {
            get
            {
                return this.UploadedCustomerDBFileNameField;
            }
            set
            {
                this.UploadedCustomerDBFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsePreloadedDatabase
        {
            get
            {
                return this.UsePreloadedDatabaseField;
            }
            set
            {
                this.UsePreloadedDatabaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserEmailAdress
        {
            get
            {
                return this.UserEmailAdressField;
            }
            set
            {
                this.UserEmailAdressField = value;
            }
        }
    }
}
