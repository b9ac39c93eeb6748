namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	using System.Diagnostics;
	
	
	[DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {
		
		public RoutingServiceClient() {
		}
public RoutingServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
public RoutingServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
public RoutingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
public RoutingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ManagePendingRouteOptimizationsResponse IRoutingService.ManagePendingRouteOptimizations(ManagePendingRouteOptimizationsRequest request) {
			return base.Channel.ManagePendingRouteOptimizations(request);
		}
public void ManagePendingRouteOptimizations(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.ManagePendingRouteOptimizationsOptions options) {
			ManagePendingRouteOptimizationsRequest inValue = new ManagePendingRouteOptimizationsRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.options = options;
			((IRoutingService)(this)).ManagePendingRouteOptimizations(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateStopWorkflowStopTypeIdentifierResponse IRoutingService.UpdateStopWorkflowStopTypeIdentifier(UpdateStopWorkflowStopTypeIdentifierRequest request) {
			return base.Channel.UpdateStopWorkflowStopTypeIdentifier(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateStopWorkflowStopTypeIdentifier(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, string workflowStopTypeIdentifier, long[] stopEntityKeys) {
			UpdateStopWorkflowStopTypeIdentifierRequest inValue = new UpdateStopWorkflowStopTypeIdentifierRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeInstance = routeInstance;
			inValue.workflowStopTypeIdentifier = workflowStopTypeIdentifier;
			inValue.stopEntityKeys = stopEntityKeys;
			UpdateStopWorkflowStopTypeIdentifierResponse retVal = ((IRoutingService)(this)).UpdateStopWorkflowStopTypeIdentifier(inValue);
			return retVal.UpdateStopWorkflowStopTypeIdentifierResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateStopWorkflowExtensionsResponse IRoutingService.UpdateStopWorkflowExtensions(UpdateStopWorkflowExtensionsRequest request) {
			return base.Channel.UpdateStopWorkflowExtensions(request);
		}
public void UpdateStopWorkflowExtensions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.WorkflowExtension[] workflowExtensions) {
			UpdateStopWorkflowExtensionsRequest inValue = new UpdateStopWorkflowExtensionsRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeInstance = routeInstance;
			inValue.stopEntityKeys = stopEntityKeys;
			inValue.workflowExtensions = workflowExtensions;
			((IRoutingService)(this)).UpdateStopWorkflowExtensions(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateStopTimesResponse IRoutingService.UpdateStopTimes(UpdateStopTimesRequest request) {
			return base.Channel.UpdateStopTimes(request);
		}
public void UpdateStopTimes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long routeEntityKey, long stopEntityKey, System.Nullable<System.DateTime> newArriveTime, System.Nullable<System.DateTime> newDepartureTime) {
			UpdateStopTimesRequest inValue = new UpdateStopTimesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.routeEntityKey = routeEntityKey;
			inValue.stopEntityKey = stopEntityKey;
			inValue.newArriveTime = newArriveTime;
			inValue.newDepartureTime = newDepartureTime;
			((IRoutingService)(this)).UpdateStopTimes(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ReallocateStopsPlacementResponse IRoutingService.ReallocateStopsPlacement(ReallocateStopsPlacementRequest request) {
			return base.Channel.ReallocateStopsPlacement(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] ReallocateStopsPlacement(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.ReallocateStopsPlacement[] stopReallocations, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
			ReallocateStopsPlacementRequest inValue = new ReallocateStopsPlacementRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.owningRouteInstance = owningRouteInstance;
			inValue.stopReallocations = stopReallocations;
			inValue.retrievalOptions = retrievalOptions;
			ReallocateStopsPlacementResponse retVal = ((IRoutingService)(this)).ReallocateStopsPlacement(inValue);
			return retVal.ReallocateStopsPlacementResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SaveOrdersResponse IRoutingService.SaveOrders(SaveOrdersRequest request) {
			return base.Channel.SaveOrders(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.OrderBaseSpec[] orderSpecDtos, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options) {
			SaveOrdersRequest inValue = new SaveOrdersRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.orderSpecDtos = orderSpecDtos;
			inValue.options = options;
			SaveOrdersResponse retVal = ((IRoutingService)(this)).SaveOrders(inValue);
			return retVal.SaveOrdersResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SaveOrdersExResponse IRoutingService.SaveOrdersEx(SaveOrdersExRequest request) {
			return base.Channel.SaveOrdersEx(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveOrdersEx(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.OrderBaseSpec[] orderSpecDtos, Fenrario.Apex.Client.Common.Core.Models.SaveOrderOptions options) {
			SaveOrdersExRequest inValue = new SaveOrdersExRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.orderSpecDtos = orderSpecDtos;
			inValue.options = options;
			SaveOrdersExResponse retVal = ((IRoutingService)(this)).SaveOrdersEx(inValue);
			return retVal.SaveOrdersExResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveUnassignedOrdersToSessionResponse IRoutingService.MoveUnassignedOrdersToSession(MoveUnassignedOrdersToSessionRequest request) {
			return base.Channel.MoveUnassignedOrdersToSession(request);
		}
public long MoveUnassignedOrdersToSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveUnassignedOrdersToSessionJobParameters parameters) {
			MoveUnassignedOrdersToSessionRequest inValue = new MoveUnassignedOrdersToSessionRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.parameters = parameters;
			MoveUnassignedOrdersToSessionResponse retVal = ((IRoutingService)(this)).MoveUnassignedOrdersToSession(inValue);
			return retVal.MoveUnassignedOrdersToSessionResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SaveSplitOrdersResponse IRoutingService.SaveSplitOrders(SaveSplitOrdersRequest request) {
			return base.Channel.SaveSplitOrders(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveSplitOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.OrderBaseSpec[] orderSpecDtos, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options) {
			SaveSplitOrdersRequest inValue = new SaveSplitOrdersRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.orderSpecDtos = orderSpecDtos;
			inValue.options = options;
			SaveSplitOrdersResponse retVal = ((IRoutingService)(this)).SaveSplitOrders(inValue);
			return retVal.SaveSplitOrdersResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SaveOrdersAsJobResponse IRoutingService.SaveOrdersAsJob(SaveOrdersAsJobRequest request) {
			return base.Channel.SaveOrdersAsJob(request);
		}
public long SaveOrdersAsJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveOrderJobParameters parameters) {
			SaveOrdersAsJobRequest inValue = new SaveOrdersAsJobRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.parameters = parameters;
			SaveOrdersAsJobResponse retVal = ((IRoutingService)(this)).SaveOrdersAsJob(inValue);
			return retVal.SaveOrdersAsJobResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		PlaceOrdersOnRoutesResponse IRoutingService.PlaceOrdersOnRoutes(PlaceOrdersOnRoutesRequest request) {
			return base.Channel.PlaceOrdersOnRoutes(request);
		}
public void PlaceOrdersOnRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.OrderSpec[] orderSpecDtos, string addToRoute) {
			PlaceOrdersOnRoutesRequest inValue = new PlaceOrdersOnRoutesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.orderSpecDtos = orderSpecDtos;
			inValue.addToRoute = addToRoute;
			((IRoutingService)(this)).PlaceOrdersOnRoutes(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		CreateTerritoryResponse IRoutingService.CreateTerritory(CreateTerritoryRequest request) {
			return base.Channel.CreateTerritory(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryResult CreateTerritory(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryArgs territoryArgs) {
			CreateTerritoryRequest inValue = new CreateTerritoryRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.territoryArgs = territoryArgs;
			CreateTerritoryResponse retVal = ((IRoutingService)(this)).CreateTerritory(inValue);
			return retVal.CreateTerritoryResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateTerritoriesResponse IRoutingService.UpdateTerritories(UpdateTerritoriesRequest request) {
			return base.Channel.UpdateTerritories(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryResult[] UpdateTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveTerritoryArgs[] territoryArgsList, Fenrario.Apex.Client.Common.Core.Models.TerritoryPropertyOptions propertyOptions) {
			UpdateTerritoriesRequest inValue = new UpdateTerritoriesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.territoryArgsList = territoryArgsList;
			inValue.propertyOptions = propertyOptions;
			UpdateTerritoriesResponse retVal = ((IRoutingService)(this)).UpdateTerritories(inValue);
			return retVal.UpdateTerritoriesResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		DeleteTerritoriesResponse IRoutingService.DeleteTerritories(DeleteTerritoriesRequest request) {
			return base.Channel.DeleteTerritories(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DeleteTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances) {
			DeleteTerritoriesRequest inValue = new DeleteTerritoriesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.territoryInstances = territoryInstances;
			DeleteTerritoriesResponse retVal = ((IRoutingService)(this)).DeleteTerritories(inValue);
			return retVal.DeleteTerritoriesResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		StartDeleteTerritoriesJobResponse IRoutingService.StartDeleteTerritoriesJob(StartDeleteTerritoriesJobRequest request) {
			return base.Channel.StartDeleteTerritoriesJob(request);
		}
public long StartDeleteTerritoriesJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DeleteTerritoriesJobParameters parameters) {
			StartDeleteTerritoriesJobRequest inValue = new StartDeleteTerritoriesJobRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.parameters = parameters;
			StartDeleteTerritoriesJobResponse retVal = ((IRoutingService)(this)).StartDeleteTerritoriesJob(inValue);
			return retVal.StartDeleteTerritoriesJobResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		OptimizeTerritoriesResponse IRoutingService.OptimizeTerritories(OptimizeTerritoriesRequest request) {
			return base.Channel.OptimizeTerritories(request);
		}
public long OptimizeTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.OptimizeTerritoriesParameters parameters) {
			OptimizeTerritoriesRequest inValue = new OptimizeTerritoriesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.parameters = parameters;
			OptimizeTerritoriesResponse retVal = ((IRoutingService)(this)).OptimizeTerritories(inValue);
			return retVal.OptimizeTerritoriesResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		AssignIdentifierForTerritoriesResponse IRoutingService.AssignIdentifierForTerritories(AssignIdentifierForTerritoriesRequest request) {
			return base.Channel.AssignIdentifierForTerritories(request);
		}
public void AssignIdentifierForTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string seed, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances) {
			AssignIdentifierForTerritoriesRequest inValue = new AssignIdentifierForTerritoriesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.seed = seed;
			inValue.territoryInstances = territoryInstances;
			((IRoutingService)(this)).AssignIdentifierForTerritories(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		CreateCellsFromTerritoriesResponse IRoutingService.CreateCellsFromTerritories(CreateCellsFromTerritoriesRequest request) {
			return base.Channel.CreateCellsFromTerritories(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult CreateCellsFromTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances, Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesOptions createCellsOptions) {
			CreateCellsFromTerritoriesRequest inValue = new CreateCellsFromTerritoriesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.territoryInstances = territoryInstances;
			inValue.createCellsOptions = createCellsOptions;
			CreateCellsFromTerritoriesResponse retVal = ((IRoutingService)(this)).CreateCellsFromTerritories(inValue);
			return retVal.CreateCellsFromTerritoriesResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SuggestRouteForUnassignedOrderGroupResponse IRoutingService.SuggestRouteForUnassignedOrderGroup(SuggestRouteForUnassignedOrderGroupRequest request) {
			return base.Channel.SuggestRouteForUnassignedOrderGroup(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteResult SuggestRouteForUnassignedOrderGroup(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SuggestRouteParameters parameters, Fenrario.Apex.Client.Common.Core.Models.DomainInstance unassignedOrderGroupInstance) {
			SuggestRouteForUnassignedOrderGroupRequest inValue = new SuggestRouteForUnassignedOrderGroupRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.parameters = parameters;
			inValue.unassignedOrderGroupInstance = unassignedOrderGroupInstance;
			SuggestRouteForUnassignedOrderGroupResponse retVal = ((IRoutingService)(this)).SuggestRouteForUnassignedOrderGroup(inValue);
			return retVal.SuggestRouteForUnassignedOrderGroupResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SuggestRouteForServiceableStopResponse IRoutingService.SuggestRouteForServiceableStop(SuggestRouteForServiceableStopRequest request) {
			return base.Channel.SuggestRouteForServiceableStop(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteResult SuggestRouteForServiceableStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SuggestRouteParameters parameters, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long stopEntityKey) {
			SuggestRouteForServiceableStopRequest inValue = new SuggestRouteForServiceableStopRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.parameters = parameters;
			inValue.owningRouteInstance = owningRouteInstance;
			inValue.stopEntityKey = stopEntityKey;
			SuggestRouteForServiceableStopResponse retVal = ((IRoutingService)(this)).SuggestRouteForServiceableStop(inValue);
			return retVal.SuggestRouteForServiceableStopResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SaveResponse IRoutingService.Save(SaveRequest request) {
			return base.Channel.Save(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] Save(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity[] objects, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options) {
			SaveRequest inValue = new SaveRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.objects = objects;
			inValue.options = options;
			SaveResponse retVal = ((IRoutingService)(this)).Save(inValue);
			return retVal.SaveResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SetWorkerPasswordResponse IRoutingService.SetWorkerPassword(SetWorkerPasswordRequest request) {
			return base.Channel.SetWorkerPassword(request);
		}
public void SetWorkerPassword(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long workerEntityKey, string newPassword) {
			SetWorkerPasswordRequest inValue = new SetWorkerPasswordRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.workerEntityKey = workerEntityKey;
			inValue.newPassword = newPassword;
			((IRoutingService)(this)).SetWorkerPassword(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ApplyCustomExtensionsResponse IRoutingService.ApplyCustomExtensions(ApplyCustomExtensionsRequest request) {
			return base.Channel.ApplyCustomExtensions(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ApplyCustomExtensions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CustomEntityMetaData[] objects, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options) {
			ApplyCustomExtensionsRequest inValue = new ApplyCustomExtensionsRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.objects = objects;
			inValue.options = options;
			ApplyCustomExtensionsResponse retVal = ((IRoutingService)(this)).ApplyCustomExtensions(inValue);
			return retVal.ApplyCustomExtensionsResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		DismissJobResponse IRoutingService.DismissJob(DismissJobRequest request) {
			return base.Channel.DismissJob(request);
		}
public void DismissJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey) {
			DismissJobRequest inValue = new DismissJobRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.entityKey = entityKey;
			((IRoutingService)(this)).DismissJob(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		CancelJobResponse IRoutingService.CancelJob(CancelJobRequest request) {
			return base.Channel.CancelJob(request);
		}
public void CancelJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey) {
			CancelJobRequest inValue = new CancelJobRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.entityKey = entityKey;
			((IRoutingService)(this)).CancelJob(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		AcceptJobResponse IRoutingService.AcceptJob(AcceptJobRequest request) {
			return base.Channel.AcceptJob(request);
		}
public void AcceptJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey) {
			AcceptJobRequest inValue = new AcceptJobRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.entityKey = entityKey;
			((IRoutingService)(this)).AcceptJob(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		AutoCreateRoutingSessionResponse IRoutingService.AutoCreateRoutingSession(AutoCreateRoutingSessionRequest request) {
			return base.Channel.AutoCreateRoutingSession(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.RoutingSession AutoCreateRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, string date) {
			AutoCreateRoutingSessionRequest inValue = new AutoCreateRoutingSessionRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.date = date;
			AutoCreateRoutingSessionResponse retVal = ((IRoutingService)(this)).AutoCreateRoutingSession(inValue);
			return retVal.AutoCreateRoutingSessionResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		AutoCreateRoutingSessionAdvancedResponse IRoutingService.AutoCreateRoutingSessionAdvanced(AutoCreateRoutingSessionAdvancedRequest request) {
			return base.Channel.AutoCreateRoutingSessionAdvanced(request);
		}
public Fenrario.Apex.Client.Common.Core.Models.RoutingSession AutoCreateRoutingSessionAdvanced(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, string date, string additionalDescription, System.Nullable<long> depotEntityKey) {
			AutoCreateRoutingSessionAdvancedRequest inValue = new AutoCreateRoutingSessionAdvancedRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.date = date;
			inValue.additionalDescription = additionalDescription;
			inValue.depotEntityKey = depotEntityKey;
			AutoCreateRoutingSessionAdvancedResponse retVal = ((IRoutingService)(this)).AutoCreateRoutingSessionAdvanced(inValue);
			return retVal.AutoCreateRoutingSessionAdvancedResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdatePassTemplateResponse IRoutingService.UpdatePassTemplate(UpdatePassTemplateRequest request) {
			return base.Channel.UpdatePassTemplate(request);
		}
public void UpdatePassTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long passEntityKey) {
			UpdatePassTemplateRequest inValue = new UpdatePassTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.passEntityKey = passEntityKey;
			((IRoutingService)(this)).UpdatePassTemplate(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateActivePassResponse IRoutingService.UpdateActivePass(UpdateActivePassRequest request) {
			return base.Channel.UpdateActivePass(request);
		}
public void UpdateActivePass(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long passTemplateEntityKey, Fenrario.Apex.Client.Common.Core.Models.DailyRoutingSession[] routingSessions) {
			UpdateActivePassRequest inValue = new UpdateActivePassRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.passTemplateEntityKey = passTemplateEntityKey;
			inValue.routingSessions = routingSessions;
			((IRoutingService)(this)).UpdateActivePass(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateActivePassesResponse IRoutingService.UpdateActivePasses(UpdateActivePassesRequest request) {
			return base.Channel.UpdateActivePasses(request);
		}
public void UpdateActivePasses(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateActivePassesParameters options) {
			UpdateActivePassesRequest inValue = new UpdateActivePassesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.options = options;
			((IRoutingService)(this)).UpdateActivePasses(inValue);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		RouteUnassignedOrdersResponse IRoutingService.RouteUnassignedOrders(RouteUnassignedOrdersRequest request) {
			return base.Channel.RouteUnassignedOrders(request);
		}
public long RouteUnassignedOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrders, Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options) {
			RouteUnassignedOrdersRequest inValue = new RouteUnassignedOrdersRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.unassignedOrders = unassignedOrders;
			inValue.options = options;
			RouteUnassignedOrdersResponse retVal = ((IRoutingService)(this)).RouteUnassignedOrders(inValue);
			return retVal.RouteUnassignedOrdersResult;
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		RouteUnassignedOrderGroupsResponse IRoutingService.RouteUnassignedOrderGroups(RouteUnassignedOrderGroupsRequest request) {
			return base.Channel.RouteUnassignedOrderGroups(request);
		}
	}
}
