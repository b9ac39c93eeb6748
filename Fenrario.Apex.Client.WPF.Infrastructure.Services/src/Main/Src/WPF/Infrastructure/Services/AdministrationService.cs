namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "MultiRetrieveAdmin", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class MultiRetrieveAdminRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions[] options;

        public MultiRetrieveAdminRequest()
        {
        }

        public MultiRetrieveAdminRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions[] options)
        {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveMatrixResults", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveMatrixResultsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMatrixResultsOptions optionsDto;

        public RetrieveMatrixResultsRequest()
        {
        }

        public RetrieveMatrixResultsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveMatrixResultsOptions optionsDto)
        {
            this.SessionHeader = SessionHeader;
            this.optionsDto = optionsDto;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveMatrixBuildResultsFile", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveMatrixBuildResultsFileRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMatrixResultsOptions optionsDto;

        public RetrieveMatrixBuildResultsFileRequest()
        {
        }

        public RetrieveMatrixBuildResultsFileRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveMatrixResultsOptions optionsDto)
        {
            this.SessionHeader = SessionHeader;
            this.optionsDto = optionsDto;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SaveAdmin", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SaveAdminRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity[] objects;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveOptions options;

        public SaveAdminRequest()
        {
        }

        public SaveAdminRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity[] objects, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.objects = objects;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteCustomer", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class DeleteCustomerRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long customerEntityKey;

        public DeleteCustomerRequest()
        {
        }

        public DeleteCustomerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetupCarriersFromRegions", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SetupCarriersFromRegionsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.SetupCarriersFromRegionsParameters parameters;

        public SetupCarriersFromRegionsRequest()
        {
        }

        public SetupCarriersFromRegionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SetupCarriersFromRegionsParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SessionFactoryRefresh", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SessionFactoryRefreshRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.SessionFactoryRefreshParameters parameters;

        public SessionFactoryRefreshRequest()
        {
        }

        public SessionFactoryRefreshRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SessionFactoryRefreshParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ClearOutPingDirectoryEntries", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ClearOutPingDirectoryEntriesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long customerEntityKey;

        public ClearOutPingDirectoryEntriesRequest()
        {
        }

        public ClearOutPingDirectoryEntriesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveCustomerByIdentifierFromProdCopyDatabase", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string customerIdentifier;

        public RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest()
        {
        }

        public RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string customerIdentifier)
        {
            this.SessionHeader = SessionHeader;
            this.customerIdentifier = customerIdentifier;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AttachCustomer", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class AttachCustomerRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.AttachCustomerParameters parameters;

        public AttachCustomerRequest()
        {
        }

        public AttachCustomerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AttachCustomerParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ShadowCopyObfuscation", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ShadowCopyObfuscationRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long customerEntityKey;

        public ShadowCopyObfuscationRequest()
        {
        }

        public ShadowCopyObfuscationRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateCustomerRegions", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateCustomerRegionsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateCustomerRegionsParameters parameters;

        public UpdateCustomerRegionsRequest()
        {
        }

        public UpdateCustomerRegionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.UpdateCustomerRegionsParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
}
