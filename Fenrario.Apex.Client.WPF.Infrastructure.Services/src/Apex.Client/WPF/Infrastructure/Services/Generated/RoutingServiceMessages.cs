namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    // The request and response messages of the IRoutingService operations, as the generated RoutingServiceClient builds and reads them.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeRouteNotesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcknowledgeRouteNotesResponse {
        
        public AcknowledgeRouteNotesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeRouteNotesForRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcknowledgeRouteNotesForRoutesResponse {
        
        public AcknowledgeRouteNotesForRoutesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignRouterResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssignRouterResponse {
        
        public AssignRouterResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignDispatcherResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssignDispatcherResponse {
        
        public AssignDispatcherResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AutoCompleteRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AutoCompleteRouteResponse {
        
        public AutoCompleteRouteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UncompleteRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UncompleteRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult UncompleteRouteResult;
        
        public UncompleteRouteResponse() {
        }
        
        public UncompleteRouteResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult UncompleteRouteResult) {
            this.UncompleteRouteResult = UncompleteRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetRoutesToPlanResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ResetRoutesToPlanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ResetRoutesToPlanResult;
        
        public ResetRoutesToPlanResponse() {
        }
        
        public ResetRoutesToPlanResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ResetRoutesToPlanResult) {
            this.ResetRoutesToPlanResult = ResetRoutesToPlanResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkRoutesForStagingResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MarkRoutesForStagingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] MarkRoutesForStagingResult;
        
        public MarkRoutesForStagingResponse() {
        }
        
        public MarkRoutesForStagingResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] MarkRoutesForStagingResult) {
            this.MarkRoutesForStagingResult = MarkRoutesForStagingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdjustActualsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AdjustActualsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult AdjustActualsResult;
        
        public AdjustActualsResponse() {
        }
        
        public AdjustActualsResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult AdjustActualsResult) {
            this.AdjustActualsResult = AdjustActualsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeCanceledStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcknowledgeCanceledStopsResponse {
        
        public AcknowledgeCanceledStopsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeUnknownStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcknowledgeUnknownStopsResponse {
        
        public AcknowledgeUnknownStopsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssociateStationaryResourceEventWithStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssociateStationaryResourceEventWithStopsResponse {
        
        public AssociateStationaryResourceEventWithStopsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddStopsUsingStationaryResourceEventResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AddStopsUsingStationaryResourceEventResponse {
        
        public AddStopsUsingStationaryResourceEventResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAssociatedStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAssociatedStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long[] RetrieveAssociatedStopsResult;
        
        public RetrieveAssociatedStopsResponse() {
        }
        
        public RetrieveAssociatedStopsResponse(long[] RetrieveAssociatedStopsResult) {
            this.RetrieveAssociatedStopsResult = RetrieveAssociatedStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkStopAsUnserviceableResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MarkStopAsUnserviceableResponse {
        
        public MarkStopAsUnserviceableResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnarriveStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UnarriveStopsResponse {
        
        public UnarriveStopsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferResourceEventSetResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TransferResourceEventSetResponse {
        
        public TransferResourceEventSetResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuspendRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuspendRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SuspendRouteResult;
        
        public SuspendRouteResponse() {
        }
        
        public SuspendRouteResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SuspendRouteResult) {
            this.SuspendRouteResult = SuspendRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnableAutonomousDispatchResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnableAutonomousDispatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] EnableAutonomousDispatchResult;
        
        public EnableAutonomousDispatchResponse() {
        }
        
        public EnableAutonomousDispatchResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] EnableAutonomousDispatchResult) {
            this.EnableAutonomousDispatchResult = EnableAutonomousDispatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableAutonomousDispatchResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DisableAutonomousDispatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DisableAutonomousDispatchResult;
        
        public DisableAutonomousDispatchResponse() {
        }
        
        public DisableAutonomousDispatchResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DisableAutonomousDispatchResult) {
            this.DisableAutonomousDispatchResult = DisableAutonomousDispatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ForceAutonomousResequenceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ForceAutonomousResequenceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool ForceAutonomousResequenceResult;
        
        public ForceAutonomousResequenceResponse() {
        }
        
        public ForceAutonomousResequenceResponse(bool ForceAutonomousResequenceResult) {
            this.ForceAutonomousResequenceResult = ForceAutonomousResequenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateOptimalRouteMetricsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CalculateOptimalRouteMetricsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CalculateOptimalRouteMetricsResult;
        
        public CalculateOptimalRouteMetricsResponse() {
        }
        
        public CalculateOptimalRouteMetricsResponse(long CalculateOptimalRouteMetricsResult) {
            this.CalculateOptimalRouteMetricsResult = CalculateOptimalRouteMetricsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveEnterprisePerspectiveResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveEnterprisePerspectiveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] RemoveEnterprisePerspectiveResult;
        
        public RemoveEnterprisePerspectiveResponse() {
        }
        
        public RemoveEnterprisePerspectiveResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] RemoveEnterprisePerspectiveResult) {
            this.RemoveEnterprisePerspectiveResult = RemoveEnterprisePerspectiveResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveClientSharedPreferenceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveClientSharedPreferenceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] RemoveClientSharedPreferenceResult;
        
        public RemoveClientSharedPreferenceResponse() {
        }
        
        public RemoveClientSharedPreferenceResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] RemoveClientSharedPreferenceResult) {
            this.RemoveClientSharedPreferenceResult = RemoveClientSharedPreferenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportPlanningSolutionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExportPlanningSolutionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ExportPlanningSolutionResult;
        
        public ExportPlanningSolutionResponse() {
        }
        
        public ExportPlanningSolutionResponse(long ExportPlanningSolutionResult) {
            this.ExportPlanningSolutionResult = ExportPlanningSolutionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRoutesByEntityKeysResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRoutesByEntityKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveRoutesByEntityKeysResult;
        
        public RetrieveRoutesByEntityKeysResponse() {
        }
        
        public RetrieveRoutesByEntityKeysResponse(Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveRoutesByEntityKeysResult) {
            this.RetrieveRoutesByEntityKeysResult = RetrieveRoutesByEntityKeysResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRecurringOrdersByEntityKeysResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRecurringOrdersByEntityKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrder[] RetrieveRecurringOrdersByEntityKeysResult;
        
        public RetrieveRecurringOrdersByEntityKeysResponse() {
        }
        
        public RetrieveRecurringOrdersByEntityKeysResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrder[] RetrieveRecurringOrdersByEntityKeysResult) {
            this.RetrieveRecurringOrdersByEntityKeysResult = RetrieveRecurringOrdersByEntityKeysResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuildSameDayMatricesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class BuildSameDayMatricesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long BuildSameDayMatricesResult;
        
        public BuildSameDayMatricesResponse() {
        }
        
        public BuildSameDayMatricesResponse(long BuildSameDayMatricesResult) {
            this.BuildSameDayMatricesResult = BuildSameDayMatricesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveServiceLocationWorkerSubscriptionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveServiceLocationWorkerSubscriptionsResponse {
        
        public SaveServiceLocationWorkerSubscriptionsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveCorrespondenceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveCorrespondenceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult SaveCorrespondenceResult;
        
        public SaveCorrespondenceResponse() {
        }
        
        public SaveCorrespondenceResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult SaveCorrespondenceResult) {
            this.SaveCorrespondenceResult = SaveCorrespondenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCorrespondenceForWorkerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateCorrespondenceForWorkerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateCorrespondenceForWorkerResult;
        
        public CreateCorrespondenceForWorkerResponse() {
        }
        
        public CreateCorrespondenceForWorkerResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateCorrespondenceForWorkerResult) {
            this.CreateCorrespondenceForWorkerResult = CreateCorrespondenceForWorkerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCorrespondenceStatusForWorkerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateCorrespondenceStatusForWorkerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateCorrespondenceStatusForWorkerResult;
        
        public UpdateCorrespondenceStatusForWorkerResponse() {
        }
        
        public UpdateCorrespondenceStatusForWorkerResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateCorrespondenceStatusForWorkerResult) {
            this.UpdateCorrespondenceStatusForWorkerResult = UpdateCorrespondenceStatusForWorkerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendOrganizationUpdateToRnaResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendOrganizationUpdateToRnaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool SendOrganizationUpdateToRnaResult;
        
        public SendOrganizationUpdateToRnaResponse() {
        }
        
        public SendOrganizationUpdateToRnaResponse(bool SendOrganizationUpdateToRnaResult) {
            this.SendOrganizationUpdateToRnaResult = SendOrganizationUpdateToRnaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendDriverUpdateToRnaResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendDriverUpdateToRnaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool SendDriverUpdateToRnaResult;
        
        public SendDriverUpdateToRnaResponse() {
        }
        
        public SendDriverUpdateToRnaResponse(bool SendDriverUpdateToRnaResult) {
            this.SendDriverUpdateToRnaResult = SendDriverUpdateToRnaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendVehicleUpdateToRnaResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendVehicleUpdateToRnaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool SendVehicleUpdateToRnaResult;
        
        public SendVehicleUpdateToRnaResponse() {
        }
        
        public SendVehicleUpdateToRnaResponse(bool SendVehicleUpdateToRnaResult) {
            this.SendVehicleUpdateToRnaResult = SendVehicleUpdateToRnaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueTestSmsMessageUsingProviderSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueTestSmsMessageUsingProviderSettingsResponse {
        
        public EnqueueTestSmsMessageUsingProviderSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CombineRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CombineRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult CombineRoutesResult;
        
        public CombineRoutesResponse() {
        }
        
        public CombineRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult CombineRoutesResult) {
            this.CombineRoutesResult = CombineRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SplitRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SplitRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SplitRouteResult;
        
        public SplitRouteResponse() {
        }
        
        public SplitRouteResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SplitRouteResult) {
            this.SplitRouteResult = SplitRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsResult;
        
        public MoveStopsResponse() {
        }
        
        public MoveStopsResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsResult) {
            this.MoveStopsResult = MoveStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopsByIdentitiesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopsByIdentitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsByIdentitiesResult;
        
        public MoveStopsByIdentitiesResponse() {
        }
        
        public MoveStopsByIdentitiesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsByIdentitiesResult) {
            this.MoveStopsByIdentitiesResult = MoveStopsByIdentitiesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopsToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopsToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsToBestPositionResult;
        
        public MoveStopsToBestPositionResponse() {
        }
        
        public MoveStopsToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsToBestPositionResult) {
            this.MoveStopsToBestPositionResult = MoveStopsToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveOrdersResult;
        
        public MoveOrdersResponse() {
        }
        
        public MoveOrdersResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveOrdersResult) {
            this.MoveOrdersResult = MoveOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveOrdersToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveOrdersToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveOrdersToBestPositionResult;
        
        public MoveOrdersToBestPositionResponse() {
        }
        
        public MoveOrdersToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveOrdersToBestPositionResult) {
            this.MoveOrdersToBestPositionResult = MoveOrdersToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveToRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveToRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToRouteResult;
        
        public MoveToRouteResponse() {
        }
        
        public MoveToRouteResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToRouteResult) {
            this.MoveToRouteResult = MoveToRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveToRouteAndTemporaryGeocodeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveToRouteAndTemporaryGeocodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToRouteAndTemporaryGeocodeResult;
        
        public MoveToRouteAndTemporaryGeocodeResponse() {
        }
        
        public MoveToRouteAndTemporaryGeocodeResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToRouteAndTemporaryGeocodeResult) {
            this.MoveToRouteAndTemporaryGeocodeResult = MoveToRouteAndTemporaryGeocodeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveToBestPositionOnRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveToBestPositionOnRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToBestPositionOnRouteResult;
        
        public MoveToBestPositionOnRouteResponse() {
        }
        
        public MoveToBestPositionOnRouteResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToBestPositionOnRouteResult) {
            this.MoveToBestPositionOnRouteResult = MoveToBestPositionOnRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OptimizeRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OptimizeRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.OptimizeResult OptimizeRoutesResult;
        
        public OptimizeRoutesResponse() {
        }
        
        public OptimizeRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.OptimizeResult OptimizeRoutesResult) {
            this.OptimizeRoutesResult = OptimizeRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SequenceRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SequenceRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SequenceRouteResult;
        
        public SequenceRouteResponse() {
        }
        
        public SequenceRouteResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SequenceRouteResult) {
            this.SequenceRouteResult = SequenceRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SequenceRangeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SequenceRangeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SequenceRangeResult;
        
        public SequenceRangeResponse() {
        }
        
        public SequenceRangeResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SequenceRangeResult) {
            this.SequenceRangeResult = SequenceRangeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestRouteSequenceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestRouteSequenceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationSuggestion SuggestRouteSequenceResult;
        
        public SuggestRouteSequenceResponse() {
        }
        
        public SuggestRouteSequenceResponse(Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationSuggestion SuggestRouteSequenceResult) {
            this.SuggestRouteSequenceResult = SuggestRouteSequenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnassignOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UnassignOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UnassignOrdersResult;
        
        public UnassignOrdersResponse() {
        }
        
        public UnassignOrdersResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UnassignOrdersResult) {
            this.UnassignOrdersResult = UnassignOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult RemoveStopsResult;
        
        public RemoveStopsResponse() {
        }
        
        public RemoveStopsResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult RemoveStopsResult) {
            this.RemoveStopsResult = RemoveStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeTaskCancellationStateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ChangeTaskCancellationStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult ChangeTaskCancellationStateResult;
        
        public ChangeTaskCancellationStateResponse() {
        }
        
        public ChangeTaskCancellationStateResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult ChangeTaskCancellationStateResult) {
            this.ChangeTaskCancellationStateResult = ChangeTaskCancellationStateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCancellationOrderStateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ChangeCancellationOrderStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult ChangeCancellationOrderStateResult;
        
        public ChangeCancellationOrderStateResponse() {
        }
        
        public ChangeCancellationOrderStateResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult ChangeCancellationOrderStateResult) {
            this.ChangeCancellationOrderStateResult = ChangeCancellationOrderStateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveUnassignedOrderGroupsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveUnassignedOrderGroupsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsResult;
        
        public MoveUnassignedOrderGroupsResponse() {
        }
        
        public MoveUnassignedOrderGroupsResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsResult) {
            this.MoveUnassignedOrderGroupsResult = MoveUnassignedOrderGroupsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveUnassignedOrderGroupsExResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveUnassignedOrderGroupsExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsExResult;
        
        public MoveUnassignedOrderGroupsExResponse() {
        }
        
        public MoveUnassignedOrderGroupsExResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsExResult) {
            this.MoveUnassignedOrderGroupsExResult = MoveUnassignedOrderGroupsExResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveUnassignedOrderGroupsToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveUnassignedOrderGroupsToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsToBestPositionResult;
        
        public MoveUnassignedOrderGroupsToBestPositionResponse() {
        }
        
        public MoveUnassignedOrderGroupsToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsToBestPositionResult) {
            this.MoveUnassignedOrderGroupsToBestPositionResult = MoveUnassignedOrderGroupsToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DeleteRoutesResult;
        
        public DeleteRoutesResponse() {
        }
        
        public DeleteRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DeleteRoutesResult) {
            this.DeleteRoutesResult = DeleteRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartDeleteRoutesJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class StartDeleteRoutesJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long StartDeleteRoutesJobResult;
        
        public StartDeleteRoutesJobResponse() {
        }
        
        public StartDeleteRoutesJobResponse(long StartDeleteRoutesJobResult) {
            this.StartDeleteRoutesJobResult = StartDeleteRoutesJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FlipRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class FlipRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] FlipRoutesResult;
        
        public FlipRoutesResponse() {
        }
        
        public FlipRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] FlipRoutesResult) {
            this.FlipRoutesResult = FlipRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult CreateRouteResult;
        
        public CreateRouteResponse() {
        }
        
        public CreateRouteResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult CreateRouteResult) {
            this.CreateRouteResult = CreateRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] UpdateRoutesResult;
        
        public UpdateRoutesResponse() {
        }
        
        public UpdateRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] UpdateRoutesResult) {
            this.UpdateRoutesResult = UpdateRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertNonServiceableStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertNonServiceableStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertNonServiceableStopResult;
        
        public InsertNonServiceableStopResponse() {
        }
        
        public InsertNonServiceableStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertNonServiceableStopResult) {
            this.InsertNonServiceableStopResult = InsertNonServiceableStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNonServiceableStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateNonServiceableStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateNonServiceableStopResult;
        
        public UpdateNonServiceableStopResponse() {
        }
        
        public UpdateNonServiceableStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateNonServiceableStopResult) {
            this.UpdateNonServiceableStopResult = UpdateNonServiceableStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertLayoverStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertLayoverStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertLayoverStopResult;
        
        public InsertLayoverStopResponse() {
        }
        
        public InsertLayoverStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertLayoverStopResult) {
            this.InsertLayoverStopResult = InsertLayoverStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLayoverStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateLayoverStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateLayoverStopResult;
        
        public UpdateLayoverStopResponse() {
        }
        
        public UpdateLayoverStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateLayoverStopResult) {
            this.UpdateLayoverStopResult = UpdateLayoverStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestLayoversResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestLayoversResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult SuggestLayoversResult;
        
        public SuggestLayoversResponse() {
        }
        
        public SuggestLayoversResponse(Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult SuggestLayoversResult) {
            this.SuggestLayoversResult = SuggestLayoversResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertMidRouteDepotStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertMidRouteDepotStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertMidRouteDepotStopResult;
        
        public InsertMidRouteDepotStopResponse() {
        }
        
        public InsertMidRouteDepotStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertMidRouteDepotStopResult) {
            this.InsertMidRouteDepotStopResult = InsertMidRouteDepotStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertMaintenanceStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertMaintenanceStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertMaintenanceStopResult;
        
        public InsertMaintenanceStopResponse() {
        }
        
        public InsertMaintenanceStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertMaintenanceStopResult) {
            this.InsertMaintenanceStopResult = InsertMaintenanceStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMaintenanceStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateMaintenanceStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateMaintenanceStopResult;
        
        public UpdateMaintenanceStopResponse() {
        }
        
        public UpdateMaintenanceStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateMaintenanceStopResult) {
            this.UpdateMaintenanceStopResult = UpdateMaintenanceStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMidRouteDepotStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateMidRouteDepotStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateMidRouteDepotStopResult;
        
        public UpdateMidRouteDepotStopResponse() {
        }
        
        public UpdateMidRouteDepotStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateMidRouteDepotStopResult) {
            this.UpdateMidRouteDepotStopResult = UpdateMidRouteDepotStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertRouteDelayResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertRouteDelayResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertRouteDelayResult;
        
        public InsertRouteDelayResponse() {
        }
        
        public InsertRouteDelayResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertRouteDelayResult) {
            this.InsertRouteDelayResult = InsertRouteDelayResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteDelayResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRouteDelayResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateRouteDelayResult;
        
        public UpdateRouteDelayResponse() {
        }
        
        public UpdateRouteDelayResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateRouteDelayResult) {
            this.UpdateRouteDelayResult = UpdateRouteDelayResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdjustServiceTimesForRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AdjustServiceTimesForRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] AdjustServiceTimesForRoutesResult;
        
        public AdjustServiceTimesForRoutesResponse() {
        }
        
        public AdjustServiceTimesForRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] AdjustServiceTimesForRoutesResult) {
            this.AdjustServiceTimesForRoutesResult = AdjustServiceTimesForRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdjustServiceTimesForStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AdjustServiceTimesForStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult AdjustServiceTimesForStopsResult;
        
        public AdjustServiceTimesForStopsResponse() {
        }
        
        public AdjustServiceTimesForStopsResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult AdjustServiceTimesForStopsResult) {
            this.AdjustServiceTimesForStopsResult = AdjustServiceTimesForStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCellsFromRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateCellsFromRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult CreateCellsFromRoutesResult;
        
        public CreateCellsFromRoutesResponse() {
        }
        
        public CreateCellsFromRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult CreateCellsFromRoutesResult) {
            this.CreateCellsFromRoutesResult = CreateCellsFromRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCellsFromRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateCellsFromRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateCellsFromRoutesResult UpdateCellsFromRoutesResult;
        
        public UpdateCellsFromRoutesResponse() {
        }
        
        public UpdateCellsFromRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateCellsFromRoutesResult UpdateCellsFromRoutesResult) {
            this.UpdateCellsFromRoutesResult = UpdateCellsFromRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OverrideCoordinateForStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult OverrideCoordinateForStopResult;
        
        public OverrideCoordinateForStopResponse() {
        }
        
        public OverrideCoordinateForStopResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult OverrideCoordinateForStopResult) {
            this.OverrideCoordinateForStopResult = OverrideCoordinateForStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignIdentifierForRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssignIdentifierForRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] AssignIdentifierForRoutesResult;
        
        public AssignIdentifierForRoutesResponse() {
        }
        
        public AssignIdentifierForRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] AssignIdentifierForRoutesResult) {
            this.AssignIdentifierForRoutesResult = AssignIdentifierForRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeRoutePhaseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ChangeRoutePhaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ChangeRoutePhaseResult;
        
        public ChangeRoutePhaseResponse() {
        }
        
        public ChangeRoutePhaseResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ChangeRoutePhaseResult) {
            this.ChangeRoutePhaseResult = ChangeRoutePhaseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeRouteStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ChangeRouteStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ChangeRouteStatusResult;
        
        public ChangeRouteStatusResponse() {
        }
        
        public ChangeRouteStatusResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ChangeRouteStatusResult) {
            this.ChangeRouteStatusResult = ChangeRouteStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CalculateRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CalculateRouteResult[] CalculateRoutesResult;
        
        public CalculateRoutesResponse() {
        }
        
        public CalculateRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.CalculateRouteResult[] CalculateRoutesResult) {
            this.CalculateRoutesResult = CalculateRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecalculateRoutesJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RecalculateRoutesJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long RecalculateRoutesJobResult;
        
        public RecalculateRoutesJobResponse() {
        }
        
        public RecalculateRoutesJobResponse(long RecalculateRoutesJobResult) {
            this.RecalculateRoutesJobResult = RecalculateRoutesJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ComputeTollCostsJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ComputeTollCostsJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ComputeTollCostsJobResult;
        
        public ComputeTollCostsJobResponse() {
        }
        
        public ComputeTollCostsJobResponse(long ComputeTollCostsJobResult) {
            this.ComputeTollCostsJobResult = ComputeTollCostsJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeResourceExceptionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcknowledgeResourceExceptionsResponse {
        
        public AcknowledgeResourceExceptionsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeResourceExceptionsForRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcknowledgeResourceExceptionsForRoutesResponse {
        
        public AcknowledgeResourceExceptionsForRoutesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRouteTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateRouteTemplatesResult;
        
        public UpdateRouteTemplatesResponse() {
        }
        
        public UpdateRouteTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateRouteTemplatesResult) {
            this.UpdateRouteTemplatesResult = UpdateRouteTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRouteTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult UpdateRouteTemplateResult;
        
        public UpdateRouteTemplateResponse() {
        }
        
        public UpdateRouteTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult UpdateRouteTemplateResult) {
            this.UpdateRouteTemplateResult = UpdateRouteTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRouteTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteRouteTemplatesResponse {
        
        public DeleteRouteTemplatesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CombineRouteTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CombineRouteTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate CombineRouteTemplatesResult;
        
        public CombineRouteTemplatesResponse() {
        }
        
        public CombineRouteTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate CombineRouteTemplatesResult) {
            this.CombineRouteTemplatesResult = CombineRouteTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FlipRouteTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class FlipRouteTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate FlipRouteTemplateResult;
        
        public FlipRouteTemplateResponse() {
        }
        
        public FlipRouteTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate FlipRouteTemplateResult) {
            this.FlipRouteTemplateResult = FlipRouteTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BalanceRouteTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class BalanceRouteTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate[] BalanceRouteTemplatesResult;
        
        public BalanceRouteTemplatesResponse() {
        }
        
        public BalanceRouteTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate[] BalanceRouteTemplatesResult) {
            this.BalanceRouteTemplatesResult = BalanceRouteTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SequenceRouteTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SequenceRouteTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate SequenceRouteTemplateResult;
        
        public SequenceRouteTemplateResponse() {
        }
        
        public SequenceRouteTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate SequenceRouteTemplateResult) {
            this.SequenceRouteTemplateResult = SequenceRouteTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SequenceRouteTemplateRangeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SequenceRouteTemplateRangeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate SequenceRouteTemplateRangeResult;
        
        public SequenceRouteTemplateRangeResponse() {
        }
        
        public SequenceRouteTemplateRangeResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate SequenceRouteTemplateRangeResult) {
            this.SequenceRouteTemplateRangeResult = SequenceRouteTemplateRangeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertStopTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertStopTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertStopTemplatesResult;
        
        public InsertStopTemplatesResponse() {
        }
        
        public InsertStopTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertStopTemplatesResult) {
            this.InsertStopTemplatesResult = InsertStopTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertStopTemplatesAtBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertStopTemplatesAtBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertStopTemplatesAtBestPositionResult;
        
        public InsertStopTemplatesAtBestPositionResponse() {
        }
        
        public InsertStopTemplatesAtBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertStopTemplatesAtBestPositionResult) {
            this.InsertStopTemplatesAtBestPositionResult = InsertStopTemplatesAtBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteStopTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteStopTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate DeleteStopTemplatesResult;
        
        public DeleteStopTemplatesResponse() {
        }
        
        public DeleteStopTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate DeleteStopTemplatesResult) {
            this.DeleteStopTemplatesResult = DeleteStopTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesResult;
        
        public MoveStopTemplatesResponse() {
        }
        
        public MoveStopTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesResult) {
            this.MoveStopTemplatesResult = MoveStopTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesAndLocationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesAndLocationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesAndLocationsResult;
        
        public MoveStopTemplatesAndLocationsResponse() {
        }
        
        public MoveStopTemplatesAndLocationsResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesAndLocationsResult) {
            this.MoveStopTemplatesAndLocationsResult = MoveStopTemplatesAndLocationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesToBestPositionResult;
        
        public MoveStopTemplatesToBestPositionResponse() {
        }
        
        public MoveStopTemplatesToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesToBestPositionResult) {
            this.MoveStopTemplatesToBestPositionResult = MoveStopTemplatesToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesAndLocationsToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesAndLocationsToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesAndLocationsToBestPositionResult;
        
        public MoveStopTemplatesAndLocationsToBestPositionResponse() {
        }
        
        public MoveStopTemplatesAndLocationsToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesAndLocationsToBestPositionResult) {
            this.MoveStopTemplatesAndLocationsToBestPositionResult = MoveStopTemplatesAndLocationsToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertMidRouteDepotStopTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertMidRouteDepotStopTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertMidRouteDepotStopTemplateResult;
        
        public InsertMidRouteDepotStopTemplateResponse() {
        }
        
        public InsertMidRouteDepotStopTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertMidRouteDepotStopTemplateResult) {
            this.InsertMidRouteDepotStopTemplateResult = InsertMidRouteDepotStopTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMidRouteDepotStopTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateMidRouteDepotStopTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate UpdateMidRouteDepotStopTemplateResult;
        
        public UpdateMidRouteDepotStopTemplateResponse() {
        }
        
        public UpdateMidRouteDepotStopTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate UpdateMidRouteDepotStopTemplateResult) {
            this.UpdateMidRouteDepotStopTemplateResult = UpdateMidRouteDepotStopTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertLayoverStopTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InsertLayoverStopTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertLayoverStopTemplateResult;
        
        public InsertLayoverStopTemplateResponse() {
        }
        
        public InsertLayoverStopTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertLayoverStopTemplateResult) {
            this.InsertLayoverStopTemplateResult = InsertLayoverStopTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLayoverStopTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateLayoverStopTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate UpdateLayoverStopTemplateResult;
        
        public UpdateLayoverStopTemplateResponse() {
        }
        
        public UpdateLayoverStopTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate UpdateLayoverStopTemplateResult) {
            this.UpdateLayoverStopTemplateResult = UpdateLayoverStopTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestTemplateLayoversResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestTemplateLayoversResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult SuggestTemplateLayoversResult;
        
        public SuggestTemplateLayoversResponse() {
        }
        
        public SuggestTemplateLayoversResponse(Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult SuggestTemplateLayoversResult) {
            this.SuggestTemplateLayoversResult = SuggestTemplateLayoversResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestRouteTemplateForServiceLocationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestRouteTemplateForServiceLocationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteTemplateResult SuggestRouteTemplateForServiceLocationResult;
        
        public SuggestRouteTemplateForServiceLocationResponse() {
        }
        
        public SuggestRouteTemplateForServiceLocationResponse(Fenrario.Apex.Client.Common.Core.Models.SuggestRouteTemplateResult SuggestRouteTemplateForServiceLocationResult) {
            this.SuggestRouteTemplateForServiceLocationResult = SuggestRouteTemplateForServiceLocationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveRouteTemplateFromRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveRouteTemplateFromRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteResult[] SaveRouteTemplateFromRouteResult;
        
        public SaveRouteTemplateFromRouteResponse() {
        }
        
        public SaveRouteTemplateFromRouteResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteResult[] SaveRouteTemplateFromRouteResult) {
            this.SaveRouteTemplateFromRouteResult = SaveRouteTemplateFromRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SendOrdersResults SendOrdersResult;
        
        public SendOrdersResponse() {
        }
        
        public SendOrdersResponse(Fenrario.Apex.Client.Common.Core.Models.SendOrdersResults SendOrdersResult) {
            this.SendOrdersResult = SendOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendOrdersJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendOrdersJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SendOrdersJobResult;
        
        public SendOrdersJobResponse() {
        }
        
        public SendOrdersJobResponse(long SendOrdersJobResult) {
            this.SendOrdersJobResult = SendOrdersJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateStrategicRoutingSessionCacheResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateStrategicRoutingSessionCacheResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpdateStrategicRoutingSessionCacheResult;
        
        public UpdateStrategicRoutingSessionCacheResponse() {
        }
        
        public UpdateStrategicRoutingSessionCacheResponse(long UpdateStrategicRoutingSessionCacheResult) {
            this.UpdateStrategicRoutingSessionCacheResult = UpdateStrategicRoutingSessionCacheResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDailyRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteDailyRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long DeleteDailyRoutingSessionResult;
        
        public DeleteDailyRoutingSessionResponse() {
        }
        
        public DeleteDailyRoutingSessionResponse(long DeleteDailyRoutingSessionResult) {
            this.DeleteDailyRoutingSessionResult = DeleteDailyRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanDeleteDailyRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CanDeleteDailyRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DeleteDailyRoutingSessionResult CanDeleteDailyRoutingSessionResult;
        
        public CanDeleteDailyRoutingSessionResponse() {
        }
        
        public CanDeleteDailyRoutingSessionResponse(Fenrario.Apex.Client.Common.Core.Models.DeleteDailyRoutingSessionResult CanDeleteDailyRoutingSessionResult) {
            this.CanDeleteDailyRoutingSessionResult = CanDeleteDailyRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ImportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ImportResult;
        
        public ImportResponse() {
        }
        
        public ImportResponse(long ImportResult) {
            this.ImportResult = ImportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportCustomFormsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExportCustomFormsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ExportCustomFormsResult ExportCustomFormsResult;
        
        public ExportCustomFormsResponse() {
        }
        
        public ExportCustomFormsResponse(Fenrario.Apex.Client.Common.Core.Models.ExportCustomFormsResult ExportCustomFormsResult) {
            this.ExportCustomFormsResult = ExportCustomFormsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockOrdersForStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class LockOrdersForStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults LockOrdersForStopsResult;
        
        public LockOrdersForStopsResponse() {
        }
        
        public LockOrdersForStopsResponse(Fenrario.Apex.Client.Common.Core.Models.LockOrderResults LockOrdersForStopsResult) {
            this.LockOrdersForStopsResult = LockOrdersForStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockOrdersForRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class LockOrdersForRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults LockOrdersForRoutesResult;
        
        public LockOrdersForRoutesResponse() {
        }
        
        public LockOrdersForRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.LockOrderResults LockOrdersForRoutesResult) {
            this.LockOrdersForRoutesResult = LockOrdersForRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnlockOrdersForStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UnlockOrdersForStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults UnlockOrdersForStopsResult;
        
        public UnlockOrdersForStopsResponse() {
        }
        
        public UnlockOrdersForStopsResponse(Fenrario.Apex.Client.Common.Core.Models.LockOrderResults UnlockOrdersForStopsResult) {
            this.UnlockOrdersForStopsResult = UnlockOrdersForStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnlockOrdersForRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UnlockOrdersForRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults UnlockOrdersForRoutesResult;
        
        public UnlockOrdersForRoutesResponse() {
        }
        
        public UnlockOrdersForRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.LockOrderResults UnlockOrdersForRoutesResult) {
            this.UnlockOrdersForRoutesResult = UnlockOrdersForRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoadRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class LoadRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route LoadRouteResult;
        
        public LoadRouteResponse() {
        }
        
        public LoadRouteResponse(Fenrario.Apex.Client.Common.Core.Models.Route LoadRouteResult) {
            this.LoadRouteResult = LoadRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRoutesForDeviceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRoutesForDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveRoutesForDeviceResult;
        
        public RetrieveRoutesForDeviceResponse() {
        }
        
        public RetrieveRoutesForDeviceResponse(Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveRoutesForDeviceResult) {
            this.RetrieveRoutesForDeviceResult = RetrieveRoutesForDeviceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreviewRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PreviewRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route PreviewRouteResult;
        
        public PreviewRouteResponse() {
        }
        
        public PreviewRouteResponse(Fenrario.Apex.Client.Common.Core.Models.Route PreviewRouteResult) {
            this.PreviewRouteResult = PreviewRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessMobileDeviceActionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ProcessMobileDeviceActionsResponse {
        
        public ProcessMobileDeviceActionsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessMobileDeviceActionsWithResultsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ProcessMobileDeviceActionsWithResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ProcessMobileDeviceActionsResultDto ProcessMobileDeviceActionsWithResultsResult;
        
        public ProcessMobileDeviceActionsWithResultsResponse() {
        }
        
        public ProcessMobileDeviceActionsWithResultsResponse(Fenrario.Apex.Client.Common.Core.Models.ProcessMobileDeviceActionsResultDto ProcessMobileDeviceActionsWithResultsResult) {
            this.ProcessMobileDeviceActionsWithResultsResult = ProcessMobileDeviceActionsWithResultsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendTextMessageToDriverResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendTextMessageToDriverResponse {
        
        public SendTextMessageToDriverResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendTextMessageToDriversResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendTextMessageToDriversResponse {
        
        public SendTextMessageToDriversResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendInstallUriToDevicesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendInstallUriToDevicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SendSmsResult[] SendInstallUriToDevicesResult;
        
        public SendInstallUriToDevicesResponse() {
        }
        
        public SendInstallUriToDevicesResponse(Fenrario.Apex.Client.Common.Core.Models.SendSmsResult[] SendInstallUriToDevicesResult) {
            this.SendInstallUriToDevicesResult = SendInstallUriToDevicesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendTelematicsDeviceConfigurationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendTelematicsDeviceConfigurationResponse {
        
        public SendTelematicsDeviceConfigurationResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpgradeFenrarioTelematicsDeviceConfigurationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpgradeFenrarioTelematicsDeviceConfigurationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpgradeFenrarioTelematicsDeviceConfigurationResult;
        
        public UpgradeFenrarioTelematicsDeviceConfigurationResponse() {
        }
        
        public UpgradeFenrarioTelematicsDeviceConfigurationResponse(long UpgradeFenrarioTelematicsDeviceConfigurationResult) {
            this.UpgradeFenrarioTelematicsDeviceConfigurationResult = UpgradeFenrarioTelematicsDeviceConfigurationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTelematicsDeviceNotificationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateTelematicsDeviceNotificationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateTelematicsDeviceNotificationsResult;
        
        public CreateTelematicsDeviceNotificationsResponse() {
        }
        
        public CreateTelematicsDeviceNotificationsResponse(long CreateTelematicsDeviceNotificationsResult) {
            this.CreateTelematicsDeviceNotificationsResult = CreateTelematicsDeviceNotificationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RebootFenrarioTelematicsDevicesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RebootFenrarioTelematicsDevicesResponse {
        
        public RebootFenrarioTelematicsDevicesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IgnoreRouteErrorsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class IgnoreRouteErrorsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] IgnoreRouteErrorsResult;
        
        public IgnoreRouteErrorsResponse() {
        }
        
        public IgnoreRouteErrorsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] IgnoreRouteErrorsResult) {
            this.IgnoreRouteErrorsResult = IgnoreRouteErrorsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearActiveTroubleCodesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ClearActiveTroubleCodesResponse {
        
        public ClearActiveTroubleCodesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefreshBelbemexNavigationDeviceActivationCodeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RefreshBelbemexNavigationDeviceActivationCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.NavClientActivationCodeRefreshStatus RefreshBelbemexNavigationDeviceActivationCodeResult;
        
        public RefreshBelbemexNavigationDeviceActivationCodeResponse() {
        }
        
        public RefreshBelbemexNavigationDeviceActivationCodeResponse(Fenrario.Apex.Client.Common.Core.Models.NavClientActivationCodeRefreshStatus RefreshBelbemexNavigationDeviceActivationCodeResult) {
            this.RefreshBelbemexNavigationDeviceActivationCodeResult = RefreshBelbemexNavigationDeviceActivationCodeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNavigationDeviceStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveNavigationDeviceStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.NavDeviceStatusDto[] RetrieveNavigationDeviceStatusResult;
        
        public RetrieveNavigationDeviceStatusResponse() {
        }
        
        public RetrieveNavigationDeviceStatusResponse(Fenrario.Apex.Client.Common.Core.Models.NavDeviceStatusDto[] RetrieveNavigationDeviceStatusResult) {
            this.RetrieveNavigationDeviceStatusResult = RetrieveNavigationDeviceStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVisibleRoutesForWorkerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveVisibleRoutesForWorkerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveVisibleRoutesForWorkerResult;
        
        public RetrieveVisibleRoutesForWorkerResponse() {
        }
        
        public RetrieveVisibleRoutesForWorkerResponse(Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveVisibleRoutesForWorkerResult) {
            this.RetrieveVisibleRoutesForWorkerResult = RetrieveVisibleRoutesForWorkerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteUnassignedOrderGroupsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteUnassignedOrderGroupsResponse {
        
        public DeleteUnassignedOrderGroupsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartDeleteUnassignedOrderGroupsJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class StartDeleteUnassignedOrderGroupsJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long StartDeleteUnassignedOrderGroupsJobResult;
        
        public StartDeleteUnassignedOrderGroupsJobResponse() {
        }
        
        public StartDeleteUnassignedOrderGroupsJobResponse(long StartDeleteUnassignedOrderGroupsJobResult) {
            this.StartDeleteUnassignedOrderGroupsJobResult = StartDeleteUnassignedOrderGroupsJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForUnassignedOrderGroupResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OverrideCoordinateForUnassignedOrderGroupResponse {
        
        public OverrideCoordinateForUnassignedOrderGroupResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForOrderResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OverrideCoordinateForOrderResponse {
        
        public OverrideCoordinateForOrderResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRouteTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateRouteTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateRouteTemplateResult;
        
        public CreateRouteTemplateResponse() {
        }
        
        public CreateRouteTemplateResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateRouteTemplateResult) {
            this.CreateRouteTemplateResult = CreateRouteTemplateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRouteTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateRouteTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] CreateRouteTemplatesResult;
        
        public CreateRouteTemplatesResponse() {
        }
        
        public CreateRouteTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] CreateRouteTemplatesResult) {
            this.CreateRouteTemplatesResult = CreateRouteTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignRequiredOriginToClosestDepotResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssignRequiredOriginToClosestDepotResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long AssignRequiredOriginToClosestDepotResult;
        
        public AssignRequiredOriginToClosestDepotResponse() {
        }
        
        public AssignRequiredOriginToClosestDepotResponse(long AssignRequiredOriginToClosestDepotResult) {
            this.AssignRequiredOriginToClosestDepotResult = AssignRequiredOriginToClosestDepotResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveRouteBasedDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveRouteBasedDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long RemoveRouteBasedDataResult;
        
        public RemoveRouteBasedDataResponse() {
        }
        
        public RemoveRouteBasedDataResponse(long RemoveRouteBasedDataResult) {
            this.RemoveRouteBasedDataResult = RemoveRouteBasedDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveStagedRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveStagedRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveStagedRoutesResult;
        
        public SaveStagedRoutesResponse() {
        }
        
        public SaveStagedRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveStagedRoutesResult) {
            this.SaveStagedRoutesResult = SaveStagedRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveRegionAsOperationsUnitResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveRegionAsOperationsUnitResponse {
        
        public SaveRegionAsOperationsUnitResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDepotAsOperationsUnitResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveDepotAsOperationsUnitResponse {
        
        public SaveDepotAsOperationsUnitResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOperationsHierarchyResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveOperationsHierarchyResponse {
        
        public SaveOperationsHierarchyResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOperationsUnitLevelResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveOperationsUnitLevelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitLevel SaveOperationsUnitLevelResult;
        
        public SaveOperationsUnitLevelResponse() {
        }
        
        public SaveOperationsUnitLevelResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitLevel SaveOperationsUnitLevelResult) {
            this.SaveOperationsUnitLevelResult = SaveOperationsUnitLevelResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOperationsUnitDimensionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveOperationsUnitDimensionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitDimension SaveOperationsUnitDimensionResult;
        
        public SaveOperationsUnitDimensionResponse() {
        }
        
        public SaveOperationsUnitDimensionResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitDimension SaveOperationsUnitDimensionResult) {
            this.SaveOperationsUnitDimensionResult = SaveOperationsUnitDimensionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActiveAlertUnsubscribeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ActiveAlertUnsubscribeResponse {
        
        public ActiveAlertUnsubscribeResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueTestSmsMessageResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueTestSmsMessageResponse {
        
        public EnqueueTestSmsMessageResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueTestSmsMessageForRegionSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueTestSmsMessageForRegionSettingsResponse {
        
        public EnqueueTestSmsMessageForRegionSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueTestWhatsAppMessageForRegionSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueTestWhatsAppMessageForRegionSettingsResponse {
        
        public EnqueueTestWhatsAppMessageForRegionSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueActiveAlertAuthenticationUrlMessageResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueActiveAlertAuthenticationUrlMessageResponse {
        
        public EnqueueActiveAlertAuthenticationUrlMessageResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse {
        
        public EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaptureStopSignatureResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CaptureStopSignatureResponse {
        
        public CaptureStopSignatureResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RateDeliveryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RateDeliveryResponse {
        
        public RateDeliveryResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActiveAlertVerifyContactInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ActiveAlertVerifyContactInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool ActiveAlertVerifyContactInfoResult;
        
        public ActiveAlertVerifyContactInfoResponse() {
        }
        
        public ActiveAlertVerifyContactInfoResponse(bool ActiveAlertVerifyContactInfoResult) {
            this.ActiveAlertVerifyContactInfoResult = ActiveAlertVerifyContactInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertWebappDeliveryDetailsUrlResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveActiveAlertWebappDeliveryDetailsUrlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string RetrieveActiveAlertWebappDeliveryDetailsUrlResult;
        
        public RetrieveActiveAlertWebappDeliveryDetailsUrlResponse() {
        }
        
        public RetrieveActiveAlertWebappDeliveryDetailsUrlResponse(string RetrieveActiveAlertWebappDeliveryDetailsUrlResult) {
            this.RetrieveActiveAlertWebappDeliveryDetailsUrlResult = RetrieveActiveAlertWebappDeliveryDetailsUrlResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendVerificationCodeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendVerificationCodeResponse {
        
        public SendVerificationCodeResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateVerificationCodeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ValidateVerificationCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool ValidateVerificationCodeResult;
        
        public ValidateVerificationCodeResponse() {
        }
        
        public ValidateVerificationCodeResponse(bool ValidateVerificationCodeResult) {
            this.ValidateVerificationCodeResult = ValidateVerificationCodeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendVerificationMessageResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendVerificationMessageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipient SendVerificationMessageResult;
        
        public SendVerificationMessageResponse() {
        }
        
        public SendVerificationMessageResponse(Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipient SendVerificationMessageResult) {
            this.SendVerificationMessageResult = SendVerificationMessageResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCachedUserStrategicRoutingSession", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCachedUserStrategicRoutingSessionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveCachedUserStrategicRoutingSessionRequest() {
        }
        
        public RetrieveCachedUserStrategicRoutingSessionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCachedUserStrategicRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCachedUserStrategicRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession RetrieveCachedUserStrategicRoutingSessionResult;
        
        public RetrieveCachedUserStrategicRoutingSessionResponse() {
        }
        
        public RetrieveCachedUserStrategicRoutingSessionResponse(Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession RetrieveCachedUserStrategicRoutingSessionResult) {
            this.RetrieveCachedUserStrategicRoutingSessionResult = RetrieveCachedUserStrategicRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OpenStrategicRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OpenStrategicRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession OpenStrategicRoutingSessionResult;
        
        public OpenStrategicRoutingSessionResponse() {
        }
        
        public OpenStrategicRoutingSessionResponse(Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession OpenStrategicRoutingSessionResult) {
            this.OpenStrategicRoutingSessionResult = OpenStrategicRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloseStrategicRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CloseStrategicRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession CloseStrategicRoutingSessionResult;
        
        public CloseStrategicRoutingSessionResponse() {
        }
        
        public CloseStrategicRoutingSessionResponse(Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession CloseStrategicRoutingSessionResult) {
            this.CloseStrategicRoutingSessionResult = CloseStrategicRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteStrategicRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteStrategicRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long DeleteStrategicRoutingSessionResult;
        
        public DeleteStrategicRoutingSessionResponse() {
        }
        
        public DeleteStrategicRoutingSessionResponse(long DeleteStrategicRoutingSessionResult) {
            this.DeleteStrategicRoutingSessionResult = DeleteStrategicRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSessionAsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveSessionAsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SaveSessionAsResult;
        
        public SaveSessionAsResponse() {
        }
        
        public SaveSessionAsResponse(long SaveSessionAsResult) {
            this.SaveSessionAsResult = SaveSessionAsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrepareForNextDayResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PrepareForNextDayResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long PrepareForNextDayResult;
        
        public PrepareForNextDayResponse() {
        }
        
        public PrepareForNextDayResponse(long PrepareForNextDayResult) {
            this.PrepareForNextDayResult = PrepareForNextDayResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrAddModelingSessionForOperationalSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetOrAddModelingSessionForOperationalSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutingSession GetOrAddModelingSessionForOperationalSessionResult;
        
        public GetOrAddModelingSessionForOperationalSessionResponse() {
        }
        
        public GetOrAddModelingSessionForOperationalSessionResponse(Fenrario.Apex.Client.Common.Core.Models.RoutingSession GetOrAddModelingSessionForOperationalSessionResult) {
            this.GetOrAddModelingSessionForOperationalSessionResult = GetOrAddModelingSessionForOperationalSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CopyRouteToSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CopyRouteToSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route CopyRouteToSessionResult;
        
        public CopyRouteToSessionResponse() {
        }
        
        public CopyRouteToSessionResponse(Fenrario.Apex.Client.Common.Core.Models.Route CopyRouteToSessionResult) {
            this.CopyRouteToSessionResult = CopyRouteToSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReleaseStrategicSessionLockResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ReleaseStrategicSessionLockResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession ReleaseStrategicSessionLockResult;
        
        public ReleaseStrategicSessionLockResponse() {
        }
        
        public ReleaseStrategicSessionLockResponse(Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession ReleaseStrategicSessionLockResult) {
            this.ReleaseStrategicSessionLockResult = ReleaseStrategicSessionLockResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveFromPlanningSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveFromPlanningSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveFromPlanningSessionResult;
        
        public RetrieveFromPlanningSessionResponse() {
        }
        
        public RetrieveFromPlanningSessionResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveFromPlanningSessionResult) {
            this.RetrieveFromPlanningSessionResult = RetrieveFromPlanningSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitializeStrategicRoutingSessionCacheResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InitializeStrategicRoutingSessionCacheResponse {
        
        public InitializeStrategicRoutingSessionCacheResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RouteUnassignedOrderGroupsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RouteUnassignedOrderGroupsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long RouteUnassignedOrderGroupsResult;
        
        public RouteUnassignedOrderGroupsResponse() {
        }
        
        public RouteUnassignedOrderGroupsResponse(long RouteUnassignedOrderGroupsResult) {
            this.RouteUnassignedOrderGroupsResult = RouteUnassignedOrderGroupsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAndRouteUnassignedOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class FindAndRouteUnassignedOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long FindAndRouteUnassignedOrdersResult;
        
        public FindAndRouteUnassignedOrdersResponse() {
        }
        
        public FindAndRouteUnassignedOrdersResponse(long FindAndRouteUnassignedOrdersResult) {
            this.FindAndRouteUnassignedOrdersResult = FindAndRouteUnassignedOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateRouteTravelPathResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateRouteTravelPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateRouteTravelPathResult;
        
        public GenerateRouteTravelPathResponse() {
        }
        
        public GenerateRouteTravelPathResponse(Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateRouteTravelPathResult) {
            this.GenerateRouteTravelPathResult = GenerateRouteTravelPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateRoutePathResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateRoutePathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutePathResult GenerateRoutePathResult;
        
        public GenerateRoutePathResponse() {
        }
        
        public GenerateRoutePathResponse(Fenrario.Apex.Client.Common.Core.Models.RoutePathResult GenerateRoutePathResult) {
            this.GenerateRoutePathResult = GenerateRoutePathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateRouteTemplateTravelPathResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateRouteTemplateTravelPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateRouteTemplateTravelPathResult;
        
        public GenerateRouteTemplateTravelPathResponse() {
        }
        
        public GenerateRouteTemplateTravelPathResponse(Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateRouteTemplateTravelPathResult) {
            this.GenerateRouteTemplateTravelPathResult = GenerateRouteTemplateTravelPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfigureAdvancedLoggingResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ConfigureAdvancedLoggingResponse {
        
        public ConfigureAdvancedLoggingResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateServiceTimeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateServiceTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpdateServiceTimeResult;
        
        public UpdateServiceTimeResponse() {
        }
        
        public UpdateServiceTimeResponse(long UpdateServiceTimeResult) {
            this.UpdateServiceTimeResult = UpdateServiceTimeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportClientStatisticsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ReportClientStatisticsResponse {
        
        public ReportClientStatisticsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateRoutesResult;
        
        public CreateRoutesResponse() {
        }
        
        public CreateRoutesResponse(long CreateRoutesResult) {
            this.CreateRoutesResult = CreateRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateStaticRoutesFromTemplateSetWithSessionKeyResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateStaticRoutesFromTemplateSetWithSessionKeyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateStaticRoutesFromTemplateSetWithSessionKeyResult;
        
        public CreateStaticRoutesFromTemplateSetWithSessionKeyResponse() {
        }
        
        public CreateStaticRoutesFromTemplateSetWithSessionKeyResponse(long CreateStaticRoutesFromTemplateSetWithSessionKeyResult) {
            this.CreateStaticRoutesFromTemplateSetWithSessionKeyResult = CreateStaticRoutesFromTemplateSetWithSessionKeyResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateStaticRoutesFromTemplateSetWithSessionDateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateStaticRoutesFromTemplateSetWithSessionDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateStaticRoutesFromTemplateSetWithSessionDateResult;
        
        public CreateStaticRoutesFromTemplateSetWithSessionDateResponse() {
        }
        
        public CreateStaticRoutesFromTemplateSetWithSessionDateResponse(long CreateStaticRoutesFromTemplateSetWithSessionDateResult) {
            this.CreateStaticRoutesFromTemplateSetWithSessionDateResult = CreateStaticRoutesFromTemplateSetWithSessionDateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShutdownEquipmentResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ShutdownEquipmentResponse {
        
        public ShutdownEquipmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearIgnitionKillSwitchStateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ClearIgnitionKillSwitchStateResponse {
        
        public ClearIgnitionKillSwitchStateResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReEnableEquipmentResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ReEnableEquipmentResponse {
        
        public ReEnableEquipmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearEquipmentPanicButtonResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ClearEquipmentPanicButtonResponse {
        
        public ClearEquipmentPanicButtonResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorLockResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DoorLockResponse {
        
        public DoorLockResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadDiagnosticsInformationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UploadDiagnosticsInformationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool UploadDiagnosticsInformationResult;
        
        public UploadDiagnosticsInformationResponse() {
        }
        
        public UploadDiagnosticsInformationResponse(bool UploadDiagnosticsInformationResult) {
            this.UploadDiagnosticsInformationResult = UploadDiagnosticsInformationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientLogListResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveClientLogListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientDiagnosticsInformation[] RetrieveClientLogListResult;
        
        public RetrieveClientLogListResponse() {
        }
        
        public RetrieveClientLogListResponse(Fenrario.Apex.Client.Common.Core.Models.ClientDiagnosticsInformation[] RetrieveClientLogListResult) {
            this.RetrieveClientLogListResult = RetrieveClientLogListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMergedClientLogFileResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetMergedClientLogFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public byte[] GetMergedClientLogFileResult;
        
        public GetMergedClientLogFileResponse() {
        }
        
        public GetMergedClientLogFileResponse(byte[] GetMergedClientLogFileResult) {
            this.GetMergedClientLogFileResult = GetMergedClientLogFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZippedClientLogFilesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetZippedClientLogFilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public byte[] GetZippedClientLogFilesResult;
        
        public GetZippedClientLogFilesResponse() {
        }
        
        public GetZippedClientLogFilesResponse(byte[] GetZippedClientLogFilesResult) {
            this.GetZippedClientLogFilesResult = GetZippedClientLogFilesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveRoutePlanResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveRoutePlanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route SaveRoutePlanResult;
        
        public SaveRoutePlanResponse() {
        }
        
        public SaveRoutePlanResponse(Fenrario.Apex.Client.Common.Core.Models.Route SaveRoutePlanResult) {
            this.SaveRoutePlanResult = SaveRoutePlanResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRouteFromPointsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateRouteFromPointsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route CreateRouteFromPointsResult;
        
        public CreateRouteFromPointsResponse() {
        }
        
        public CreateRouteFromPointsResponse(Fenrario.Apex.Client.Common.Core.Models.Route CreateRouteFromPointsResult) {
            this.CreateRouteFromPointsResult = CreateRouteFromPointsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteFromPointsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRouteFromPointsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route UpdateRouteFromPointsResult;
        
        public UpdateRouteFromPointsResponse() {
        }
        
        public UpdateRouteFromPointsResponse(Fenrario.Apex.Client.Common.Core.Models.Route UpdateRouteFromPointsResult) {
            this.UpdateRouteFromPointsResult = UpdateRouteFromPointsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveResourcesToRegionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveResourcesToRegionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long MoveResourcesToRegionResult;
        
        public MoveResourcesToRegionResponse() {
        }
        
        public MoveResourcesToRegionResponse(long MoveResourcesToRegionResult) {
            this.MoveResourcesToRegionResult = MoveResourcesToRegionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRegionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteRegionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long DeleteRegionResult;
        
        public DeleteRegionResponse() {
        }
        
        public DeleteRegionResponse(long DeleteRegionResult) {
            this.DeleteRegionResult = DeleteRegionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UndeleteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UndeleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UndeleteEntityResult[] UndeleteResult;
        
        public UndeleteResponse() {
        }
        
        public UndeleteResponse(Fenrario.Apex.Client.Common.Core.Models.UndeleteEntityResult[] UndeleteResult) {
            this.UndeleteResult = UndeleteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResumeDataFeedResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ResumeDataFeedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ResumeDataFeedResult ResumeDataFeedResult;
        
        public ResumeDataFeedResponse() {
        }
        
        public ResumeDataFeedResponse(Fenrario.Apex.Client.Common.Core.Models.ResumeDataFeedResult ResumeDataFeedResult) {
            this.ResumeDataFeedResult = ResumeDataFeedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateUserSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateUserSettingsResponse {
        
        public UpdateUserSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteTenderResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRouteTenderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool UpdateRouteTenderResult;
        
        public UpdateRouteTenderResponse() {
        }
        
        public UpdateRouteTenderResponse(bool UpdateRouteTenderResult) {
            this.UpdateRouteTenderResult = UpdateRouteTenderResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteBusinessUnitResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteBusinessUnitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long DeleteBusinessUnitResult;
        
        public DeleteBusinessUnitResponse() {
        }
        
        public DeleteBusinessUnitResponse(long DeleteBusinessUnitResult) {
            this.DeleteBusinessUnitResult = DeleteBusinessUnitResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SavePositionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SavePositionsResponse {
        
        public SavePositionsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLocationGeocodePermanentResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateLocationGeocodePermanentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateLocationGeocodeResult UpdateLocationGeocodePermanentResult;
        
        public UpdateLocationGeocodePermanentResponse() {
        }
        
        public UpdateLocationGeocodePermanentResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateLocationGeocodeResult UpdateLocationGeocodePermanentResult) {
            this.UpdateLocationGeocodePermanentResult = UpdateLocationGeocodePermanentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateDepotGeocodePermanentResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateDepotGeocodePermanentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateDepotGeocodeResult UpdateDepotGeocodePermanentResult;
        
        public UpdateDepotGeocodePermanentResponse() {
        }
        
        public UpdateDepotGeocodePermanentResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateDepotGeocodeResult UpdateDepotGeocodePermanentResult) {
            this.UpdateDepotGeocodePermanentResult = UpdateDepotGeocodePermanentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddRootRegionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AddRootRegionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult AddRootRegionResult;
        
        public AddRootRegionResponse() {
        }
        
        public AddRootRegionResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult AddRootRegionResult) {
            this.AddRootRegionResult = AddRootRegionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateQuavitecVehicleIdsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateQuavitecVehicleIdsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateQuavitecVehicleIdsResult;
        
        public UpdateQuavitecVehicleIdsResponse() {
        }
        
        public UpdateQuavitecVehicleIdsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateQuavitecVehicleIdsResult) {
            this.UpdateQuavitecVehicleIdsResult = UpdateQuavitecVehicleIdsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetWillPairResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SetWillPairResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool SetWillPairResult;
        
        public SetWillPairResponse() {
        }
        
        public SetWillPairResponse(bool SetWillPairResult) {
            this.SetWillPairResult = SetWillPairResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendCompanyUpdateToRnaResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendCompanyUpdateToRnaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool SendCompanyUpdateToRnaResult;
        
        public SendCompanyUpdateToRnaResponse() {
        }
        
        public SendCompanyUpdateToRnaResponse(bool SendCompanyUpdateToRnaResult) {
            this.SendCompanyUpdateToRnaResult = SendCompanyUpdateToRnaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateEmailSenderVerificationStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateEmailSenderVerificationStatusResponse {
        
        public UpdateEmailSenderVerificationStatusResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateEmailSenderDkimStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateEmailSenderDkimStatusResponse {
        
        public UpdateEmailSenderDkimStatusResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestTerritoryForRecurringOrderResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestTerritoryForRecurringOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SuggestTerritoryForRecurringOrderResult;
        
        public SuggestTerritoryForRecurringOrderResponse() {
        }
        
        public SuggestTerritoryForRecurringOrderResponse(long SuggestTerritoryForRecurringOrderResult) {
            this.SuggestTerritoryForRecurringOrderResult = SuggestTerritoryForRecurringOrderResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTerritoriesByDepotResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateTerritoriesByDepotResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateTerritoriesByDepotResult;
        
        public CreateTerritoriesByDepotResponse() {
        }
        
        public CreateTerritoriesByDepotResponse(long CreateTerritoriesByDepotResult) {
            this.CreateTerritoriesByDepotResult = CreateTerritoriesByDepotResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ScheduleEquipmentMaintenanceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ScheduleEquipmentMaintenanceResponse {
        
        public ScheduleEquipmentMaintenanceResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateEquipmentServiceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateEquipmentServiceResponse {
        
        public CreateEquipmentServiceResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateEquipmentServiceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateEquipmentServiceResponse {
        
        public UpdateEquipmentServiceResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteEquipmentServiceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteEquipmentServiceResponse {
        
        public DeleteEquipmentServiceResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStrategicStopsToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStrategicStopsToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStrategicStopsToBestPositionResult;
        
        public MoveStrategicStopsToBestPositionResponse() {
        }
        
        public MoveStrategicStopsToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStrategicStopsToBestPositionResult) {
            this.MoveStrategicStopsToBestPositionResult = MoveStrategicStopsToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStrategicStopsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveStrategicStopsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStrategicStopsResult;
        
        public MoveStrategicStopsResponse() {
        }
        
        public MoveStrategicStopsResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStrategicStopsResult) {
            this.MoveStrategicStopsResult = MoveStrategicStopsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveStrategicStopsFromTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveStrategicStopsFromTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult RemoveStrategicStopsFromTerritoriesResult;
        
        public RemoveStrategicStopsFromTerritoriesResponse() {
        }
        
        public RemoveStrategicStopsFromTerritoriesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult RemoveStrategicStopsFromTerritoriesResult) {
            this.RemoveStrategicStopsFromTerritoriesResult = RemoveStrategicStopsFromTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveWorkerLogEventsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveWorkerLogEventsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveWorkerLogEventsResult;
        
        public SaveWorkerLogEventsResponse() {
        }
        
        public SaveWorkerLogEventsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveWorkerLogEventsResult) {
            this.SaveWorkerLogEventsResult = SaveWorkerLogEventsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersToTerritoryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveRecurringOrdersToTerritoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersToTerritoryResult;
        
        public MoveRecurringOrdersToTerritoryResponse() {
        }
        
        public MoveRecurringOrdersToTerritoryResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersToTerritoryResult) {
            this.MoveRecurringOrdersToTerritoryResult = MoveRecurringOrdersToTerritoryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersToBestPositionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveRecurringOrdersToBestPositionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersToBestPositionResult;
        
        public MoveRecurringOrdersToBestPositionResponse() {
        }
        
        public MoveRecurringOrdersToBestPositionResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersToBestPositionResult) {
            this.MoveRecurringOrdersToBestPositionResult = MoveRecurringOrdersToBestPositionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveRecurringOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersResult;
        
        public MoveRecurringOrdersResponse() {
        }
        
        public MoveRecurringOrdersResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersResult) {
            this.MoveRecurringOrdersResult = MoveRecurringOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersWithinTerritoryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveRecurringOrdersWithinTerritoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersWithinTerritoryResult;
        
        public MoveRecurringOrdersWithinTerritoryResponse() {
        }
        
        public MoveRecurringOrdersWithinTerritoryResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersWithinTerritoryResult) {
            this.MoveRecurringOrdersWithinTerritoryResult = MoveRecurringOrdersWithinTerritoryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveRecurringOrdersFromTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveRecurringOrdersFromTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult RemoveRecurringOrdersFromTerritoriesResult;
        
        public RemoveRecurringOrdersFromTerritoriesResponse() {
        }
        
        public RemoveRecurringOrdersFromTerritoriesResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult RemoveRecurringOrdersFromTerritoriesResult) {
            this.RemoveRecurringOrdersFromTerritoriesResult = RemoveRecurringOrdersFromTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SwitchRecurringOrderServicePatternResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SwitchRecurringOrderServicePatternResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult SwitchRecurringOrderServicePatternResult;
        
        public SwitchRecurringOrderServicePatternResponse() {
        }
        
        public SwitchRecurringOrderServicePatternResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult SwitchRecurringOrderServicePatternResult) {
            this.SwitchRecurringOrderServicePatternResult = SwitchRecurringOrderServicePatternResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForRecurringOrderResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OverrideCoordinateForRecurringOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult OverrideCoordinateForRecurringOrderResult;
        
        public OverrideCoordinateForRecurringOrderResponse() {
        }
        
        public OverrideCoordinateForRecurringOrderResponse(Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult OverrideCoordinateForRecurringOrderResult) {
            this.OverrideCoordinateForRecurringOrderResult = OverrideCoordinateForRecurringOrderResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePreviousDaysAndWeeksResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdatePreviousDaysAndWeeksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpdatePreviousDaysAndWeeksResult;
        
        public UpdatePreviousDaysAndWeeksResponse() {
        }
        
        public UpdatePreviousDaysAndWeeksResponse(long UpdatePreviousDaysAndWeeksResult) {
            this.UpdatePreviousDaysAndWeeksResult = UpdatePreviousDaysAndWeeksResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecurringOrdersLocationSummaryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetRecurringOrdersLocationSummaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.OrderLocationSummaryResult[] GetRecurringOrdersLocationSummaryResult;
        
        public GetRecurringOrdersLocationSummaryResponse() {
        }
        
        public GetRecurringOrdersLocationSummaryResponse(Fenrario.Apex.Client.Common.Core.Models.OrderLocationSummaryResult[] GetRecurringOrdersLocationSummaryResult) {
            this.GetRecurringOrdersLocationSummaryResult = GetRecurringOrdersLocationSummaryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShareEntityResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ShareEntityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ShareEntityResult;
        
        public ShareEntityResponse() {
        }
        
        public ShareEntityResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ShareEntityResult) {
            this.ShareEntityResult = ShareEntityResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAndUpdateSharedEntityAccessResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateAndUpdateSharedEntityAccessResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] CreateAndUpdateSharedEntityAccessResult;
        
        public CreateAndUpdateSharedEntityAccessResponse() {
        }
        
        public CreateAndUpdateSharedEntityAccessResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] CreateAndUpdateSharedEntityAccessResult) {
            this.CreateAndUpdateSharedEntityAccessResult = CreateAndUpdateSharedEntityAccessResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateTerritoriesResult;
        
        public CreateTerritoriesResponse() {
        }
        
        public CreateTerritoriesResponse(long CreateTerritoriesResult) {
            this.CreateTerritoriesResult = CreateTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateStrategicRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateStrategicRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateStrategicRoutesResult;
        
        public CreateStrategicRoutesResponse() {
        }
        
        public CreateStrategicRoutesResponse(long CreateStrategicRoutesResult) {
            this.CreateStrategicRoutesResult = CreateStrategicRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateCreateTerritoriesTargetsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CalculateCreateTerritoriesTargetsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesTargetValues CalculateCreateTerritoriesTargetsResult;
        
        public CalculateCreateTerritoriesTargetsResponse() {
        }
        
        public CalculateCreateTerritoriesTargetsResponse(Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesTargetValues CalculateCreateTerritoriesTargetsResult) {
            this.CalculateCreateTerritoriesTargetsResult = CalculateCreateTerritoriesTargetsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateCreateTerritoriesTargetsForPassResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CalculateCreateTerritoriesTargetsForPassResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesTargetValues CalculateCreateTerritoriesTargetsForPassResult;
        
        public CalculateCreateTerritoriesTargetsForPassResponse() {
        }
        
        public CalculateCreateTerritoriesTargetsForPassResponse(Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesTargetValues CalculateCreateTerritoriesTargetsForPassResult) {
            this.CalculateCreateTerritoriesTargetsForPassResult = CalculateCreateTerritoriesTargetsForPassResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateDailyRoutesJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateDailyRoutesJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpdateDailyRoutesJobResult;
        
        public UpdateDailyRoutesJobResponse() {
        }
        
        public UpdateDailyRoutesJobResponse(long UpdateDailyRoutesJobResult) {
            this.UpdateDailyRoutesJobResult = UpdateDailyRoutesJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShiftDaysJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ShiftDaysJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ShiftDaysJobResult;
        
        public ShiftDaysJobResponse() {
        }
        
        public ShiftDaysJobResponse(long ShiftDaysJobResult) {
            this.ShiftDaysJobResult = ShiftDaysJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferRecurringOrdersToSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TransferRecurringOrdersToSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long TransferRecurringOrdersToSessionResult;
        
        public TransferRecurringOrdersToSessionResponse() {
        }
        
        public TransferRecurringOrdersToSessionResponse(long TransferRecurringOrdersToSessionResult) {
            this.TransferRecurringOrdersToSessionResult = TransferRecurringOrdersToSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ManagePendingRouteOptimizationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ManagePendingRouteOptimizationsResponse {
        
        public ManagePendingRouteOptimizationsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateStopWorkflowStopTypeIdentifierResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateStopWorkflowStopTypeIdentifierResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateStopWorkflowStopTypeIdentifierResult;
        
        public UpdateStopWorkflowStopTypeIdentifierResponse() {
        }
        
        public UpdateStopWorkflowStopTypeIdentifierResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateStopWorkflowStopTypeIdentifierResult) {
            this.UpdateStopWorkflowStopTypeIdentifierResult = UpdateStopWorkflowStopTypeIdentifierResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateStopWorkflowExtensionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateStopWorkflowExtensionsResponse {
        
        public UpdateStopWorkflowExtensionsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateStopTimesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateStopTimesResponse {
        
        public UpdateStopTimesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReallocateStopsPlacementResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ReallocateStopsPlacementResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] ReallocateStopsPlacementResult;
        
        public ReallocateStopsPlacementResponse() {
        }
        
        public ReallocateStopsPlacementResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] ReallocateStopsPlacementResult) {
            this.ReallocateStopsPlacementResult = ReallocateStopsPlacementResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveOrdersResult;
        
        public SaveOrdersResponse() {
        }
        
        public SaveOrdersResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveOrdersResult) {
            this.SaveOrdersResult = SaveOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOrdersExResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveOrdersExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveOrdersExResult;
        
        public SaveOrdersExResponse() {
        }
        
        public SaveOrdersExResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveOrdersExResult) {
            this.SaveOrdersExResult = SaveOrdersExResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveUnassignedOrdersToSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveUnassignedOrdersToSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long MoveUnassignedOrdersToSessionResult;
        
        public MoveUnassignedOrdersToSessionResponse() {
        }
        
        public MoveUnassignedOrdersToSessionResponse(long MoveUnassignedOrdersToSessionResult) {
            this.MoveUnassignedOrdersToSessionResult = MoveUnassignedOrdersToSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSplitOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveSplitOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveSplitOrdersResult;
        
        public SaveSplitOrdersResponse() {
        }
        
        public SaveSplitOrdersResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveSplitOrdersResult) {
            this.SaveSplitOrdersResult = SaveSplitOrdersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOrdersAsJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveOrdersAsJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SaveOrdersAsJobResult;
        
        public SaveOrdersAsJobResponse() {
        }
        
        public SaveOrdersAsJobResponse(long SaveOrdersAsJobResult) {
            this.SaveOrdersAsJobResult = SaveOrdersAsJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PlaceOrdersOnRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PlaceOrdersOnRoutesResponse {
        
        public PlaceOrdersOnRoutesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTerritoryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateTerritoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryResult CreateTerritoryResult;
        
        public CreateTerritoryResponse() {
        }
        
        public CreateTerritoryResponse(Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryResult CreateTerritoryResult) {
            this.CreateTerritoryResult = CreateTerritoryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryResult[] UpdateTerritoriesResult;
        
        public UpdateTerritoriesResponse() {
        }
        
        public UpdateTerritoriesResponse(Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryResult[] UpdateTerritoriesResult) {
            this.UpdateTerritoriesResult = UpdateTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DeleteTerritoriesResult;
        
        public DeleteTerritoriesResponse() {
        }
        
        public DeleteTerritoriesResponse(Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DeleteTerritoriesResult) {
            this.DeleteTerritoriesResult = DeleteTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartDeleteTerritoriesJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class StartDeleteTerritoriesJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long StartDeleteTerritoriesJobResult;
        
        public StartDeleteTerritoriesJobResponse() {
        }
        
        public StartDeleteTerritoriesJobResponse(long StartDeleteTerritoriesJobResult) {
            this.StartDeleteTerritoriesJobResult = StartDeleteTerritoriesJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OptimizeTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class OptimizeTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long OptimizeTerritoriesResult;
        
        public OptimizeTerritoriesResponse() {
        }
        
        public OptimizeTerritoriesResponse(long OptimizeTerritoriesResult) {
            this.OptimizeTerritoriesResult = OptimizeTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignIdentifierForTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssignIdentifierForTerritoriesResponse {
        
        public AssignIdentifierForTerritoriesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCellsFromTerritoriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateCellsFromTerritoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult CreateCellsFromTerritoriesResult;
        
        public CreateCellsFromTerritoriesResponse() {
        }
        
        public CreateCellsFromTerritoriesResponse(Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult CreateCellsFromTerritoriesResult) {
            this.CreateCellsFromTerritoriesResult = CreateCellsFromTerritoriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestRouteForUnassignedOrderGroupResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestRouteForUnassignedOrderGroupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteResult SuggestRouteForUnassignedOrderGroupResult;
        
        public SuggestRouteForUnassignedOrderGroupResponse() {
        }
        
        public SuggestRouteForUnassignedOrderGroupResponse(Fenrario.Apex.Client.Common.Core.Models.SuggestRouteResult SuggestRouteForUnassignedOrderGroupResult) {
            this.SuggestRouteForUnassignedOrderGroupResult = SuggestRouteForUnassignedOrderGroupResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestRouteForServiceableStopResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SuggestRouteForServiceableStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteResult SuggestRouteForServiceableStopResult;
        
        public SuggestRouteForServiceableStopResponse() {
        }
        
        public SuggestRouteForServiceableStopResponse(Fenrario.Apex.Client.Common.Core.Models.SuggestRouteResult SuggestRouteForServiceableStopResult) {
            this.SuggestRouteForServiceableStopResult = SuggestRouteForServiceableStopResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveResult;
        
        public SaveResponse() {
        }
        
        public SaveResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveResult) {
            this.SaveResult = SaveResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetWorkerPasswordResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SetWorkerPasswordResponse {
        
        public SetWorkerPasswordResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyCustomExtensionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ApplyCustomExtensionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ApplyCustomExtensionsResult;
        
        public ApplyCustomExtensionsResponse() {
        }
        
        public ApplyCustomExtensionsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ApplyCustomExtensionsResult) {
            this.ApplyCustomExtensionsResult = ApplyCustomExtensionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DismissJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DismissJobResponse {
        
        public DismissJobResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CancelJobResponse {
        
        public CancelJobResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcceptJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AcceptJobResponse {
        
        public AcceptJobResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AutoCreateRoutingSessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AutoCreateRoutingSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutingSession AutoCreateRoutingSessionResult;
        
        public AutoCreateRoutingSessionResponse() {
        }
        
        public AutoCreateRoutingSessionResponse(Fenrario.Apex.Client.Common.Core.Models.RoutingSession AutoCreateRoutingSessionResult) {
            this.AutoCreateRoutingSessionResult = AutoCreateRoutingSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AutoCreateRoutingSessionAdvancedResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AutoCreateRoutingSessionAdvancedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutingSession AutoCreateRoutingSessionAdvancedResult;
        
        public AutoCreateRoutingSessionAdvancedResponse() {
        }
        
        public AutoCreateRoutingSessionAdvancedResponse(Fenrario.Apex.Client.Common.Core.Models.RoutingSession AutoCreateRoutingSessionAdvancedResult) {
            this.AutoCreateRoutingSessionAdvancedResult = AutoCreateRoutingSessionAdvancedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePassTemplateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdatePassTemplateResponse {
        
        public UpdatePassTemplateResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateActivePassResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateActivePassResponse {
        
        public UpdateActivePassResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateActivePassesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateActivePassesResponse {
        
        public UpdateActivePassesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RouteUnassignedOrdersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RouteUnassignedOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long RouteUnassignedOrdersResult;
        
        public RouteUnassignedOrdersResponse() {
        }
        
        public RouteUnassignedOrdersResponse(long RouteUnassignedOrdersResult) {
            this.RouteUnassignedOrdersResult = RouteUnassignedOrdersResult;
        }
    }
}
