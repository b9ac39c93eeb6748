namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUpdateCustomerRegionsJobInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUpdateCustomerRegionsJobInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveUpdateCustomerRegionsJobInfoParameters parameters;
        
        public RetrieveUpdateCustomerRegionsJobInfoRequest() {
        }
        
        public RetrieveUpdateCustomerRegionsJobInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveUpdateCustomerRegionsJobInfoParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrepareTelsavelMigrationData", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PrepareTelsavelMigrationDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.PrepareTelsavelMigrationDataParameters parameters;
        
        public PrepareTelsavelMigrationDataRequest() {
        }
        
        public PrepareTelsavelMigrationDataRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.PrepareTelsavelMigrationDataParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendNewUserEmail", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendNewUserEmailRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] userEntityKeys;
        
        public SendNewUserEmailRequest() {
        }
        
        public SendNewUserEmailRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] userEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.userEntityKeys = userEntityKeys;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ToggleMatrixBuildEnabledForCustomerRegions", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ToggleMatrixBuildEnabledForCustomerRegionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] regionEntityKeys;
        
        public ToggleMatrixBuildEnabledForCustomerRegionsRequest() {
        }
        
        public ToggleMatrixBuildEnabledForCustomerRegionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] regionEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.regionEntityKeys = regionEntityKeys;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ToggleMatrixPriorityQueueEnabledForCustomerRegions", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] regionEntityKeys;
        
        public ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest() {
        }
        
        public ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] regionEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.regionEntityKeys = regionEntityKeys;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TogglePathCalcSettingsForBUs", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TogglePathCalcSettingsForBUsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] businessUnitEntityKeysList;
        
        public TogglePathCalcSettingsForBUsRequest() {
        }
        
        public TogglePathCalcSettingsForBUsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] businessUnitEntityKeysList) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.businessUnitEntityKeysList = businessUnitEntityKeysList;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueMatrixBuild", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueMatrixBuildRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EnqueueMatrixBuildParameters parameters;
        
        public EnqueueMatrixBuildRequest() {
        }
        
        public EnqueueMatrixBuildRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EnqueueMatrixBuildParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShadowProduction", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ShadowProductionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ShadowProductionParameters parameters;
        
        public ShadowProductionRequest() {
        }
        
        public ShadowProductionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ShadowProductionParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCustomer", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateCustomerRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateCustomerParameters parameters;
        
        public CreateCustomerRequest() {
        }
        
        public CreateCustomerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CreateCustomerParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindCustomerUsageData", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class FindCustomerUsageDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.FindCustomersParameters parameters;
        
        public FindCustomerUsageDataRequest() {
        }
        
        public FindCustomerUsageDataRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.FindCustomersParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDatabase", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateDatabaseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateDatabaseParameters parameters;
        
        public CreateDatabaseRequest() {
        }
        
        public CreateDatabaseRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CreateDatabaseParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitializeDataWarehouse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InitializeDataWarehouseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.InitializeDataWarehouseParameters parameters;
        
        public InitializeDataWarehouseRequest() {
        }
        
        public InitializeDataWarehouseRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.InitializeDataWarehouseParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataWarehouseIntegrationStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataWarehouseIntegrationStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        public RetrieveDataWarehouseIntegrationStatusRequest() {
        }
        
        public RetrieveDataWarehouseIntegrationStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetDataWarehouseIntegrationStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ResetDataWarehouseIntegrationStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        public ResetDataWarehouseIntegrationStatusRequest() {
        }
        
        public ResetDataWarehouseIntegrationStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }
}
