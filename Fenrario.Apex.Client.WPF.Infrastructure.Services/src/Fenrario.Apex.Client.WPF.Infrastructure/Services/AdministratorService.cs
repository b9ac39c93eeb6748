namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "AddRootRegion", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class AddRootRegionRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string identifier;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public string description;

        public AddRootRegionRequest()
        {
        }

        public AddRootRegionRequest(SessionHeader SessionHeader, string identifier, string description)
        {
            this.SessionHeader = SessionHeader;
            this.identifier = identifier;
            this.description = description;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateQuavitecVehicleIds", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateQuavitecVehicleIdsRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Equipment[] vehicles;

        public UpdateQuavitecVehicleIdsRequest()
        {
        }

        public UpdateQuavitecVehicleIdsRequest(SessionHeader SessionHeader, Equipment[] vehicles)
        {
            this.SessionHeader = SessionHeader;
            this.vehicles = vehicles;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SetWillPair", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SetWillPairRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string id;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public bool willPair;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public bool isRegion;

        public SetWillPairRequest()
        {
        }

        public SetWillPairRequest(SessionHeader SessionHeader, string id, bool willPair, bool isRegion)
        {
            this.SessionHeader = SessionHeader;
            this.id = id;
            this.willPair = willPair;
            this.isRegion = isRegion;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SendCompanyUpdateToRna", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SendCompanyUpdateToRnaRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string company;

        public SendCompanyUpdateToRnaRequest()
        {
        }

        public SendCompanyUpdateToRnaRequest(SessionHeader SessionHeader, string company)
        {
            this.SessionHeader = SessionHeader;
            this.company = company;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SendOrganizationUpdateToRna", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SendOrganizationUpdateToRnaRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string organization;

        public SendOrganizationUpdateToRnaRequest()
        {
        }

        public SendOrganizationUpdateToRnaRequest(SessionHeader SessionHeader, string organization)
        {
            this.SessionHeader = SessionHeader;
            this.organization = organization;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SendDriverUpdateToRna", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SendDriverUpdateToRnaRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string driver;

        public SendDriverUpdateToRnaRequest()
        {
        }

        public SendDriverUpdateToRnaRequest(SessionHeader SessionHeader, string driver)
        {
            this.SessionHeader = SessionHeader;
            this.driver = driver;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SendVehicleUpdateToRna", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SendVehicleUpdateToRnaRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string vehicle;

        public SendVehicleUpdateToRnaRequest()
        {
        }

        public SendVehicleUpdateToRnaRequest(SessionHeader SessionHeader, string vehicle)
        {
            this.SessionHeader = SessionHeader;
            this.vehicle = vehicle;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "EnqueueTestSmsMessageUsingProviderSettings", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class EnqueueTestSmsMessageUsingProviderSettingsRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Region.MessagingProviderSettings providerSettings;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public string recipient;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public string message;

        public EnqueueTestSmsMessageUsingProviderSettingsRequest()
        {
        }

        public EnqueueTestSmsMessageUsingProviderSettingsRequest(SessionHeader SessionHeader, Region.MessagingProviderSettings providerSettings, string recipient, string message)
        {
            this.SessionHeader = SessionHeader;
            this.providerSettings = providerSettings;
            this.recipient = recipient;
            this.message = message;
        }
    }
}
