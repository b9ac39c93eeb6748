using System.CodeDom;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCustomerRegionsParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.Migr" +
        "ateCustomer")]
    public class UpdateCustomerRegionsParameters : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DestinationBusinessUnitEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MigrateNewCustomerRegionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] RegionIdsToConvertField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UpdateCustomerRegionsParameters.TransferHistoricRoutesRegionInfo[] RegionsToUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateLegacyDBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateLegacyDBFilePathField;
        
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
        public System.Nullable<long> DestinationBusinessUnitEntityKey
        {
            get
            {
                return this.DestinationBusinessUnitEntityKeyField;
            }
            set
            {
                this.DestinationBusinessUnitEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MigrateNewCustomerRegions
        {
            get
            {
                return this.MigrateNewCustomerRegionsField;
            }
            set
            {
                this.MigrateNewCustomerRegionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RegionIdsToConvert
        {
            get
            {
                return this.RegionIdsToConvertField;
            }
            set
            {
                this.RegionIdsToConvertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateCustomerRegionsParameters.TransferHistoricRoutesRegionInfo[] RegionsToUpdate
        {
            get
            {
                return this.RegionsToUpdateField;
            }
            set
            {
                this.RegionsToUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateLegacyDB
        {
            get
            {
                return this.UpdateLegacyDBField;
            }
            set
            {
                this.UpdateLegacyDBField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateLegacyDBFilePath
        {
            get
            {
                return this.UpdateLegacyDBFilePathField;
            }
            set
            {
                this.UpdateLegacyDBFilePathField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCustomerRegionsParameters.TransferHistoricRoutesRegionInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.Migr" +
            "ateCustomer")]
        public class TransferHistoricRoutesRegionInfo : object, System.Runtime.Serialization.IExtensibleDataObject
        {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string EndDateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long RegionEntityKeyField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string StartDateField;
            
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
            public string EndDate
            {
                get
                {
                    return this.EndDateField;
                }
                set
                {
                    this.EndDateField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long RegionEntityKey
            {
                get
                {
                    return this.RegionEntityKeyField;
                }
                set
                {
                    this.RegionEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string StartDate
            {
                get
                {
                    return this.StartDateField;
                }
                set
                {
                    this.StartDateField = value;
                }
            }
        }
    }
}
