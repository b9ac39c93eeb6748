using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    #region Message Contracts

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SaveStagedRoutes", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveStagedRoutesRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public DataWarehouseStagedRoute[] stagedRouteDtos;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public SaveOptions options;

        public SaveStagedRoutesRequest()
        {
        }

        public SaveStagedRoutesRequest(SessionHeader SessionHeader, DataWarehouseStagedRoute[] stagedRouteDtos, SaveOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.stagedRouteDtos = stagedRouteDtos;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SaveRegionAsOperationsUnit", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveRegionAsOperationsUnitRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public string regionIdentifier;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public string regionDescription;

        public SaveRegionAsOperationsUnitRequest()
        {
        }

        public SaveRegionAsOperationsUnitRequest(SessionHeader SessionHeader, string regionIdentifier, string regionDescription)
        {
            this.SessionHeader = SessionHeader;
            this.regionIdentifier = regionIdentifier;
            this.regionDescription = regionDescription;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SaveDepotAsOperationsUnit", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveDepotAsOperationsUnitRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public string regionIdentifier;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public string depotIdentifier;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=2)]
        public string depotDescription;

        public SaveDepotAsOperationsUnitRequest()
        {
        }

        public SaveDepotAsOperationsUnitRequest(SessionHeader SessionHeader, string regionIdentifier, string depotIdentifier, string depotDescription)
        {
            this.SessionHeader = SessionHeader;
            this.regionIdentifier = regionIdentifier;
            this.depotIdentifier = depotIdentifier;
            this.depotDescription = depotDescription;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SaveOperationsHierarchy", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveOperationsHierarchyRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public System.Collections.Generic.Dictionary<OperationsUnitParameters, OperationsUnitParameters[]> operationsUnits;

        public SaveOperationsHierarchyRequest()
        {
        }

        public SaveOperationsHierarchyRequest(SessionHeader SessionHeader, System.Collections.Generic.Dictionary<OperationsUnitParameters, OperationsUnitParameters[]> operationsUnits)
        {
            this.SessionHeader = SessionHeader;
            this.operationsUnits = operationsUnits;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SaveOperationsUnitLevel", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveOperationsUnitLevelRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public DataWarehouseOperationsUnitLevel operationsUnitLevel;

        public SaveOperationsUnitLevelRequest()
        {
        }

        public SaveOperationsUnitLevelRequest(SessionHeader SessionHeader, DataWarehouseOperationsUnitLevel operationsUnitLevel)
        {
            this.SessionHeader = SessionHeader;
            this.operationsUnitLevel = operationsUnitLevel;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SaveOperationsUnitDimension", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveOperationsUnitDimensionRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public DataWarehouseOperationsUnitDimension operationsUnitDimension;

        public SaveOperationsUnitDimensionRequest()
        {
        }

        public SaveOperationsUnitDimensionRequest(SessionHeader SessionHeader, DataWarehouseOperationsUnitDimension operationsUnitDimension)
        {
            this.SessionHeader = SessionHeader;
            this.operationsUnitDimension = operationsUnitDimension;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="ActiveAlertUnsubscribe", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class ActiveAlertUnsubscribeRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public string encryptedRecipient;

        public ActiveAlertUnsubscribeRequest()
        {
        }

        public ActiveAlertUnsubscribeRequest(SessionHeader SessionHeader, RegionContext regionContext, string encryptedRecipient)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.encryptedRecipient = encryptedRecipient;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="EnqueueTestSmsMessage", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class EnqueueTestSmsMessageRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public BusinessUnit.ActiveAlertSettings activeAlertSettings;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=2)]
        public string recipient;

        public EnqueueTestSmsMessageRequest()
        {
        }

        public EnqueueTestSmsMessageRequest(SessionHeader SessionHeader, RegionContext regionContext, BusinessUnit.ActiveAlertSettings activeAlertSettings, string recipient)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.activeAlertSettings = activeAlertSettings;
            this.recipient = recipient;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="EnqueueTestSmsMessageForRegionSettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class EnqueueTestSmsMessageForRegionSettingsRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public Region.ActiveAlertSettings activeAlertSettings;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=2)]
        public string recipient;

        public EnqueueTestSmsMessageForRegionSettingsRequest()
        {
        }

        public EnqueueTestSmsMessageForRegionSettingsRequest(SessionHeader SessionHeader, RegionContext regionContext, Region.ActiveAlertSettings activeAlertSettings, string recipient)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.activeAlertSettings = activeAlertSettings;
            this.recipient = recipient;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="EnqueueTestWhatsAppMessageForRegionSettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class EnqueueTestWhatsAppMessageForRegionSettingsRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public Region.ActiveAlertSettings activeAlertSettings;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=2)]
        public string recipient;

        public EnqueueTestWhatsAppMessageForRegionSettingsRequest()
        {
        }

        public EnqueueTestWhatsAppMessageForRegionSettingsRequest(SessionHeader SessionHeader, RegionContext regionContext, Region.ActiveAlertSettings activeAlertSettings, string recipient)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.activeAlertSettings = activeAlertSettings;
            this.recipient = recipient;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="EnqueueActiveAlertAuthenticationUrlMessage", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class EnqueueActiveAlertAuthenticationUrlMessageRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public long recipientEntityKey;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=2)]
        public NotificationMethod notificationMethodDto;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=3)]
        public string callbackUrl;

        public EnqueueActiveAlertAuthenticationUrlMessageRequest()
        {
        }

        public EnqueueActiveAlertAuthenticationUrlMessageRequest(SessionHeader SessionHeader, RegionContext regionContext, long recipientEntityKey, NotificationMethod notificationMethodDto, string callbackUrl)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.recipientEntityKey = recipientEntityKey;
            this.notificationMethodDto = notificationMethodDto;
            this.callbackUrl = callbackUrl;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="EnqueueActiveAlertAuthenticationUrlForParentRegionMessage", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest
    {
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public long recipientEntityKey;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=2)]
        public NotificationMethod notificationMethodDto;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=3)]
        public string callbackUrl;

        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=4)]
        public System.Nullable<long> parentRegionEntityKey;

        public EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest()
        {
        }

        public EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest(SessionHeader SessionHeader, RegionContext regionContext, long recipientEntityKey, NotificationMethod notificationMethodDto, string callbackUrl, System.Nullable<long> parentRegionEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.recipientEntityKey = recipientEntityKey;
            this.notificationMethodDto = notificationMethodDto;
            this.callbackUrl = callbackUrl;
            this.parentRegionEntityKey = parentRegionEntityKey;
        }
    }

    #endregion
}
