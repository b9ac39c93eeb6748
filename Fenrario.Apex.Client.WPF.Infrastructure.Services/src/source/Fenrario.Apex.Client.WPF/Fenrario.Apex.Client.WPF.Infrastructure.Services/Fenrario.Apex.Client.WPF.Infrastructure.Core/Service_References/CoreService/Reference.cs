namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeployNewClientApplicationVersion", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class DeployNewClientApplicationVersionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string clientApplicationName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string versionName;
        
        public DeployNewClientApplicationVersionRequest() {
        }
        
        public DeployNewClientApplicationVersionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName) {
            this.SessionHeader = SessionHeader;
            this.clientApplicationName = clientApplicationName;
            this.versionName = versionName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReleaseApplicationVersionToCustomers", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class ReleaseApplicationVersionToCustomersRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string clientApplicationName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public bool markAsGeneralRelease;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public long[] limitedReleaseCustomerEntityKeys;
        
        public ReleaseApplicationVersionToCustomersRequest() {
        }
        
        public ReleaseApplicationVersionToCustomersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string version, bool markAsGeneralRelease, long[] limitedReleaseCustomerEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.clientApplicationName = clientApplicationName;
            this.version = version;
            this.markAsGeneralRelease = markAsGeneralRelease;
            this.limitedReleaseCustomerEntityKeys = limitedReleaseCustomerEntityKeys;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncBelbemexOneV3Entities", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SyncBelbemexOneV3EntitiesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.BelbemexOneV3EntitySyncParameters parameters;
        
        public SyncBelbemexOneV3EntitiesRequest() {
        }
        
        public SyncBelbemexOneV3EntitiesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.BelbemexOneV3EntitySyncParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MigrateBelbemexOneV3Credentials", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class MigrateBelbemexOneV3CredentialsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.BelbemexOneV3CredentialMigrationParameters parameters;
        
        public MigrateBelbemexOneV3CredentialsRequest() {
        }
        
        public MigrateBelbemexOneV3CredentialsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.BelbemexOneV3CredentialMigrationParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnassignDeviceFromCustomer", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UnassignDeviceFromCustomerRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public System.Guid customerGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string identifier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public string hardwarePlatform;
        
        public UnassignDeviceFromCustomerRequest() {
        }
        
        public UnassignDeviceFromCustomerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid customerGuid, string identifier, string hardwarePlatform) {
            this.SessionHeader = SessionHeader;
            this.customerGuid = customerGuid;
            this.identifier = identifier;
            this.hardwarePlatform = hardwarePlatform;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MigrateEnhancedMessagingEntities", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class MigrateEnhancedMessagingEntitiesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EnhancedMessagingEntityMigrationParameters parameters;
        
        public MigrateEnhancedMessagingEntitiesRequest() {
        }
        
        public MigrateEnhancedMessagingEntitiesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EnhancedMessagingEntityMigrationParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
}
