namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    // The contract of the Apex server's RoutingService, as the generated RoutingServiceClient and its callers use it.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fenrario.com/apex/", ConfigurationName="Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService")]
    public interface IRoutingService {
        
        // CODEGEN: Generating message contract since message AcknowledgeRouteNotesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotes", ReplyAction="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcknowledgeRouteNotesResponse AcknowledgeRouteNotes(AcknowledgeRouteNotesRequest request);
        
        // CODEGEN: Generating message contract since message AcknowledgeRouteNotesForRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesForRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesForRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesForRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeRouteNotesForRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcknowledgeRouteNotesForRoutesResponse AcknowledgeRouteNotesForRoutes(AcknowledgeRouteNotesForRoutesRequest request);
        
        // CODEGEN: Generating message contract since message AssignRouterRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AssignRouter", ReplyAction="http://fenrario.com/apex/IRoutingService/AssignRouterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AssignRouterTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AssignRouterListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssignRouterResponse AssignRouter(AssignRouterRequest request);
        
        // CODEGEN: Generating message contract since message AssignDispatcherRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AssignDispatcher", ReplyAction="http://fenrario.com/apex/IRoutingService/AssignDispatcherResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AssignDispatcherTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AssignDispatcherListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssignDispatcherResponse AssignDispatcher(AssignDispatcherRequest request);
        
        // CODEGEN: Generating message contract since message AutoCompleteRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AutoCompleteRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/AutoCompleteRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AutoCompleteRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AutoCompleteRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AutoCompleteRouteResponse AutoCompleteRoute(AutoCompleteRouteRequest request);
        
        // CODEGEN: Generating message contract since message UncompleteRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UncompleteRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/UncompleteRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UncompleteRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UncompleteRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UncompleteRouteResponse UncompleteRoute(UncompleteRouteRequest request);
        
        // CODEGEN: Generating message contract since message ResetRoutesToPlanRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ResetRoutesToPlan", ReplyAction="http://fenrario.com/apex/IRoutingService/ResetRoutesToPlanResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ResetRoutesToPlanTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ResetRoutesToPlanListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ResetRoutesToPlanResponse ResetRoutesToPlan(ResetRoutesToPlanRequest request);
        
        // CODEGEN: Generating message contract since message MarkRoutesForStagingRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MarkRoutesForStaging", ReplyAction="http://fenrario.com/apex/IRoutingService/MarkRoutesForStagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MarkRoutesForStagingTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MarkRoutesForStagingListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MarkRoutesForStagingResponse MarkRoutesForStaging(MarkRoutesForStagingRequest request);
        
        // CODEGEN: Generating message contract since message AdjustActualsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AdjustActuals", ReplyAction="http://fenrario.com/apex/IRoutingService/AdjustActualsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AdjustActualsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AdjustActualsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AdjustActualsResponse AdjustActuals(AdjustActualsRequest request);
        
        // CODEGEN: Generating message contract since message AcknowledgeCanceledStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcknowledgeCanceledStops", ReplyAction="http://fenrario.com/apex/IRoutingService/AcknowledgeCanceledStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeCanceledStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeCanceledStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcknowledgeCanceledStopsResponse AcknowledgeCanceledStops(AcknowledgeCanceledStopsRequest request);
        
        // CODEGEN: Generating message contract since message AcknowledgeUnknownStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcknowledgeUnknownStops", ReplyAction="http://fenrario.com/apex/IRoutingService/AcknowledgeUnknownStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeUnknownStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeUnknownStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcknowledgeUnknownStopsResponse AcknowledgeUnknownStops(AcknowledgeUnknownStopsRequest request);
        
        // CODEGEN: Generating message contract since message AssociateStationaryResourceEventWithStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AssociateStationaryResourceEventWithStops", ReplyAction="http://fenrario.com/apex/IRoutingService/AssociateStationaryResourceEventWithStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AssociateStationaryResourceEventWithStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AssociateStationaryResourceEventWithStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssociateStationaryResourceEventWithStopsResponse AssociateStationaryResourceEventWithStops(AssociateStationaryResourceEventWithStopsRequest request);
        
        // CODEGEN: Generating message contract since message AddStopsUsingStationaryResourceEventRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AddStopsUsingStationaryResourceEvent", ReplyAction="http://fenrario.com/apex/IRoutingService/AddStopsUsingStationaryResourceEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AddStopsUsingStationaryResourceEventTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AddStopsUsingStationaryResourceEventListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AddStopsUsingStationaryResourceEventResponse AddStopsUsingStationaryResourceEvent(AddStopsUsingStationaryResourceEventRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAssociatedStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveAssociatedStops", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveAssociatedStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveAssociatedStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveAssociatedStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAssociatedStopsResponse RetrieveAssociatedStops(RetrieveAssociatedStopsRequest request);
        
        // CODEGEN: Generating message contract since message MarkStopAsUnserviceableRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MarkStopAsUnserviceable", ReplyAction="http://fenrario.com/apex/IRoutingService/MarkStopAsUnserviceableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MarkStopAsUnserviceableTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MarkStopAsUnserviceableListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MarkStopAsUnserviceableResponse MarkStopAsUnserviceable(MarkStopAsUnserviceableRequest request);
        
        // CODEGEN: Generating message contract since message UnarriveStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UnarriveStops", ReplyAction="http://fenrario.com/apex/IRoutingService/UnarriveStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UnarriveStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UnarriveStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UnarriveStopsResponse UnarriveStops(UnarriveStopsRequest request);
        
        // CODEGEN: Generating message contract since message TransferResourceEventSetRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/TransferResourceEventSet", ReplyAction="http://fenrario.com/apex/IRoutingService/TransferResourceEventSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/TransferResourceEventSetTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/TransferResourceEventSetListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        TransferResourceEventSetResponse TransferResourceEventSet(TransferResourceEventSetRequest request);
        
        // CODEGEN: Generating message contract since message SuspendRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuspendRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/SuspendRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuspendRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuspendRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuspendRouteResponse SuspendRoute(SuspendRouteRequest request);
        
        // CODEGEN: Generating message contract since message EnableAutonomousDispatchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnableAutonomousDispatch", ReplyAction="http://fenrario.com/apex/IRoutingService/EnableAutonomousDispatchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnableAutonomousDispatchTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnableAutonomousDispatchListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnableAutonomousDispatchResponse EnableAutonomousDispatch(EnableAutonomousDispatchRequest request);
        
        // CODEGEN: Generating message contract since message DisableAutonomousDispatchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DisableAutonomousDispatch", ReplyAction="http://fenrario.com/apex/IRoutingService/DisableAutonomousDispatchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DisableAutonomousDispatchTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DisableAutonomousDispatchListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DisableAutonomousDispatchResponse DisableAutonomousDispatch(DisableAutonomousDispatchRequest request);
        
        // CODEGEN: Generating message contract since message ForceAutonomousResequenceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ForceAutonomousResequence", ReplyAction="http://fenrario.com/apex/IRoutingService/ForceAutonomousResequenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ForceAutonomousResequenceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ForceAutonomousResequenceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ForceAutonomousResequenceResponse ForceAutonomousResequence(ForceAutonomousResequenceRequest request);
        
        // CODEGEN: Generating message contract since message CalculateOptimalRouteMetricsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CalculateOptimalRouteMetrics", ReplyAction="http://fenrario.com/apex/IRoutingService/CalculateOptimalRouteMetricsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CalculateOptimalRouteMetricsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CalculateOptimalRouteMetricsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CalculateOptimalRouteMetricsResponse CalculateOptimalRouteMetrics(CalculateOptimalRouteMetricsRequest request);
        
        // CODEGEN: Generating message contract since message RemoveEnterprisePerspectiveRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RemoveEnterprisePerspective", ReplyAction="http://fenrario.com/apex/IRoutingService/RemoveEnterprisePerspectiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RemoveEnterprisePerspectiveTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RemoveEnterprisePerspectiveListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RemoveEnterprisePerspectiveResponse RemoveEnterprisePerspective(RemoveEnterprisePerspectiveRequest request);
        
        // CODEGEN: Generating message contract since message RemoveClientSharedPreferenceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RemoveClientSharedPreference", ReplyAction="http://fenrario.com/apex/IRoutingService/RemoveClientSharedPreferenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RemoveClientSharedPreferenceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RemoveClientSharedPreferenceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RemoveClientSharedPreferenceResponse RemoveClientSharedPreference(RemoveClientSharedPreferenceRequest request);
        
        // CODEGEN: Generating message contract since message ExportPlanningSolutionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ExportPlanningSolution", ReplyAction="http://fenrario.com/apex/IRoutingService/ExportPlanningSolutionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ExportPlanningSolutionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ExportPlanningSolutionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExportPlanningSolutionResponse ExportPlanningSolution(ExportPlanningSolutionRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRoutesByEntityKeysRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveRoutesByEntityKeys", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveRoutesByEntityKeysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveRoutesByEntityKeysTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveRoutesByEntityKeysListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRoutesByEntityKeysResponse RetrieveRoutesByEntityKeys(RetrieveRoutesByEntityKeysRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRecurringOrdersByEntityKeysRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveRecurringOrdersByEntityKeys", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveRecurringOrdersByEntityKeysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveRecurringOrdersByEntityKeysTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveRecurringOrdersByEntityKeysListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRecurringOrdersByEntityKeysResponse RetrieveRecurringOrdersByEntityKeys(RetrieveRecurringOrdersByEntityKeysRequest request);
        
        // CODEGEN: Generating message contract since message BuildSameDayMatricesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/BuildSameDayMatrices", ReplyAction="http://fenrario.com/apex/IRoutingService/BuildSameDayMatricesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/BuildSameDayMatricesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/BuildSameDayMatricesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        BuildSameDayMatricesResponse BuildSameDayMatrices(BuildSameDayMatricesRequest request);
        
        // CODEGEN: Generating message contract since message SaveServiceLocationWorkerSubscriptionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveServiceLocationWorkerSubscriptions", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveServiceLocationWorkerSubscriptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveServiceLocationWorkerSubscriptionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveServiceLocationWorkerSubscriptionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveServiceLocationWorkerSubscriptionsResponse SaveServiceLocationWorkerSubscriptions(SaveServiceLocationWorkerSubscriptionsRequest request);
        
        // CODEGEN: Generating message contract since message SaveCorrespondenceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveCorrespondence", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveCorrespondenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveCorrespondenceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveCorrespondenceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveCorrespondenceResponse SaveCorrespondence(SaveCorrespondenceRequest request);
        
        // CODEGEN: Generating message contract since message CreateCorrespondenceForWorkerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateCorrespondenceForWorker", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateCorrespondenceForWorkerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateCorrespondenceForWorkerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateCorrespondenceForWorkerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateCorrespondenceForWorkerResponse CreateCorrespondenceForWorker(CreateCorrespondenceForWorkerRequest request);
        
        // CODEGEN: Generating message contract since message UpdateCorrespondenceStatusForWorkerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateCorrespondenceStatusForWorker", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateCorrespondenceStatusForWorkerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateCorrespondenceStatusForWorkerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateCorrespondenceStatusForWorkerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateCorrespondenceStatusForWorkerResponse UpdateCorrespondenceStatusForWorker(UpdateCorrespondenceStatusForWorkerRequest request);
        
        // CODEGEN: Generating message contract since message SendOrganizationUpdateToRnaRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendOrganizationUpdateToRna", ReplyAction="http://fenrario.com/apex/IRoutingService/SendOrganizationUpdateToRnaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendOrganizationUpdateToRnaTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendOrganizationUpdateToRnaListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendOrganizationUpdateToRnaResponse SendOrganizationUpdateToRna(SendOrganizationUpdateToRnaRequest request);
        
        // CODEGEN: Generating message contract since message SendDriverUpdateToRnaRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendDriverUpdateToRna", ReplyAction="http://fenrario.com/apex/IRoutingService/SendDriverUpdateToRnaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendDriverUpdateToRnaTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendDriverUpdateToRnaListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendDriverUpdateToRnaResponse SendDriverUpdateToRna(SendDriverUpdateToRnaRequest request);
        
        // CODEGEN: Generating message contract since message SendVehicleUpdateToRnaRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendVehicleUpdateToRna", ReplyAction="http://fenrario.com/apex/IRoutingService/SendVehicleUpdateToRnaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendVehicleUpdateToRnaTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendVehicleUpdateToRnaListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendVehicleUpdateToRnaResponse SendVehicleUpdateToRna(SendVehicleUpdateToRnaRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueTestSmsMessageUsingProviderSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageUsingProviderSettings", ReplyAction="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageUsingProviderSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageUsingProviderSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageUsingProviderSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueTestSmsMessageUsingProviderSettingsResponse EnqueueTestSmsMessageUsingProviderSettings(EnqueueTestSmsMessageUsingProviderSettingsRequest request);
        
        // CODEGEN: Generating message contract since message CombineRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CombineRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/CombineRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CombineRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CombineRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CombineRoutesResponse CombineRoutes(CombineRoutesRequest request);
        
        // CODEGEN: Generating message contract since message SplitRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SplitRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/SplitRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SplitRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SplitRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SplitRouteResponse SplitRoute(SplitRouteRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStops", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopsResponse MoveStops(MoveStopsRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopsByIdentitiesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStopsByIdentities", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopsByIdentitiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopsByIdentitiesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopsByIdentitiesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopsByIdentitiesResponse MoveStopsByIdentities(MoveStopsByIdentitiesRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopsToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStopsToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopsToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopsToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopsToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopsToBestPositionResponse MoveStopsToBestPosition(MoveStopsToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message MoveOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveOrdersResponse MoveOrders(MoveOrdersRequest request);
        
        // CODEGEN: Generating message contract since message MoveOrdersToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveOrdersToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveOrdersToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveOrdersToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveOrdersToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveOrdersToBestPositionResponse MoveOrdersToBestPosition(MoveOrdersToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message MoveToRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveToRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveToRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveToRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveToRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveToRouteResponse MoveToRoute(MoveToRouteRequest request);
        
        // CODEGEN: Generating message contract since message MoveToRouteAndTemporaryGeocodeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveToRouteAndTemporaryGeocode", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveToRouteAndTemporaryGeocodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveToRouteAndTemporaryGeocodeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveToRouteAndTemporaryGeocodeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveToRouteAndTemporaryGeocodeResponse MoveToRouteAndTemporaryGeocode(MoveToRouteAndTemporaryGeocodeRequest request);
        
        // CODEGEN: Generating message contract since message MoveToBestPositionOnRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveToBestPositionOnRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveToBestPositionOnRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveToBestPositionOnRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveToBestPositionOnRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveToBestPositionOnRouteResponse MoveToBestPositionOnRoute(MoveToBestPositionOnRouteRequest request);
        
        // CODEGEN: Generating message contract since message OptimizeRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OptimizeRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/OptimizeRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OptimizeRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OptimizeRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OptimizeRoutesResponse OptimizeRoutes(OptimizeRoutesRequest request);
        
        // CODEGEN: Generating message contract since message SequenceRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SequenceRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/SequenceRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SequenceRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SequenceRouteResponse SequenceRoute(SequenceRouteRequest request);
        
        // CODEGEN: Generating message contract since message SequenceRangeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SequenceRange", ReplyAction="http://fenrario.com/apex/IRoutingService/SequenceRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SequenceRangeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SequenceRangeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SequenceRangeResponse SequenceRange(SequenceRangeRequest request);
        
        // CODEGEN: Generating message contract since message SuggestRouteSequenceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestRouteSequence", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestRouteSequenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteSequenceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteSequenceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestRouteSequenceResponse SuggestRouteSequence(SuggestRouteSequenceRequest request);
        
        // CODEGEN: Generating message contract since message UnassignOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UnassignOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/UnassignOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UnassignOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UnassignOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UnassignOrdersResponse UnassignOrders(UnassignOrdersRequest request);
        
        // CODEGEN: Generating message contract since message RemoveStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RemoveStops", ReplyAction="http://fenrario.com/apex/IRoutingService/RemoveStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RemoveStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RemoveStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RemoveStopsResponse RemoveStops(RemoveStopsRequest request);
        
        // CODEGEN: Generating message contract since message ChangeTaskCancellationStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ChangeTaskCancellationState", ReplyAction="http://fenrario.com/apex/IRoutingService/ChangeTaskCancellationStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ChangeTaskCancellationStateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ChangeTaskCancellationStateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ChangeTaskCancellationStateResponse ChangeTaskCancellationState(ChangeTaskCancellationStateRequest request);
        
        // CODEGEN: Generating message contract since message ChangeCancellationOrderStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ChangeCancellationOrderState", ReplyAction="http://fenrario.com/apex/IRoutingService/ChangeCancellationOrderStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ChangeCancellationOrderStateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ChangeCancellationOrderStateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ChangeCancellationOrderStateResponse ChangeCancellationOrderState(ChangeCancellationOrderStateRequest request);
        
        // CODEGEN: Generating message contract since message MoveUnassignedOrderGroupsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroups", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveUnassignedOrderGroupsResponse MoveUnassignedOrderGroups(MoveUnassignedOrderGroupsRequest request);
        
        // CODEGEN: Generating message contract since message MoveUnassignedOrderGroupsExRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsEx", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsExResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsExTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsExListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveUnassignedOrderGroupsExResponse MoveUnassignedOrderGroupsEx(MoveUnassignedOrderGroupsExRequest request);
        
        // CODEGEN: Generating message contract since message MoveUnassignedOrderGroupsToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrderGroupsToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveUnassignedOrderGroupsToBestPositionResponse MoveUnassignedOrderGroupsToBestPosition(MoveUnassignedOrderGroupsToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message DeleteRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteRoutesResponse DeleteRoutes(DeleteRoutesRequest request);
        
        // CODEGEN: Generating message contract since message StartDeleteRoutesJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/StartDeleteRoutesJob", ReplyAction="http://fenrario.com/apex/IRoutingService/StartDeleteRoutesJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/StartDeleteRoutesJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/StartDeleteRoutesJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        StartDeleteRoutesJobResponse StartDeleteRoutesJob(StartDeleteRoutesJobRequest request);
        
        // CODEGEN: Generating message contract since message FlipRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/FlipRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/FlipRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/FlipRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/FlipRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        FlipRoutesResponse FlipRoutes(FlipRoutesRequest request);
        
        // CODEGEN: Generating message contract since message CreateRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateRouteResponse CreateRoute(CreateRouteRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateRoutesResponse UpdateRoutes(UpdateRoutesRequest request);
        
        // CODEGEN: Generating message contract since message InsertNonServiceableStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertNonServiceableStop", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertNonServiceableStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertNonServiceableStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertNonServiceableStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertNonServiceableStopResponse InsertNonServiceableStop(InsertNonServiceableStopRequest request);
        
        // CODEGEN: Generating message contract since message UpdateNonServiceableStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateNonServiceableStop", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateNonServiceableStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateNonServiceableStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateNonServiceableStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateNonServiceableStopResponse UpdateNonServiceableStop(UpdateNonServiceableStopRequest request);
        
        // CODEGEN: Generating message contract since message InsertLayoverStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertLayoverStop", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertLayoverStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertLayoverStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertLayoverStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertLayoverStopResponse InsertLayoverStop(InsertLayoverStopRequest request);
        
        // CODEGEN: Generating message contract since message UpdateLayoverStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateLayoverStop", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateLayoverStopResponse UpdateLayoverStop(UpdateLayoverStopRequest request);
        
        // CODEGEN: Generating message contract since message SuggestLayoversRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestLayovers", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestLayoversResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestLayoversTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestLayoversListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestLayoversResponse SuggestLayovers(SuggestLayoversRequest request);
        
        // CODEGEN: Generating message contract since message InsertMidRouteDepotStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStop", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertMidRouteDepotStopResponse InsertMidRouteDepotStop(InsertMidRouteDepotStopRequest request);
        
        // CODEGEN: Generating message contract since message InsertMaintenanceStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertMaintenanceStop", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertMaintenanceStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertMaintenanceStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertMaintenanceStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertMaintenanceStopResponse InsertMaintenanceStop(InsertMaintenanceStopRequest request);
        
        // CODEGEN: Generating message contract since message UpdateMaintenanceStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateMaintenanceStop", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateMaintenanceStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateMaintenanceStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateMaintenanceStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateMaintenanceStopResponse UpdateMaintenanceStop(UpdateMaintenanceStopRequest request);
        
        // CODEGEN: Generating message contract since message UpdateMidRouteDepotStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStop", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateMidRouteDepotStopResponse UpdateMidRouteDepotStop(UpdateMidRouteDepotStopRequest request);
        
        // CODEGEN: Generating message contract since message InsertRouteDelayRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertRouteDelay", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertRouteDelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertRouteDelayTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertRouteDelayListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertRouteDelayResponse InsertRouteDelay(InsertRouteDelayRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRouteDelayRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateRouteDelay", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateRouteDelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteDelayTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteDelayListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateRouteDelayResponse UpdateRouteDelay(UpdateRouteDelayRequest request);
        
        // CODEGEN: Generating message contract since message AdjustServiceTimesForRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AdjustServiceTimesForRoutesResponse AdjustServiceTimesForRoutes(AdjustServiceTimesForRoutesRequest request);
        
        // CODEGEN: Generating message contract since message AdjustServiceTimesForStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForStops", ReplyAction="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AdjustServiceTimesForStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AdjustServiceTimesForStopsResponse AdjustServiceTimesForStops(AdjustServiceTimesForStopsRequest request);
        
        // CODEGEN: Generating message contract since message CreateCellsFromRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateCellsFromRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateCellsFromRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateCellsFromRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateCellsFromRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateCellsFromRoutesResponse CreateCellsFromRoutes(CreateCellsFromRoutesRequest request);
        
        // CODEGEN: Generating message contract since message UpdateCellsFromRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateCellsFromRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateCellsFromRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateCellsFromRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateCellsFromRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateCellsFromRoutesResponse UpdateCellsFromRoutes(UpdateCellsFromRoutesRequest request);
        
        // CODEGEN: Generating message contract since message OverrideCoordinateForStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForStop", ReplyAction="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OverrideCoordinateForStopResponse OverrideCoordinateForStop(OverrideCoordinateForStopRequest request);
        
        // CODEGEN: Generating message contract since message AssignIdentifierForRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AssignIdentifierForRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/AssignIdentifierForRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AssignIdentifierForRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AssignIdentifierForRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssignIdentifierForRoutesResponse AssignIdentifierForRoutes(AssignIdentifierForRoutesRequest request);
        
        // CODEGEN: Generating message contract since message ChangeRoutePhaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ChangeRoutePhase", ReplyAction="http://fenrario.com/apex/IRoutingService/ChangeRoutePhaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ChangeRoutePhaseTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ChangeRoutePhaseListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ChangeRoutePhaseResponse ChangeRoutePhase(ChangeRoutePhaseRequest request);
        
        // CODEGEN: Generating message contract since message ChangeRouteStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ChangeRouteStatus", ReplyAction="http://fenrario.com/apex/IRoutingService/ChangeRouteStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ChangeRouteStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ChangeRouteStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ChangeRouteStatusResponse ChangeRouteStatus(ChangeRouteStatusRequest request);
        
        // CODEGEN: Generating message contract since message CalculateRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CalculateRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/CalculateRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CalculateRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CalculateRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CalculateRoutesResponse CalculateRoutes(CalculateRoutesRequest request);
        
        // CODEGEN: Generating message contract since message RecalculateRoutesJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RecalculateRoutesJob", ReplyAction="http://fenrario.com/apex/IRoutingService/RecalculateRoutesJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RecalculateRoutesJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RecalculateRoutesJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RecalculateRoutesJobResponse RecalculateRoutesJob(RecalculateRoutesJobRequest request);
        
        // CODEGEN: Generating message contract since message ComputeTollCostsJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ComputeTollCostsJob", ReplyAction="http://fenrario.com/apex/IRoutingService/ComputeTollCostsJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ComputeTollCostsJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ComputeTollCostsJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ComputeTollCostsJobResponse ComputeTollCostsJob(ComputeTollCostsJobRequest request);
        
        // CODEGEN: Generating message contract since message AcknowledgeResourceExceptionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptions", ReplyAction="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcknowledgeResourceExceptionsResponse AcknowledgeResourceExceptions(AcknowledgeResourceExceptionsRequest request);
        
        // CODEGEN: Generating message contract since message AcknowledgeResourceExceptionsForRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsForRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsForRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsForRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcknowledgeResourceExceptionsForRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcknowledgeResourceExceptionsForRoutesResponse AcknowledgeResourceExceptionsForRoutes(AcknowledgeResourceExceptionsForRoutesRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRouteTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateRouteTemplatesResponse UpdateRouteTemplates(UpdateRouteTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRouteTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateRouteTemplateResponse UpdateRouteTemplate(UpdateRouteTemplateRequest request);
        
        // CODEGEN: Generating message contract since message DeleteRouteTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteRouteTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteRouteTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteRouteTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteRouteTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteRouteTemplatesResponse DeleteRouteTemplates(DeleteRouteTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message CombineRouteTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CombineRouteTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/CombineRouteTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CombineRouteTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CombineRouteTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CombineRouteTemplatesResponse CombineRouteTemplates(CombineRouteTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message FlipRouteTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/FlipRouteTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/FlipRouteTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/FlipRouteTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/FlipRouteTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        FlipRouteTemplateResponse FlipRouteTemplate(FlipRouteTemplateRequest request);
        
        // CODEGEN: Generating message contract since message BalanceRouteTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/BalanceRouteTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/BalanceRouteTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/BalanceRouteTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/BalanceRouteTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        BalanceRouteTemplatesResponse BalanceRouteTemplates(BalanceRouteTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message SequenceRouteTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SequenceRouteTemplateResponse SequenceRouteTemplate(SequenceRouteTemplateRequest request);
        
        // CODEGEN: Generating message contract since message SequenceRouteTemplateRangeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateRange", ReplyAction="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateRangeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SequenceRouteTemplateRangeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SequenceRouteTemplateRangeResponse SequenceRouteTemplateRange(SequenceRouteTemplateRangeRequest request);
        
        // CODEGEN: Generating message contract since message InsertStopTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertStopTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertStopTemplatesResponse InsertStopTemplates(InsertStopTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message InsertStopTemplatesAtBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesAtBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesAtBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesAtBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertStopTemplatesAtBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertStopTemplatesAtBestPositionResponse InsertStopTemplatesAtBestPosition(InsertStopTemplatesAtBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message DeleteStopTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteStopTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteStopTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteStopTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteStopTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteStopTemplatesResponse DeleteStopTemplates(DeleteStopTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopTemplatesResponse MoveStopTemplates(MoveStopTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopTemplatesAndLocationsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocations", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopTemplatesAndLocationsResponse MoveStopTemplatesAndLocations(MoveStopTemplatesAndLocationsRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopTemplatesToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopTemplatesToBestPositionResponse MoveStopTemplatesToBestPosition(MoveStopTemplatesToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message MoveStopTemplatesAndLocationsToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStopTemplatesAndLocationsToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStopTemplatesAndLocationsToBestPositionResponse MoveStopTemplatesAndLocationsToBestPosition(MoveStopTemplatesAndLocationsToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message InsertMidRouteDepotStopTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertMidRouteDepotStopTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertMidRouteDepotStopTemplateResponse InsertMidRouteDepotStopTemplate(InsertMidRouteDepotStopTemplateRequest request);
        
        // CODEGEN: Generating message contract since message UpdateMidRouteDepotStopTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateMidRouteDepotStopTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateMidRouteDepotStopTemplateResponse UpdateMidRouteDepotStopTemplate(UpdateMidRouteDepotStopTemplateRequest request);
        
        // CODEGEN: Generating message contract since message InsertLayoverStopTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InsertLayoverStopTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/InsertLayoverStopTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InsertLayoverStopTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InsertLayoverStopTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InsertLayoverStopTemplateResponse InsertLayoverStopTemplate(InsertLayoverStopTemplateRequest request);
        
        // CODEGEN: Generating message contract since message UpdateLayoverStopTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateLayoverStopTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateLayoverStopTemplateResponse UpdateLayoverStopTemplate(UpdateLayoverStopTemplateRequest request);
        
        // CODEGEN: Generating message contract since message SuggestTemplateLayoversRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestTemplateLayovers", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestTemplateLayoversResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestTemplateLayoversTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestTemplateLayoversListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestTemplateLayoversResponse SuggestTemplateLayovers(SuggestTemplateLayoversRequest request);
        
        // CODEGEN: Generating message contract since message SuggestRouteTemplateForServiceLocationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestRouteTemplateForServiceLocation", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestRouteTemplateForServiceLocationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteTemplateForServiceLocationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteTemplateForServiceLocationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestRouteTemplateForServiceLocationResponse SuggestRouteTemplateForServiceLocation(SuggestRouteTemplateForServiceLocationRequest request);
        
        // CODEGEN: Generating message contract since message SaveRouteTemplateFromRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveRouteTemplateFromRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveRouteTemplateFromRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveRouteTemplateFromRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveRouteTemplateFromRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveRouteTemplateFromRouteResponse SaveRouteTemplateFromRoute(SaveRouteTemplateFromRouteRequest request);
        
        // CODEGEN: Generating message contract since message SendOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/SendOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendOrdersResponse SendOrders(SendOrdersRequest request);
        
        // CODEGEN: Generating message contract since message SendOrdersJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendOrdersJob", ReplyAction="http://fenrario.com/apex/IRoutingService/SendOrdersJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendOrdersJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendOrdersJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendOrdersJobResponse SendOrdersJob(SendOrdersJobRequest request);
        
        // CODEGEN: Generating message contract since message UpdateStrategicRoutingSessionCacheRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateStrategicRoutingSessionCache", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateStrategicRoutingSessionCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateStrategicRoutingSessionCacheTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateStrategicRoutingSessionCacheListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateStrategicRoutingSessionCacheResponse UpdateStrategicRoutingSessionCache(UpdateStrategicRoutingSessionCacheRequest request);
        
        // CODEGEN: Generating message contract since message DeleteDailyRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteDailyRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteDailyRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteDailyRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteDailyRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteDailyRoutingSessionResponse DeleteDailyRoutingSession(DeleteDailyRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message CanDeleteDailyRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CanDeleteDailyRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/CanDeleteDailyRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CanDeleteDailyRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CanDeleteDailyRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CanDeleteDailyRoutingSessionResponse CanDeleteDailyRoutingSession(CanDeleteDailyRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message ImportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/Import", ReplyAction="http://fenrario.com/apex/IRoutingService/ImportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ImportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ImportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ImportResponse Import(ImportRequest request);
        
        // CODEGEN: Generating message contract since message ExportCustomFormsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ExportCustomForms", ReplyAction="http://fenrario.com/apex/IRoutingService/ExportCustomFormsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ExportCustomFormsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ExportCustomFormsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExportCustomFormsResponse ExportCustomForms(ExportCustomFormsRequest request);
        
        // CODEGEN: Generating message contract since message LockOrdersForStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/LockOrdersForStops", ReplyAction="http://fenrario.com/apex/IRoutingService/LockOrdersForStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/LockOrdersForStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/LockOrdersForStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        LockOrdersForStopsResponse LockOrdersForStops(LockOrdersForStopsRequest request);
        
        // CODEGEN: Generating message contract since message LockOrdersForRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/LockOrdersForRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/LockOrdersForRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/LockOrdersForRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/LockOrdersForRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        LockOrdersForRoutesResponse LockOrdersForRoutes(LockOrdersForRoutesRequest request);
        
        // CODEGEN: Generating message contract since message UnlockOrdersForStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UnlockOrdersForStops", ReplyAction="http://fenrario.com/apex/IRoutingService/UnlockOrdersForStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UnlockOrdersForStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UnlockOrdersForStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UnlockOrdersForStopsResponse UnlockOrdersForStops(UnlockOrdersForStopsRequest request);
        
        // CODEGEN: Generating message contract since message UnlockOrdersForRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UnlockOrdersForRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/UnlockOrdersForRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UnlockOrdersForRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UnlockOrdersForRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UnlockOrdersForRoutesResponse UnlockOrdersForRoutes(UnlockOrdersForRoutesRequest request);
        
        // CODEGEN: Generating message contract since message LoadRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/LoadRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/LoadRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/LoadRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/LoadRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        LoadRouteResponse LoadRoute(LoadRouteRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRoutesForDeviceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveRoutesForDevice", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveRoutesForDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveRoutesForDeviceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveRoutesForDeviceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRoutesForDeviceResponse RetrieveRoutesForDevice(RetrieveRoutesForDeviceRequest request);
        
        // CODEGEN: Generating message contract since message PreviewRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/PreviewRoute", ReplyAction="http://fenrario.com/apex/IRoutingService/PreviewRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/PreviewRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/PreviewRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        PreviewRouteResponse PreviewRoute(PreviewRouteRequest request);
        
        // CODEGEN: Generating message contract since message ProcessMobileDeviceActionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActions", ReplyAction="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ProcessMobileDeviceActionsResponse ProcessMobileDeviceActions(ProcessMobileDeviceActionsRequest request);
        
        // CODEGEN: Generating message contract since message ProcessMobileDeviceActionsWithResultsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsWithResults", ReplyAction="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsWithResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsWithResultsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ProcessMobileDeviceActionsWithResultsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ProcessMobileDeviceActionsWithResultsResponse ProcessMobileDeviceActionsWithResults(ProcessMobileDeviceActionsWithResultsRequest request);
        
        // CODEGEN: Generating message contract since message SendTextMessageToDriverRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriver", ReplyAction="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriverTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriverListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendTextMessageToDriverResponse SendTextMessageToDriver(SendTextMessageToDriverRequest request);
        
        // CODEGEN: Generating message contract since message SendTextMessageToDriversRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendTextMessageToDrivers", ReplyAction="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriversResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriversTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendTextMessageToDriversListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendTextMessageToDriversResponse SendTextMessageToDrivers(SendTextMessageToDriversRequest request);
        
        // CODEGEN: Generating message contract since message SendInstallUriToDevicesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendInstallUriToDevices", ReplyAction="http://fenrario.com/apex/IRoutingService/SendInstallUriToDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendInstallUriToDevicesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendInstallUriToDevicesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendInstallUriToDevicesResponse SendInstallUriToDevices(SendInstallUriToDevicesRequest request);
        
        // CODEGEN: Generating message contract since message SendTelematicsDeviceConfigurationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendTelematicsDeviceConfiguration", ReplyAction="http://fenrario.com/apex/IRoutingService/SendTelematicsDeviceConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendTelematicsDeviceConfigurationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendTelematicsDeviceConfigurationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendTelematicsDeviceConfigurationResponse SendTelematicsDeviceConfiguration(SendTelematicsDeviceConfigurationRequest request);
        
        // CODEGEN: Generating message contract since message UpgradeFenrarioTelematicsDeviceConfigurationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpgradeFenrarioTelematicsDeviceConfiguration", ReplyAction="http://fenrario.com/apex/IRoutingService/UpgradeFenrarioTelematicsDeviceConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpgradeFenrarioTelematicsDeviceConfigurationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpgradeFenrarioTelematicsDeviceConfigurationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpgradeFenrarioTelematicsDeviceConfigurationResponse UpgradeFenrarioTelematicsDeviceConfiguration(UpgradeFenrarioTelematicsDeviceConfigurationRequest request);
        
        // CODEGEN: Generating message contract since message CreateTelematicsDeviceNotificationsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateTelematicsDeviceNotifications", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateTelematicsDeviceNotificationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateTelematicsDeviceNotificationsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateTelematicsDeviceNotificationsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateTelematicsDeviceNotificationsResponse CreateTelematicsDeviceNotifications(CreateTelematicsDeviceNotificationsRequest request);
        
        // CODEGEN: Generating message contract since message RebootFenrarioTelematicsDevicesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RebootFenrarioTelematicsDevices", ReplyAction="http://fenrario.com/apex/IRoutingService/RebootFenrarioTelematicsDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RebootFenrarioTelematicsDevicesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RebootFenrarioTelematicsDevicesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RebootFenrarioTelematicsDevicesResponse RebootFenrarioTelematicsDevices(RebootFenrarioTelematicsDevicesRequest request);
        
        // CODEGEN: Generating message contract since message IgnoreRouteErrorsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/IgnoreRouteErrors", ReplyAction="http://fenrario.com/apex/IRoutingService/IgnoreRouteErrorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/IgnoreRouteErrorsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/IgnoreRouteErrorsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        IgnoreRouteErrorsResponse IgnoreRouteErrors(IgnoreRouteErrorsRequest request);
        
        // CODEGEN: Generating message contract since message ClearActiveTroubleCodesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ClearActiveTroubleCodes", ReplyAction="http://fenrario.com/apex/IRoutingService/ClearActiveTroubleCodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ClearActiveTroubleCodesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ClearActiveTroubleCodesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ClearActiveTroubleCodesResponse ClearActiveTroubleCodes(ClearActiveTroubleCodesRequest request);
        
        // CODEGEN: Generating message contract since message RefreshBelbemexNavigationDeviceActivationCodeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RefreshBelbemexNavigationDeviceActivationCode", ReplyAction="http://fenrario.com/apex/IRoutingService/RefreshBelbemexNavigationDeviceActivationCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RefreshBelbemexNavigationDeviceActivationCodeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RefreshBelbemexNavigationDeviceActivationCodeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RefreshBelbemexNavigationDeviceActivationCodeResponse RefreshBelbemexNavigationDeviceActivationCode(RefreshBelbemexNavigationDeviceActivationCodeRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveNavigationDeviceStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveNavigationDeviceStatus", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveNavigationDeviceStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveNavigationDeviceStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveNavigationDeviceStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveNavigationDeviceStatusResponse RetrieveNavigationDeviceStatus(RetrieveNavigationDeviceStatusRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveVisibleRoutesForWorkerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveVisibleRoutesForWorker", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveVisibleRoutesForWorkerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveVisibleRoutesForWorkerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveVisibleRoutesForWorkerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveVisibleRoutesForWorkerResponse RetrieveVisibleRoutesForWorker(RetrieveVisibleRoutesForWorkerRequest request);
        
        // CODEGEN: Generating message contract since message DeleteUnassignedOrderGroupsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteUnassignedOrderGroups", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteUnassignedOrderGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteUnassignedOrderGroupsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteUnassignedOrderGroupsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteUnassignedOrderGroupsResponse DeleteUnassignedOrderGroups(DeleteUnassignedOrderGroupsRequest request);
        
        // CODEGEN: Generating message contract since message StartDeleteUnassignedOrderGroupsJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/StartDeleteUnassignedOrderGroupsJob", ReplyAction="http://fenrario.com/apex/IRoutingService/StartDeleteUnassignedOrderGroupsJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/StartDeleteUnassignedOrderGroupsJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/StartDeleteUnassignedOrderGroupsJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        StartDeleteUnassignedOrderGroupsJobResponse StartDeleteUnassignedOrderGroupsJob(StartDeleteUnassignedOrderGroupsJobRequest request);
        
        // CODEGEN: Generating message contract since message OverrideCoordinateForUnassignedOrderGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForUnassignedOrderGroup", ReplyAction="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForUnassignedOrderGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForUnassignedOrderGroupTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForUnassignedOrderGroupListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OverrideCoordinateForUnassignedOrderGroupResponse OverrideCoordinateForUnassignedOrderGroup(OverrideCoordinateForUnassignedOrderGroupRequest request);
        
        // CODEGEN: Generating message contract since message OverrideCoordinateForOrderRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForOrder", ReplyAction="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForOrderTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForOrderListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OverrideCoordinateForOrderResponse OverrideCoordinateForOrder(OverrideCoordinateForOrderRequest request);
        
        // CODEGEN: Generating message contract since message CreateRouteTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateRouteTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateRouteTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateRouteTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateRouteTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateRouteTemplateResponse CreateRouteTemplate(CreateRouteTemplateRequest request);
        
        // CODEGEN: Generating message contract since message CreateRouteTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateRouteTemplates", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateRouteTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateRouteTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateRouteTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateRouteTemplatesResponse CreateRouteTemplates(CreateRouteTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message AssignRequiredOriginToClosestDepotRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AssignRequiredOriginToClosestDepot", ReplyAction="http://fenrario.com/apex/IRoutingService/AssignRequiredOriginToClosestDepotResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AssignRequiredOriginToClosestDepotTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AssignRequiredOriginToClosestDepotListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssignRequiredOriginToClosestDepotResponse AssignRequiredOriginToClosestDepot(AssignRequiredOriginToClosestDepotRequest request);
        
        // CODEGEN: Generating message contract since message RemoveRouteBasedDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RemoveRouteBasedData", ReplyAction="http://fenrario.com/apex/IRoutingService/RemoveRouteBasedDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RemoveRouteBasedDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RemoveRouteBasedDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RemoveRouteBasedDataResponse RemoveRouteBasedData(RemoveRouteBasedDataRequest request);
        
        // CODEGEN: Generating message contract since message SaveStagedRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveStagedRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveStagedRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveStagedRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveStagedRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveStagedRoutesResponse SaveStagedRoutes(SaveStagedRoutesRequest request);
        
        // CODEGEN: Generating message contract since message SaveRegionAsOperationsUnitRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveRegionAsOperationsUnit", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveRegionAsOperationsUnitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveRegionAsOperationsUnitTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveRegionAsOperationsUnitListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveRegionAsOperationsUnitResponse SaveRegionAsOperationsUnit(SaveRegionAsOperationsUnitRequest request);
        
        // CODEGEN: Generating message contract since message SaveDepotAsOperationsUnitRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveDepotAsOperationsUnit", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveDepotAsOperationsUnitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveDepotAsOperationsUnitTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveDepotAsOperationsUnitListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveDepotAsOperationsUnitResponse SaveDepotAsOperationsUnit(SaveDepotAsOperationsUnitRequest request);
        
        // CODEGEN: Generating message contract since message SaveOperationsHierarchyRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveOperationsHierarchy", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveOperationsHierarchyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveOperationsHierarchyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveOperationsHierarchyListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveOperationsHierarchyResponse SaveOperationsHierarchy(SaveOperationsHierarchyRequest request);
        
        // CODEGEN: Generating message contract since message SaveOperationsUnitLevelRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitLevel", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitLevelTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitLevelListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveOperationsUnitLevelResponse SaveOperationsUnitLevel(SaveOperationsUnitLevelRequest request);
        
        // CODEGEN: Generating message contract since message SaveOperationsUnitDimensionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitDimension", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitDimensionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitDimensionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveOperationsUnitDimensionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveOperationsUnitDimensionResponse SaveOperationsUnitDimension(SaveOperationsUnitDimensionRequest request);
        
        // CODEGEN: Generating message contract since message ActiveAlertUnsubscribeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ActiveAlertUnsubscribe", ReplyAction="http://fenrario.com/apex/IRoutingService/ActiveAlertUnsubscribeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ActiveAlertUnsubscribeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ActiveAlertUnsubscribeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ActiveAlertUnsubscribeResponse ActiveAlertUnsubscribe(ActiveAlertUnsubscribeRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueTestSmsMessageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessage", ReplyAction="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueTestSmsMessageResponse EnqueueTestSmsMessage(EnqueueTestSmsMessageRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueTestSmsMessageForRegionSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageForRegionSettings", ReplyAction="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageForRegionSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageForRegionSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestSmsMessageForRegionSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueTestSmsMessageForRegionSettingsResponse EnqueueTestSmsMessageForRegionSettings(EnqueueTestSmsMessageForRegionSettingsRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueTestWhatsAppMessageForRegionSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnqueueTestWhatsAppMessageForRegionSettings", ReplyAction="http://fenrario.com/apex/IRoutingService/EnqueueTestWhatsAppMessageForRegionSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestWhatsAppMessageForRegionSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnqueueTestWhatsAppMessageForRegionSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueTestWhatsAppMessageForRegionSettingsResponse EnqueueTestWhatsAppMessageForRegionSettings(EnqueueTestWhatsAppMessageForRegionSettingsRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueActiveAlertAuthenticationUrlMessageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlMessage", ReplyAction="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlMessageTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlMessageListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueActiveAlertAuthenticationUrlMessageResponse EnqueueActiveAlertAuthenticationUrlMessage(EnqueueActiveAlertAuthenticationUrlMessageRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlForParentRegionMessage", ReplyAction="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlForParentRegionMessageTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/EnqueueActiveAlertAuthenticationUrlForParentRegionMessageListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse EnqueueActiveAlertAuthenticationUrlForParentRegionMessage(EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest request);
        
        // CODEGEN: Generating message contract since message CaptureStopSignatureRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CaptureStopSignature", ReplyAction="http://fenrario.com/apex/IRoutingService/CaptureStopSignatureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CaptureStopSignatureTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CaptureStopSignatureListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CaptureStopSignatureResponse CaptureStopSignature(CaptureStopSignatureRequest request);
        
        // CODEGEN: Generating message contract since message RateDeliveryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RateDelivery", ReplyAction="http://fenrario.com/apex/IRoutingService/RateDeliveryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RateDeliveryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RateDeliveryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RateDeliveryResponse RateDelivery(RateDeliveryRequest request);
        
        // CODEGEN: Generating message contract since message ActiveAlertVerifyContactInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ActiveAlertVerifyContactInfo", ReplyAction="http://fenrario.com/apex/IRoutingService/ActiveAlertVerifyContactInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ActiveAlertVerifyContactInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ActiveAlertVerifyContactInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ActiveAlertVerifyContactInfoResponse ActiveAlertVerifyContactInfo(ActiveAlertVerifyContactInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveActiveAlertWebappDeliveryDetailsUrlRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveActiveAlertWebappDeliveryDetailsUrl", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveActiveAlertWebappDeliveryDetailsUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveActiveAlertWebappDeliveryDetailsUrlTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveActiveAlertWebappDeliveryDetailsUrlListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveActiveAlertWebappDeliveryDetailsUrlResponse RetrieveActiveAlertWebappDeliveryDetailsUrl(RetrieveActiveAlertWebappDeliveryDetailsUrlRequest request);
        
        // CODEGEN: Generating message contract since message SendVerificationCodeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendVerificationCode", ReplyAction="http://fenrario.com/apex/IRoutingService/SendVerificationCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendVerificationCodeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendVerificationCodeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendVerificationCodeResponse SendVerificationCode(SendVerificationCodeRequest request);
        
        // CODEGEN: Generating message contract since message ValidateVerificationCodeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ValidateVerificationCode", ReplyAction="http://fenrario.com/apex/IRoutingService/ValidateVerificationCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ValidateVerificationCodeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ValidateVerificationCodeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ValidateVerificationCodeResponse ValidateVerificationCode(ValidateVerificationCodeRequest request);
        
        // CODEGEN: Generating message contract since message SendVerificationMessageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendVerificationMessage", ReplyAction="http://fenrario.com/apex/IRoutingService/SendVerificationMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendVerificationMessageTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendVerificationMessageListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendVerificationMessageResponse SendVerificationMessage(SendVerificationMessageRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCachedUserStrategicRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveCachedUserStrategicRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveCachedUserStrategicRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveCachedUserStrategicRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveCachedUserStrategicRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCachedUserStrategicRoutingSessionResponse RetrieveCachedUserStrategicRoutingSession(RetrieveCachedUserStrategicRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message OpenStrategicRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OpenStrategicRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/OpenStrategicRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OpenStrategicRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OpenStrategicRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OpenStrategicRoutingSessionResponse OpenStrategicRoutingSession(OpenStrategicRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message CloseStrategicRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CloseStrategicRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/CloseStrategicRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CloseStrategicRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CloseStrategicRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CloseStrategicRoutingSessionResponse CloseStrategicRoutingSession(CloseStrategicRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message DeleteStrategicRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteStrategicRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteStrategicRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteStrategicRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteStrategicRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteStrategicRoutingSessionResponse DeleteStrategicRoutingSession(DeleteStrategicRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message SaveSessionAsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveSessionAs", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveSessionAsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveSessionAsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveSessionAsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveSessionAsResponse SaveSessionAs(SaveSessionAsRequest request);
        
        // CODEGEN: Generating message contract since message PrepareForNextDayRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/PrepareForNextDay", ReplyAction="http://fenrario.com/apex/IRoutingService/PrepareForNextDayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/PrepareForNextDayTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/PrepareForNextDayListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        PrepareForNextDayResponse PrepareForNextDay(PrepareForNextDayRequest request);
        
        // CODEGEN: Generating message contract since message GetOrAddModelingSessionForOperationalSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GetOrAddModelingSessionForOperationalSession", ReplyAction="http://fenrario.com/apex/IRoutingService/GetOrAddModelingSessionForOperationalSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GetOrAddModelingSessionForOperationalSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GetOrAddModelingSessionForOperationalSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetOrAddModelingSessionForOperationalSessionResponse GetOrAddModelingSessionForOperationalSession(GetOrAddModelingSessionForOperationalSessionRequest request);
        
        // CODEGEN: Generating message contract since message CopyRouteToSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CopyRouteToSession", ReplyAction="http://fenrario.com/apex/IRoutingService/CopyRouteToSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CopyRouteToSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CopyRouteToSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CopyRouteToSessionResponse CopyRouteToSession(CopyRouteToSessionRequest request);
        
        // CODEGEN: Generating message contract since message ReleaseStrategicSessionLockRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ReleaseStrategicSessionLock", ReplyAction="http://fenrario.com/apex/IRoutingService/ReleaseStrategicSessionLockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ReleaseStrategicSessionLockTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ReleaseStrategicSessionLockListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ReleaseStrategicSessionLockResponse ReleaseStrategicSessionLock(ReleaseStrategicSessionLockRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveFromPlanningSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveFromPlanningSession", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveFromPlanningSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveFromPlanningSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveFromPlanningSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveFromPlanningSessionResponse RetrieveFromPlanningSession(RetrieveFromPlanningSessionRequest request);
        
        // CODEGEN: Generating message contract since message InitializeStrategicRoutingSessionCacheRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/InitializeStrategicRoutingSessionCache", ReplyAction="http://fenrario.com/apex/IRoutingService/InitializeStrategicRoutingSessionCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/InitializeStrategicRoutingSessionCacheTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/InitializeStrategicRoutingSessionCacheListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InitializeStrategicRoutingSessionCacheResponse InitializeStrategicRoutingSessionCache(InitializeStrategicRoutingSessionCacheRequest request);
        
        // CODEGEN: Generating message contract since message RouteUnassignedOrderGroupsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrderGroups", ReplyAction="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrderGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrderGroupsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrderGroupsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RouteUnassignedOrderGroupsResponse RouteUnassignedOrderGroups(RouteUnassignedOrderGroupsRequest request);
        
        // CODEGEN: Generating message contract since message FindAndRouteUnassignedOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/FindAndRouteUnassignedOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/FindAndRouteUnassignedOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/FindAndRouteUnassignedOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/FindAndRouteUnassignedOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        FindAndRouteUnassignedOrdersResponse FindAndRouteUnassignedOrders(FindAndRouteUnassignedOrdersRequest request);
        
        // CODEGEN: Generating message contract since message GenerateRouteTravelPathRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GenerateRouteTravelPath", ReplyAction="http://fenrario.com/apex/IRoutingService/GenerateRouteTravelPathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GenerateRouteTravelPathTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GenerateRouteTravelPathListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GenerateRouteTravelPathResponse GenerateRouteTravelPath(GenerateRouteTravelPathRequest request);
        
        // CODEGEN: Generating message contract since message GenerateRoutePathRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GenerateRoutePath", ReplyAction="http://fenrario.com/apex/IRoutingService/GenerateRoutePathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GenerateRoutePathTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GenerateRoutePathListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GenerateRoutePathResponse GenerateRoutePath(GenerateRoutePathRequest request);
        
        // CODEGEN: Generating message contract since message GenerateRouteTemplateTravelPathRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GenerateRouteTemplateTravelPath", ReplyAction="http://fenrario.com/apex/IRoutingService/GenerateRouteTemplateTravelPathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GenerateRouteTemplateTravelPathTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GenerateRouteTemplateTravelPathListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GenerateRouteTemplateTravelPathResponse GenerateRouteTemplateTravelPath(GenerateRouteTemplateTravelPathRequest request);
        
        // CODEGEN: Generating message contract since message ConfigureAdvancedLoggingRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ConfigureAdvancedLogging", ReplyAction="http://fenrario.com/apex/IRoutingService/ConfigureAdvancedLoggingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ConfigureAdvancedLoggingTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ConfigureAdvancedLoggingListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ConfigureAdvancedLoggingResponse ConfigureAdvancedLogging(ConfigureAdvancedLoggingRequest request);
        
        // CODEGEN: Generating message contract since message UpdateServiceTimeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateServiceTime", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateServiceTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateServiceTimeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateServiceTimeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateServiceTimeResponse UpdateServiceTime(UpdateServiceTimeRequest request);
        
        // CODEGEN: Generating message contract since message ReportClientStatisticsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ReportClientStatistics", ReplyAction="http://fenrario.com/apex/IRoutingService/ReportClientStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ReportClientStatisticsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ReportClientStatisticsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ReportClientStatisticsResponse ReportClientStatistics(ReportClientStatisticsRequest request);
        
        // CODEGEN: Generating message contract since message CreateRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateRoutesResponse CreateRoutes(CreateRoutesRequest request);
        
        // CODEGEN: Generating message contract since message CreateStaticRoutesFromTemplateSetWithSessionKeyRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionKey", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionKeyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionKeyListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateStaticRoutesFromTemplateSetWithSessionKeyResponse CreateStaticRoutesFromTemplateSetWithSessionKey(CreateStaticRoutesFromTemplateSetWithSessionKeyRequest request);
        
        // CODEGEN: Generating message contract since message CreateStaticRoutesFromTemplateSetWithSessionDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionDate", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionDateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateStaticRoutesFromTemplateSetWithSessionDateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateStaticRoutesFromTemplateSetWithSessionDateResponse CreateStaticRoutesFromTemplateSetWithSessionDate(CreateStaticRoutesFromTemplateSetWithSessionDateRequest request);
        
        // CODEGEN: Generating message contract since message ShutdownEquipmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ShutdownEquipment", ReplyAction="http://fenrario.com/apex/IRoutingService/ShutdownEquipmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ShutdownEquipmentTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ShutdownEquipmentListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ShutdownEquipmentResponse ShutdownEquipment(ShutdownEquipmentRequest request);
        
        // CODEGEN: Generating message contract since message ClearIgnitionKillSwitchStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ClearIgnitionKillSwitchState", ReplyAction="http://fenrario.com/apex/IRoutingService/ClearIgnitionKillSwitchStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ClearIgnitionKillSwitchStateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ClearIgnitionKillSwitchStateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ClearIgnitionKillSwitchStateResponse ClearIgnitionKillSwitchState(ClearIgnitionKillSwitchStateRequest request);
        
        // CODEGEN: Generating message contract since message ReEnableEquipmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ReEnableEquipment", ReplyAction="http://fenrario.com/apex/IRoutingService/ReEnableEquipmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ReEnableEquipmentTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ReEnableEquipmentListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ReEnableEquipmentResponse ReEnableEquipment(ReEnableEquipmentRequest request);
        
        // CODEGEN: Generating message contract since message ClearEquipmentPanicButtonRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ClearEquipmentPanicButton", ReplyAction="http://fenrario.com/apex/IRoutingService/ClearEquipmentPanicButtonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ClearEquipmentPanicButtonTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ClearEquipmentPanicButtonListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ClearEquipmentPanicButtonResponse ClearEquipmentPanicButton(ClearEquipmentPanicButtonRequest request);
        
        // CODEGEN: Generating message contract since message DoorLockRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DoorLock", ReplyAction="http://fenrario.com/apex/IRoutingService/DoorLockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DoorLockTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DoorLockListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DoorLockResponse DoorLock(DoorLockRequest request);
        
        // CODEGEN: Generating message contract since message UploadDiagnosticsInformationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UploadDiagnosticsInformation", ReplyAction="http://fenrario.com/apex/IRoutingService/UploadDiagnosticsInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UploadDiagnosticsInformationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UploadDiagnosticsInformationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UploadDiagnosticsInformationResponse UploadDiagnosticsInformation(UploadDiagnosticsInformationRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveClientLogListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RetrieveClientLogList", ReplyAction="http://fenrario.com/apex/IRoutingService/RetrieveClientLogListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RetrieveClientLogListTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RetrieveClientLogListListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveClientLogListResponse RetrieveClientLogList(RetrieveClientLogListRequest request);
        
        // CODEGEN: Generating message contract since message GetMergedClientLogFileRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GetMergedClientLogFile", ReplyAction="http://fenrario.com/apex/IRoutingService/GetMergedClientLogFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GetMergedClientLogFileTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GetMergedClientLogFileListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetMergedClientLogFileResponse GetMergedClientLogFile(GetMergedClientLogFileRequest request);
        
        // CODEGEN: Generating message contract since message GetZippedClientLogFilesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GetZippedClientLogFiles", ReplyAction="http://fenrario.com/apex/IRoutingService/GetZippedClientLogFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GetZippedClientLogFilesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GetZippedClientLogFilesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetZippedClientLogFilesResponse GetZippedClientLogFiles(GetZippedClientLogFilesRequest request);
        
        // CODEGEN: Generating message contract since message SaveRoutePlanRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveRoutePlan", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveRoutePlanResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveRoutePlanTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveRoutePlanListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveRoutePlanResponse SaveRoutePlan(SaveRoutePlanRequest request);
        
        // CODEGEN: Generating message contract since message CreateRouteFromPointsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateRouteFromPoints", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateRouteFromPointsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateRouteFromPointsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateRouteFromPointsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateRouteFromPointsResponse CreateRouteFromPoints(CreateRouteFromPointsRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRouteFromPointsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateRouteFromPoints", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateRouteFromPointsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteFromPointsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteFromPointsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateRouteFromPointsResponse UpdateRouteFromPoints(UpdateRouteFromPointsRequest request);
        
        // CODEGEN: Generating message contract since message MoveResourcesToRegionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveResourcesToRegion", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveResourcesToRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveResourcesToRegionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveResourcesToRegionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveResourcesToRegionResponse MoveResourcesToRegion(MoveResourcesToRegionRequest request);
        
        // CODEGEN: Generating message contract since message DeleteRegionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteRegion", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteRegionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteRegionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteRegionResponse DeleteRegion(DeleteRegionRequest request);
        
        // CODEGEN: Generating message contract since message UndeleteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/Undelete", ReplyAction="http://fenrario.com/apex/IRoutingService/UndeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UndeleteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UndeleteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UndeleteResponse Undelete(UndeleteRequest request);
        
        // CODEGEN: Generating message contract since message ResumeDataFeedRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ResumeDataFeed", ReplyAction="http://fenrario.com/apex/IRoutingService/ResumeDataFeedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ResumeDataFeedTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ResumeDataFeedListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ResumeDataFeedResponse ResumeDataFeed(ResumeDataFeedRequest request);
        
        // CODEGEN: Generating message contract since message UpdateUserSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateUserSettings", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateUserSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateUserSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateUserSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateUserSettingsResponse UpdateUserSettings(UpdateUserSettingsRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRouteTenderRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTender", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateRouteTenderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTenderTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateRouteTenderListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateRouteTenderResponse UpdateRouteTender(UpdateRouteTenderRequest request);
        
        // CODEGEN: Generating message contract since message DeleteBusinessUnitRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteBusinessUnit", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteBusinessUnitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteBusinessUnitTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteBusinessUnitListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteBusinessUnitResponse DeleteBusinessUnit(DeleteBusinessUnitRequest request);
        
        // CODEGEN: Generating message contract since message SavePositionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SavePositions", ReplyAction="http://fenrario.com/apex/IRoutingService/SavePositionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SavePositionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SavePositionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SavePositionsResponse SavePositions(SavePositionsRequest request);
        
        // CODEGEN: Generating message contract since message UpdateLocationGeocodePermanentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateLocationGeocodePermanent", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateLocationGeocodePermanentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateLocationGeocodePermanentTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateLocationGeocodePermanentListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateLocationGeocodePermanentResponse UpdateLocationGeocodePermanent(UpdateLocationGeocodePermanentRequest request);
        
        // CODEGEN: Generating message contract since message UpdateDepotGeocodePermanentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateDepotGeocodePermanent", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateDepotGeocodePermanentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateDepotGeocodePermanentTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateDepotGeocodePermanentListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateDepotGeocodePermanentResponse UpdateDepotGeocodePermanent(UpdateDepotGeocodePermanentRequest request);
        
        // CODEGEN: Generating message contract since message AddRootRegionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AddRootRegion", ReplyAction="http://fenrario.com/apex/IRoutingService/AddRootRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AddRootRegionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AddRootRegionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AddRootRegionResponse AddRootRegion(AddRootRegionRequest request);
        
        // CODEGEN: Generating message contract since message UpdateQuavitecVehicleIdsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateQuavitecVehicleIds", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateQuavitecVehicleIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateQuavitecVehicleIdsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateQuavitecVehicleIdsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateQuavitecVehicleIdsResponse UpdateQuavitecVehicleIds(UpdateQuavitecVehicleIdsRequest request);
        
        // CODEGEN: Generating message contract since message SetWillPairRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SetWillPair", ReplyAction="http://fenrario.com/apex/IRoutingService/SetWillPairResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SetWillPairTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SetWillPairListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SetWillPairResponse SetWillPair(SetWillPairRequest request);
        
        // CODEGEN: Generating message contract since message SendCompanyUpdateToRnaRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SendCompanyUpdateToRna", ReplyAction="http://fenrario.com/apex/IRoutingService/SendCompanyUpdateToRnaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SendCompanyUpdateToRnaTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SendCompanyUpdateToRnaListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendCompanyUpdateToRnaResponse SendCompanyUpdateToRna(SendCompanyUpdateToRnaRequest request);
        
        // CODEGEN: Generating message contract since message UpdateEmailSenderVerificationStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderVerificationStatus", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderVerificationStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderVerificationStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderVerificationStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateEmailSenderVerificationStatusResponse UpdateEmailSenderVerificationStatus(UpdateEmailSenderVerificationStatusRequest request);
        
        // CODEGEN: Generating message contract since message UpdateEmailSenderDkimStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderDkimStatus", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderDkimStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderDkimStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateEmailSenderDkimStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateEmailSenderDkimStatusResponse UpdateEmailSenderDkimStatus(UpdateEmailSenderDkimStatusRequest request);
        
        // CODEGEN: Generating message contract since message SuggestTerritoryForRecurringOrderRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestTerritoryForRecurringOrder", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestTerritoryForRecurringOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestTerritoryForRecurringOrderTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestTerritoryForRecurringOrderListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestTerritoryForRecurringOrderResponse SuggestTerritoryForRecurringOrder(SuggestTerritoryForRecurringOrderRequest request);
        
        // CODEGEN: Generating message contract since message CreateTerritoriesByDepotRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateTerritoriesByDepot", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateTerritoriesByDepotResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateTerritoriesByDepotTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateTerritoriesByDepotListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateTerritoriesByDepotResponse CreateTerritoriesByDepot(CreateTerritoriesByDepotRequest request);
        
        // CODEGEN: Generating message contract since message ScheduleEquipmentMaintenanceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ScheduleEquipmentMaintenance", ReplyAction="http://fenrario.com/apex/IRoutingService/ScheduleEquipmentMaintenanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ScheduleEquipmentMaintenanceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ScheduleEquipmentMaintenanceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ScheduleEquipmentMaintenanceResponse ScheduleEquipmentMaintenance(ScheduleEquipmentMaintenanceRequest request);
        
        // CODEGEN: Generating message contract since message CreateEquipmentServiceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateEquipmentService", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateEquipmentServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateEquipmentServiceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateEquipmentServiceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateEquipmentServiceResponse CreateEquipmentService(CreateEquipmentServiceRequest request);
        
        // CODEGEN: Generating message contract since message UpdateEquipmentServiceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateEquipmentService", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateEquipmentServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateEquipmentServiceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateEquipmentServiceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateEquipmentServiceResponse UpdateEquipmentService(UpdateEquipmentServiceRequest request);
        
        // CODEGEN: Generating message contract since message DeleteEquipmentServiceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteEquipmentService", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteEquipmentServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteEquipmentServiceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteEquipmentServiceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteEquipmentServiceResponse DeleteEquipmentService(DeleteEquipmentServiceRequest request);
        
        // CODEGEN: Generating message contract since message MoveStrategicStopsToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStrategicStopsToBestPositionResponse MoveStrategicStopsToBestPosition(MoveStrategicStopsToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message MoveStrategicStopsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveStrategicStops", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveStrategicStopsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveStrategicStopsResponse MoveStrategicStops(MoveStrategicStopsRequest request);
        
        // CODEGEN: Generating message contract since message RemoveStrategicStopsFromTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RemoveStrategicStopsFromTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/RemoveStrategicStopsFromTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RemoveStrategicStopsFromTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RemoveStrategicStopsFromTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RemoveStrategicStopsFromTerritoriesResponse RemoveStrategicStopsFromTerritories(RemoveStrategicStopsFromTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message SaveWorkerLogEventsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveWorkerLogEvents", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveWorkerLogEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveWorkerLogEventsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveWorkerLogEventsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveWorkerLogEventsResponse SaveWorkerLogEvents(SaveWorkerLogEventsRequest request);
        
        // CODEGEN: Generating message contract since message MoveRecurringOrdersToTerritoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToTerritory", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToTerritoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToTerritoryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToTerritoryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveRecurringOrdersToTerritoryResponse MoveRecurringOrdersToTerritory(MoveRecurringOrdersToTerritoryRequest request);
        
        // CODEGEN: Generating message contract since message MoveRecurringOrdersToBestPositionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToBestPosition", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToBestPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToBestPositionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersToBestPositionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveRecurringOrdersToBestPositionResponse MoveRecurringOrdersToBestPosition(MoveRecurringOrdersToBestPositionRequest request);
        
        // CODEGEN: Generating message contract since message MoveRecurringOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveRecurringOrdersResponse MoveRecurringOrders(MoveRecurringOrdersRequest request);
        
        // CODEGEN: Generating message contract since message MoveRecurringOrdersWithinTerritoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersWithinTerritory", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersWithinTerritoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersWithinTerritoryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveRecurringOrdersWithinTerritoryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveRecurringOrdersWithinTerritoryResponse MoveRecurringOrdersWithinTerritory(MoveRecurringOrdersWithinTerritoryRequest request);
        
        // CODEGEN: Generating message contract since message RemoveRecurringOrdersFromTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RemoveRecurringOrdersFromTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/RemoveRecurringOrdersFromTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RemoveRecurringOrdersFromTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RemoveRecurringOrdersFromTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RemoveRecurringOrdersFromTerritoriesResponse RemoveRecurringOrdersFromTerritories(RemoveRecurringOrdersFromTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message SwitchRecurringOrderServicePatternRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SwitchRecurringOrderServicePattern", ReplyAction="http://fenrario.com/apex/IRoutingService/SwitchRecurringOrderServicePatternResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SwitchRecurringOrderServicePatternTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SwitchRecurringOrderServicePatternListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SwitchRecurringOrderServicePatternResponse SwitchRecurringOrderServicePattern(SwitchRecurringOrderServicePatternRequest request);
        
        // CODEGEN: Generating message contract since message OverrideCoordinateForRecurringOrderRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForRecurringOrder", ReplyAction="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForRecurringOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForRecurringOrderTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OverrideCoordinateForRecurringOrderListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OverrideCoordinateForRecurringOrderResponse OverrideCoordinateForRecurringOrder(OverrideCoordinateForRecurringOrderRequest request);
        
        // CODEGEN: Generating message contract since message UpdatePreviousDaysAndWeeksRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdatePreviousDaysAndWeeks", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdatePreviousDaysAndWeeksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdatePreviousDaysAndWeeksTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdatePreviousDaysAndWeeksListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdatePreviousDaysAndWeeksResponse UpdatePreviousDaysAndWeeks(UpdatePreviousDaysAndWeeksRequest request);
        
        // CODEGEN: Generating message contract since message GetRecurringOrdersLocationSummaryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/GetRecurringOrdersLocationSummary", ReplyAction="http://fenrario.com/apex/IRoutingService/GetRecurringOrdersLocationSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/GetRecurringOrdersLocationSummaryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/GetRecurringOrdersLocationSummaryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetRecurringOrdersLocationSummaryResponse GetRecurringOrdersLocationSummary(GetRecurringOrdersLocationSummaryRequest request);
        
        // CODEGEN: Generating message contract since message ShareEntityRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ShareEntity", ReplyAction="http://fenrario.com/apex/IRoutingService/ShareEntityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ShareEntityTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ShareEntityListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ShareEntityResponse ShareEntity(ShareEntityRequest request);
        
        // CODEGEN: Generating message contract since message CreateAndUpdateSharedEntityAccessRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateAndUpdateSharedEntityAccess", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateAndUpdateSharedEntityAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateAndUpdateSharedEntityAccessTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateAndUpdateSharedEntityAccessListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateAndUpdateSharedEntityAccessResponse CreateAndUpdateSharedEntityAccess(CreateAndUpdateSharedEntityAccessRequest request);
        
        // CODEGEN: Generating message contract since message CreateTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateTerritoriesResponse CreateTerritories(CreateTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message CreateStrategicRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateStrategicRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateStrategicRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateStrategicRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateStrategicRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateStrategicRoutesResponse CreateStrategicRoutes(CreateStrategicRoutesRequest request);
        
        // CODEGEN: Generating message contract since message CalculateCreateTerritoriesTargetsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargets", ReplyAction="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CalculateCreateTerritoriesTargetsResponse CalculateCreateTerritoriesTargets(CalculateCreateTerritoriesTargetsRequest request);
        
        // CODEGEN: Generating message contract since message CalculateCreateTerritoriesTargetsForPassRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsForPass", ReplyAction="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsForPassResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsForPassTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CalculateCreateTerritoriesTargetsForPassListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CalculateCreateTerritoriesTargetsForPassResponse CalculateCreateTerritoriesTargetsForPass(CalculateCreateTerritoriesTargetsForPassRequest request);
        
        // CODEGEN: Generating message contract since message UpdateDailyRoutesJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateDailyRoutesJob", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateDailyRoutesJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateDailyRoutesJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateDailyRoutesJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateDailyRoutesJobResponse UpdateDailyRoutesJob(UpdateDailyRoutesJobRequest request);
        
        // CODEGEN: Generating message contract since message ShiftDaysJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ShiftDaysJob", ReplyAction="http://fenrario.com/apex/IRoutingService/ShiftDaysJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ShiftDaysJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ShiftDaysJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ShiftDaysJobResponse ShiftDaysJob(ShiftDaysJobRequest request);
        
        // CODEGEN: Generating message contract since message TransferRecurringOrdersToSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/TransferRecurringOrdersToSession", ReplyAction="http://fenrario.com/apex/IRoutingService/TransferRecurringOrdersToSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/TransferRecurringOrdersToSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/TransferRecurringOrdersToSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        TransferRecurringOrdersToSessionResponse TransferRecurringOrdersToSession(TransferRecurringOrdersToSessionRequest request);
        
        // CODEGEN: Generating message contract since message ManagePendingRouteOptimizationsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ManagePendingRouteOptimizations", ReplyAction="http://fenrario.com/apex/IRoutingService/ManagePendingRouteOptimizationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ManagePendingRouteOptimizationsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ManagePendingRouteOptimizationsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ManagePendingRouteOptimizationsResponse ManagePendingRouteOptimizations(ManagePendingRouteOptimizationsRequest request);
        
        // CODEGEN: Generating message contract since message UpdateStopWorkflowStopTypeIdentifierRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowStopTypeIdentifier", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowStopTypeIdentifierResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowStopTypeIdentifierTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowStopTypeIdentifierListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateStopWorkflowStopTypeIdentifierResponse UpdateStopWorkflowStopTypeIdentifier(UpdateStopWorkflowStopTypeIdentifierRequest request);
        
        // CODEGEN: Generating message contract since message UpdateStopWorkflowExtensionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowExtensions", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowExtensionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowExtensionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateStopWorkflowExtensionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateStopWorkflowExtensionsResponse UpdateStopWorkflowExtensions(UpdateStopWorkflowExtensionsRequest request);
        
        // CODEGEN: Generating message contract since message UpdateStopTimesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateStopTimes", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateStopTimesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateStopTimesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateStopTimesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateStopTimesResponse UpdateStopTimes(UpdateStopTimesRequest request);
        
        // CODEGEN: Generating message contract since message ReallocateStopsPlacementRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ReallocateStopsPlacement", ReplyAction="http://fenrario.com/apex/IRoutingService/ReallocateStopsPlacementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ReallocateStopsPlacementTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ReallocateStopsPlacementListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ReallocateStopsPlacementResponse ReallocateStopsPlacement(ReallocateStopsPlacementRequest request);
        
        // CODEGEN: Generating message contract since message SaveOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveOrdersResponse SaveOrders(SaveOrdersRequest request);
        
        // CODEGEN: Generating message contract since message SaveOrdersExRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveOrdersEx", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveOrdersExResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveOrdersExTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveOrdersExListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveOrdersExResponse SaveOrdersEx(SaveOrdersExRequest request);
        
        // CODEGEN: Generating message contract since message MoveUnassignedOrdersToSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrdersToSession", ReplyAction="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrdersToSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrdersToSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/MoveUnassignedOrdersToSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MoveUnassignedOrdersToSessionResponse MoveUnassignedOrdersToSession(MoveUnassignedOrdersToSessionRequest request);
        
        // CODEGEN: Generating message contract since message SaveSplitOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveSplitOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveSplitOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveSplitOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveSplitOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveSplitOrdersResponse SaveSplitOrders(SaveSplitOrdersRequest request);
        
        // CODEGEN: Generating message contract since message SaveOrdersAsJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SaveOrdersAsJob", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveOrdersAsJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveOrdersAsJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveOrdersAsJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveOrdersAsJobResponse SaveOrdersAsJob(SaveOrdersAsJobRequest request);
        
        // CODEGEN: Generating message contract since message PlaceOrdersOnRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/PlaceOrdersOnRoutes", ReplyAction="http://fenrario.com/apex/IRoutingService/PlaceOrdersOnRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/PlaceOrdersOnRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/PlaceOrdersOnRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        PlaceOrdersOnRoutesResponse PlaceOrdersOnRoutes(PlaceOrdersOnRoutesRequest request);
        
        // CODEGEN: Generating message contract since message CreateTerritoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateTerritory", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateTerritoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateTerritoryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateTerritoryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateTerritoryResponse CreateTerritory(CreateTerritoryRequest request);
        
        // CODEGEN: Generating message contract since message UpdateTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateTerritoriesResponse UpdateTerritories(UpdateTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message DeleteTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DeleteTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/DeleteTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DeleteTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DeleteTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteTerritoriesResponse DeleteTerritories(DeleteTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message StartDeleteTerritoriesJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/StartDeleteTerritoriesJob", ReplyAction="http://fenrario.com/apex/IRoutingService/StartDeleteTerritoriesJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/StartDeleteTerritoriesJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/StartDeleteTerritoriesJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        StartDeleteTerritoriesJobResponse StartDeleteTerritoriesJob(StartDeleteTerritoriesJobRequest request);
        
        // CODEGEN: Generating message contract since message OptimizeTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/OptimizeTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/OptimizeTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/OptimizeTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/OptimizeTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        OptimizeTerritoriesResponse OptimizeTerritories(OptimizeTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message AssignIdentifierForTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AssignIdentifierForTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/AssignIdentifierForTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AssignIdentifierForTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AssignIdentifierForTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssignIdentifierForTerritoriesResponse AssignIdentifierForTerritories(AssignIdentifierForTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message CreateCellsFromTerritoriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CreateCellsFromTerritories", ReplyAction="http://fenrario.com/apex/IRoutingService/CreateCellsFromTerritoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CreateCellsFromTerritoriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CreateCellsFromTerritoriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateCellsFromTerritoriesResponse CreateCellsFromTerritories(CreateCellsFromTerritoriesRequest request);
        
        // CODEGEN: Generating message contract since message SuggestRouteForUnassignedOrderGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestRouteForUnassignedOrderGroup", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestRouteForUnassignedOrderGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteForUnassignedOrderGroupTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteForUnassignedOrderGroupListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestRouteForUnassignedOrderGroupResponse SuggestRouteForUnassignedOrderGroup(SuggestRouteForUnassignedOrderGroupRequest request);
        
        // CODEGEN: Generating message contract since message SuggestRouteForServiceableStopRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SuggestRouteForServiceableStop", ReplyAction="http://fenrario.com/apex/IRoutingService/SuggestRouteForServiceableStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteForServiceableStopTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SuggestRouteForServiceableStopListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SuggestRouteForServiceableStopResponse SuggestRouteForServiceableStop(SuggestRouteForServiceableStopRequest request);
        
        // CODEGEN: Generating message contract since message SaveRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/Save", ReplyAction="http://fenrario.com/apex/IRoutingService/SaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SaveTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SaveListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveResponse Save(SaveRequest request);
        
        // CODEGEN: Generating message contract since message SetWorkerPasswordRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/SetWorkerPassword", ReplyAction="http://fenrario.com/apex/IRoutingService/SetWorkerPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PasswordPolicyViolation[]), Action="http://fenrario.com/apex/IRoutingService/SetWorkerPasswordListOf_PasswordPolicyViolationFault", Name="ArrayOfPasswordPolicyViolation", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/SetWorkerPasswordTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/SetWorkerPasswordListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SetWorkerPasswordResponse SetWorkerPassword(SetWorkerPasswordRequest request);
        
        // CODEGEN: Generating message contract since message ApplyCustomExtensionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/ApplyCustomExtensions", ReplyAction="http://fenrario.com/apex/IRoutingService/ApplyCustomExtensionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/ApplyCustomExtensionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/ApplyCustomExtensionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ApplyCustomExtensionsResponse ApplyCustomExtensions(ApplyCustomExtensionsRequest request);
        
        // CODEGEN: Generating message contract since message DismissJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/DismissJob", ReplyAction="http://fenrario.com/apex/IRoutingService/DismissJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/DismissJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/DismissJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DismissJobResponse DismissJob(DismissJobRequest request);
        
        // CODEGEN: Generating message contract since message CancelJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/CancelJob", ReplyAction="http://fenrario.com/apex/IRoutingService/CancelJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/CancelJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/CancelJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CancelJobResponse CancelJob(CancelJobRequest request);
        
        // CODEGEN: Generating message contract since message AcceptJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AcceptJob", ReplyAction="http://fenrario.com/apex/IRoutingService/AcceptJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AcceptJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AcceptJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AcceptJobResponse AcceptJob(AcceptJobRequest request);
        
        // CODEGEN: Generating message contract since message AutoCreateRoutingSessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSession", ReplyAction="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AutoCreateRoutingSessionResponse AutoCreateRoutingSession(AutoCreateRoutingSessionRequest request);
        
        // CODEGEN: Generating message contract since message AutoCreateRoutingSessionAdvancedRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionAdvanced", ReplyAction="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionAdvancedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionAdvancedTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/AutoCreateRoutingSessionAdvancedListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AutoCreateRoutingSessionAdvancedResponse AutoCreateRoutingSessionAdvanced(AutoCreateRoutingSessionAdvancedRequest request);
        
        // CODEGEN: Generating message contract since message UpdatePassTemplateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdatePassTemplate", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdatePassTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdatePassTemplateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdatePassTemplateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdatePassTemplateResponse UpdatePassTemplate(UpdatePassTemplateRequest request);
        
        // CODEGEN: Generating message contract since message UpdateActivePassRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateActivePass", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateActivePassResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateActivePassTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateActivePassListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateActivePassResponse UpdateActivePass(UpdateActivePassRequest request);
        
        // CODEGEN: Generating message contract since message UpdateActivePassesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/UpdateActivePasses", ReplyAction="http://fenrario.com/apex/IRoutingService/UpdateActivePassesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/UpdateActivePassesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/UpdateActivePassesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateActivePassesResponse UpdateActivePasses(UpdateActivePassesRequest request);
        
        // CODEGEN: Generating message contract since message RouteUnassignedOrdersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrders", ReplyAction="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrdersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrdersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IRoutingService/RouteUnassignedOrdersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RouteUnassignedOrdersResponse RouteUnassignedOrders(RouteUnassignedOrdersRequest request);
    }
}
