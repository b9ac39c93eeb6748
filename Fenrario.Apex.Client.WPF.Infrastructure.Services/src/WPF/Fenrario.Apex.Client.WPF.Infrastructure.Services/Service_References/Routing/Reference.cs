/*
 * Gives client code a typed, synchronous way to call the remote routing service over a WCF
 * channel. Each operation comes as a pair: a public method that takes plain arguments, copies them
 * into a new request message and calls the interface member through a cast of this; and a hidden
 * explicit IRoutingService member that hands that request to base.Channel and returns the response
 * message. For calls that return a value, the public method then returns the one result field of
 * the response. For example, CreateTerritories(header, ctx, orders, opts) fills a four-field
 * CreateTerritoriesRequest, gets a CreateTerritoriesResponse back and returns its
 * CreateTerritoriesResult long. The only state the calls share is the channel that ClientBase
 * holds.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {
        /// <summary>
        /// Copies the session header and region context into a fresh request and dispatches it
        /// through the interface. Any value in the reply is dropped, so the caller gets nothing
        /// back from this method.
        /// </summary>
        public void UpdateEmailSenderVerificationStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            // A new request object is built on every call, so repeated calls never share message
            // state. Neither argument is checked for null here, so a null header or context is
            // sent as it stands.
            UpdateEmailSenderVerificationStatusRequest inValue = new UpdateEmailSenderVerificationStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            ((IRoutingService)(this)).UpdateEmailSenderVerificationStatus(inValue);
        }
        
        /// <summary>
        /// An explicit interface member like this one can be reached only through an
        /// IRoutingService reference, which is why each public wrapper casts this before calling
        /// it. The attribute marks the member as advanced, so editors may leave it out of
        /// completion lists. It passes the whole request unchanged to the ClientBase channel. Once
        /// that channel faults, every later call on this client instance fails, and a new client
        /// has to be created.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateEmailSenderDkimStatusResponse IRoutingService.UpdateEmailSenderDkimStatus(UpdateEmailSenderDkimStatusRequest request) {
            return base.Channel.UpdateEmailSenderDkimStatus(request);
        }
        
        /// <summary>
        /// Same shape as the verification-status call, but it builds
        /// UpdateEmailSenderDkimStatusRequest. The request type is the only thing that tells the
        /// two operations apart, so mixing up the types would call the other operation.
        /// </summary>
        public void UpdateEmailSenderDkimStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            UpdateEmailSenderDkimStatusRequest inValue = new UpdateEmailSenderDkimStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            ((IRoutingService)(this)).UpdateEmailSenderDkimStatus(inValue);
        }
        
        /// <summary>
        /// Pure pass-through: no field of the request is read and nothing in the response is
        /// unwrapped at this layer. Unwrapping is left to the public overload that follows.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SuggestTerritoryForRecurringOrderResponse IRoutingService.SuggestTerritoryForRecurringOrder(SuggestTerritoryForRecurringOrderRequest request) {
            return base.Channel.SuggestTerritoryForRecurringOrder(request);
        }
        
        /// <summary>
        /// Sends the recurring order, given as a DomainInstance, together with the parameters
        /// object. The long that comes back is whatever the service puts in the result field; no
        /// check or mapping happens on this side.
        /// </summary>
        public long SuggestTerritoryForRecurringOrder(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SuggestTerritoryParameters parameters, Fenrario.Apex.Client.Common.Core.Models.DomainInstance recurringOrderInstance) {
            SuggestTerritoryForRecurringOrderRequest inValue = new SuggestTerritoryForRecurringOrderRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            inValue.recurringOrderInstance = recurringOrderInstance;
            // The cast selects the explicit member above. Without it the call would not compile,
            // because the class exposes that member only through the interface.
            SuggestTerritoryForRecurringOrderResponse retVal = ((IRoutingService)(this)).SuggestTerritoryForRecurringOrder(inValue);
            // This is the single point where the reply becomes a return value. If the response
            // object were null, this line would throw NullReferenceException instead of returning
            // a default.
            return retVal.SuggestTerritoryForRecurringOrderResult;
        }
        
        /// <summary>
        /// Like every explicit member here, it calls the channel synchronously. The calling thread,
        /// including a WPF UI thread, waits for the whole round trip.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateTerritoriesByDepotResponse IRoutingService.CreateTerritoriesByDepot(CreateTerritoriesByDepotRequest request) {
            return base.Channel.CreateTerritoriesByDepot(request);
        }
        
        /// <summary>
        /// depotPlannerOptions goes to the service exactly as the caller built it. The long result
        /// is returned without any interpretation.
        /// </summary>
        public long CreateTerritoriesByDepot(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DepotPlannerOptions depotPlannerOptions) {
            CreateTerritoriesByDepotRequest inValue = new CreateTerritoriesByDepotRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.depotPlannerOptions = depotPlannerOptions;
            CreateTerritoriesByDepotResponse retVal = ((IRoutingService)(this)).CreateTerritoriesByDepot(inValue);
            return retVal.CreateTerritoriesByDepotResult;
        }
        
        /// <summary>
        /// Forwards the maintenance-scheduling request. The wrapper that follows reads no field
        /// from its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ScheduleEquipmentMaintenanceResponse IRoutingService.ScheduleEquipmentMaintenance(ScheduleEquipmentMaintenanceRequest request) {
            return base.Channel.ScheduleEquipmentMaintenance(request);
        }

        /// <summary>
        /// Unlike most operations here, this one takes no region context; the request holds only
        /// the header and an array of argument sets. A null or empty array is sent as given,
        /// because the client does not reject it.
        /// </summary>
        public void ScheduleEquipmentMaintenance(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ScheduleEquipmentMaintenanceArgs[] scheduleParameters) { 
            ScheduleEquipmentMaintenanceRequest inValue = new ScheduleEquipmentMaintenanceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.scheduleParameters = scheduleParameters;
            ((IRoutingService)(this)).ScheduleEquipmentMaintenance(inValue);
        }
        
        /// <summary>
        /// Create and update take the same SaveEquipmentServiceArgs type. On the client side, the
        /// only thing that tells the two calls apart is the request type built by the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateEquipmentServiceResponse IRoutingService.CreateEquipmentService(CreateEquipmentServiceRequest request) {
            return base.Channel.CreateEquipmentService(request);
        }
        
        /// <summary>
        /// Builds a create request from the save arguments. Because nothing is returned, the caller
        /// gets no identifier for the new record from this method.
        /// </summary>
        public void CreateEquipmentService(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SaveEquipmentServiceArgs saveEquipmentServiceArgs) {
            CreateEquipmentServiceRequest inValue = new CreateEquipmentServiceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.saveEquipmentServiceArgs = saveEquipmentServiceArgs;
            ((IRoutingService)(this)).CreateEquipmentService(inValue);
        }
        
        /// <summary>
        /// Forwards equipment-service updates to the channel with the request untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateEquipmentServiceResponse IRoutingService.UpdateEquipmentService(UpdateEquipmentServiceRequest request) {
            return base.Channel.UpdateEquipmentService(request);
        }

        /// <summary>
        /// Fills the same three fields as CreateEquipmentService, but into
        /// UpdateEquipmentServiceRequest. When code is copied between the two, the request type
        /// must stay matched to the method name, or the other operation runs.
        /// </summary>
        public void UpdateEquipmentService(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SaveEquipmentServiceArgs saveEquipmentServiceArgs) {
            UpdateEquipmentServiceRequest inValue = new UpdateEquipmentServiceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.saveEquipmentServiceArgs = saveEquipmentServiceArgs;
            ((IRoutingService)(this)).UpdateEquipmentService(inValue);
        }
        
        /// <summary>
        /// Forwards a delete request for one equipment service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteEquipmentServiceResponse IRoutingService.DeleteEquipmentService(DeleteEquipmentServiceRequest request) {
            return base.Channel.DeleteEquipmentService(request);
        }

        /// <summary>
        /// Names the record only by its long entity key. The key is not checked here, so zero or a
        /// negative value reaches the service unchanged.
        /// </summary>
        public void DeleteEquipmentService(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long equipmentServiceEntityKey) { 
            DeleteEquipmentServiceRequest inValue = new DeleteEquipmentServiceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.equipmentServiceEntityKey = equipmentServiceEntityKey;
            ((IRoutingService)(this)).DeleteEquipmentService(inValue);
        }
        
        /// <summary>
        /// Forwards the request to move strategic stops to the service-chosen best position.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveStrategicStopsToBestPositionResponse IRoutingService.MoveStrategicStopsToBestPosition(MoveStrategicStopsToBestPositionRequest request) {
            return base.Channel.MoveStrategicStopsToBestPosition(request);
        }
        
        /// <summary>
        /// Takes an AutomaticPlacement, whereas MoveStrategicStops takes a Placement. Here the
        /// argument fills a request field named context, not regionContext as in the
        /// territory-creation calls. Each assignment must use the field name its own request type
        /// declares.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStrategicStopsToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placementDto) {
            MoveStrategicStopsToBestPositionRequest inValue = new MoveStrategicStopsToBestPositionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.moveStrategicStopsParameters = moveStrategicStopsParameters;
            inValue.placementDto = placementDto;
            // The response is kept only long enough to read its result field; the response object
            // itself is never handed to the caller.
            MoveStrategicStopsToBestPositionResponse retVal = ((IRoutingService)(this)).MoveStrategicStopsToBestPosition(inValue);
            return retVal.MoveStrategicStopsToBestPositionResult;
        }
        
        /// <summary>
        /// Forwards the strategic-stop move that uses an explicit placement.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveStrategicStopsResponse IRoutingService.MoveStrategicStops(MoveStrategicStopsRequest request) {
            return base.Channel.MoveStrategicStops(request);
        }
        
        /// <summary>
        /// Differs from the best-position variant only in its placement type and in its request and
        /// response types. Both return the ManipulationResult taken straight from the reply.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStrategicStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters, Fenrario.Apex.Client.Common.Core.Models.Placement placementDto) {
            MoveStrategicStopsRequest inValue = new MoveStrategicStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.moveStrategicStopsParameters = moveStrategicStopsParameters;
            inValue.placementDto = placementDto;
            MoveStrategicStopsResponse retVal = ((IRoutingService)(this)).MoveStrategicStops(inValue);
            return retVal.MoveStrategicStopsResult;
        }
        
        /// <summary>
        /// Forwards the removal of strategic stops from the given territories.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveStrategicStopsFromTerritoriesResponse IRoutingService.RemoveStrategicStopsFromTerritories(RemoveStrategicStopsFromTerritoriesRequest request) {
            return base.Channel.RemoveStrategicStopsFromTerritories(request);
        }
        
        /// <summary>
        /// Reuses MoveStrategicStopsParameters for a removal and adds an array of territory
        /// instances. A null or empty array is sent as given.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult RemoveStrategicStopsFromTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances) {
            RemoveStrategicStopsFromTerritoriesRequest inValue = new RemoveStrategicStopsFromTerritoriesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.moveStrategicStopsParameters = moveStrategicStopsParameters;
            inValue.territoryInstances = territoryInstances;
            RemoveStrategicStopsFromTerritoriesResponse retVal = ((IRoutingService)(this)).RemoveStrategicStopsFromTerritories(inValue);
            return retVal.RemoveStrategicStopsFromTerritoriesResult;
        }

        /// <summary>
        /// Forwards a whole batch of worker log events in one message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveWorkerLogEventsResponse IRoutingService.SaveWorkerLogEvents(SaveWorkerLogEventsRequest request) {
            return base.Channel.SaveWorkerLogEvents(request);
        }

        /// <summary>
        /// Returns the service's SaveResult array as received, one array for the whole batch. Any
        /// pairing of results with the input events is left to the caller.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveWorkerLogEvents(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.WorkerLogEvent[] workerLogEventDtos) {
            SaveWorkerLogEventsRequest inValue = new SaveWorkerLogEventsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.workerLogEventDtos = workerLogEventDtos;
            SaveWorkerLogEventsResponse retVal = ((IRoutingService)(this)).SaveWorkerLogEvents(inValue);
            return retVal.SaveWorkerLogEventsResult;
        }
        
        /// <summary>
        /// Forwards the move of recurring orders into a named territory.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveRecurringOrdersToTerritoryResponse IRoutingService.MoveRecurringOrdersToTerritory(MoveRecurringOrdersToTerritoryRequest request) {
            return base.Channel.MoveRecurringOrdersToTerritory(request);
        }
        
        /// <summary>
        /// All listed orders go to the one territoryInstance in a single request, and the service
        /// places them according to the AutomaticPlacement.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersToTerritory(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.DomainInstance territoryInstance, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placementDto) {
            MoveRecurringOrdersToTerritoryRequest inValue = new MoveRecurringOrdersToTerritoryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.recurringOrderInstances = recurringOrderInstances;
            inValue.territoryInstance = territoryInstance;
            inValue.placementDto = placementDto;
            MoveRecurringOrdersToTerritoryResponse retVal = ((IRoutingService)(this)).MoveRecurringOrdersToTerritory(inValue);
            return retVal.MoveRecurringOrdersToTerritoryResult;
        }
        
        /// <summary>
        /// Forwards the best-position move for recurring orders.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveRecurringOrdersToBestPositionResponse IRoutingService.MoveRecurringOrdersToBestPosition(MoveRecurringOrdersToBestPositionRequest request) {
            return base.Channel.MoveRecurringOrdersToBestPosition(request);
        }
        
        /// <summary>
        /// Unlike MoveRecurringOrdersToTerritory, this passes no target territory: the request
        /// holds only the orders and an AutomaticPlacement.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement) {
            MoveRecurringOrdersToBestPositionRequest inValue = new MoveRecurringOrdersToBestPositionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.recurringOrderInstances = recurringOrderInstances;
            inValue.placement = placement;
            MoveRecurringOrdersToBestPositionResponse retVal = ((IRoutingService)(this)).MoveRecurringOrdersToBestPosition(inValue);
            return retVal.MoveRecurringOrdersToBestPositionResult;
        }
        
        /// <summary>
        /// Forwards the general recurring-order move.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveRecurringOrdersResponse IRoutingService.MoveRecurringOrders(MoveRecurringOrdersRequest request) {
            return base.Channel.MoveRecurringOrders(request);
        }
        
        /// <summary>
        /// The request object is created on the signature line, but the build-then-dispatch
        /// sequence is the same as in the other wrappers. The placement here is the general
        /// Placement type, not AutomaticPlacement.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.Placement placement) {MoveRecurringOrdersRequest inValue = new MoveRecurringOrdersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.recurringOrderInstances = recurringOrderInstances;
            inValue.placement = placement;
            MoveRecurringOrdersResponse retVal = ((IRoutingService)(this)).MoveRecurringOrders(inValue);
            return retVal.MoveRecurringOrdersResult;
        }
        
        /// <summary>
        /// Forwards the recurring-order move that stays within a territory.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveRecurringOrdersWithinTerritoryResponse IRoutingService.MoveRecurringOrdersWithinTerritory(MoveRecurringOrdersWithinTerritoryRequest request) {
            return base.Channel.MoveRecurringOrdersWithinTerritory(request);
        }
        
        /// <summary>
        /// The only placement type accepted here is OnDayOrWeekPlacement, so callers cannot pass
        /// the broader Placement or AutomaticPlacement to this operation.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult MoveRecurringOrdersWithinTerritory(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.OnDayOrWeekPlacement placement) {
            MoveRecurringOrdersWithinTerritoryRequest inValue = new MoveRecurringOrdersWithinTerritoryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.recurringOrderInstances = recurringOrderInstances;
            inValue.placement = placement;
            MoveRecurringOrdersWithinTerritoryResponse retVal = ((IRoutingService)(this)).MoveRecurringOrdersWithinTerritory(inValue);
            return retVal.MoveRecurringOrdersWithinTerritoryResult;
        }
        
        /// <summary>
        /// Forwards the detach request for recurring orders.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveRecurringOrdersFromTerritoriesResponse IRoutingService.RemoveRecurringOrdersFromTerritories(RemoveRecurringOrdersFromTerritoriesRequest request) {
            return base.Channel.RemoveRecurringOrdersFromTerritories(request);
        }
        
        /// <summary>
        /// Both inputs are arrays, so one call carries every order and every territory to the
        /// service in a single message.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult RemoveRecurringOrdersFromTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances) {
            RemoveRecurringOrdersFromTerritoriesRequest inValue = new RemoveRecurringOrdersFromTerritoriesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.recurringOrderInstances = recurringOrderInstances;
            inValue.territoryInstances = territoryInstances;
            RemoveRecurringOrdersFromTerritoriesResponse retVal = ((IRoutingService)(this)).RemoveRecurringOrdersFromTerritories(inValue);
            return retVal.RemoveRecurringOrdersFromTerritoriesResult;
        }
        
        /// <summary>
        /// Forwards the service-pattern switch for recurring orders.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SwitchRecurringOrderServicePatternResponse IRoutingService.SwitchRecurringOrderServicePattern(SwitchRecurringOrderServicePatternRequest request) {
            return base.Channel.SwitchRecurringOrderServicePattern(request);
        }
        
        /// <summary>
        /// The result comes back as the same RecurringOrderManipulationResult type the move calls
        /// return, so callers can handle both kinds of result with one code path.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult SwitchRecurringOrderServicePattern(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SwitchRecurringOrderServicePatternParameters switchRecurringOrderServicePatternParameters, Fenrario.Apex.Client.Common.Core.Models.RecurringOrderPlacement placement) {
            SwitchRecurringOrderServicePatternRequest inValue = new SwitchRecurringOrderServicePatternRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.switchRecurringOrderServicePatternParameters = switchRecurringOrderServicePatternParameters;
            inValue.placement = placement;
            SwitchRecurringOrderServicePatternResponse retVal = ((IRoutingService)(this)).SwitchRecurringOrderServicePattern(inValue);
            return retVal.SwitchRecurringOrderServicePatternResult;
        }
        
        /// <summary>
        /// Forwards the coordinate override for a recurring order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OverrideCoordinateForRecurringOrderResponse IRoutingService.OverrideCoordinateForRecurringOrder(OverrideCoordinateForRecurringOrderRequest request) {
            return base.Channel.OverrideCoordinateForRecurringOrder(request);
        }
        
        /// <summary>
        /// Sends one order instance and a Coordinate; neither is validated on this side before the
        /// request goes out.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderManipulationResult OverrideCoordinateForRecurringOrder(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance orderInstance, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate) {
            OverrideCoordinateForRecurringOrderRequest inValue = new OverrideCoordinateForRecurringOrderRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.orderInstance = orderInstance;
            inValue.coordinate = coordinate;
            OverrideCoordinateForRecurringOrderResponse retVal = ((IRoutingService)(this)).OverrideCoordinateForRecurringOrder(inValue);
            return retVal.OverrideCoordinateForRecurringOrderResult;
        }
        
        /// <summary>
        /// Forwards the previous-days-and-weeks update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdatePreviousDaysAndWeeksResponse IRoutingService.UpdatePreviousDaysAndWeeks(UpdatePreviousDaysAndWeeksRequest request) {
            return base.Channel.UpdatePreviousDaysAndWeeks(request);
        }
        
        /// <summary>
        /// The only operation here whose context is typed SingleRegionContext rather than
        /// RegionContext, so a caller holding a RegionContext cannot pass it directly.
        /// </summary>
        public long UpdatePreviousDaysAndWeeks(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext context, Fenrario.Apex.Client.Common.Core.Models.UpdatePreviousDaysAndWeeksJobParameters parameters) {
            UpdatePreviousDaysAndWeeksRequest inValue = new UpdatePreviousDaysAndWeeksRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            UpdatePreviousDaysAndWeeksResponse retVal = ((IRoutingService)(this)).UpdatePreviousDaysAndWeeks(inValue);
            return retVal.UpdatePreviousDaysAndWeeksResult;
        }
        
        /// <summary>
        /// Forwards the location-summary lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRecurringOrdersLocationSummaryResponse IRoutingService.GetRecurringOrdersLocationSummary(GetRecurringOrdersLocationSummaryRequest request) {
            return base.Channel.GetRecurringOrdersLocationSummary(request);
        }
        
        /// <summary>
        /// Identifies orders by raw long keys instead of DomainInstance objects. The result array
        /// comes back exactly as the service built it.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.OrderLocationSummaryResult[] GetRecurringOrdersLocationSummary(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] recurringOrderEntityKeys) {
            GetRecurringOrdersLocationSummaryRequest inValue = new GetRecurringOrdersLocationSummaryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.recurringOrderEntityKeys = recurringOrderEntityKeys;
            GetRecurringOrdersLocationSummaryResponse retVal = ((IRoutingService)(this)).GetRecurringOrdersLocationSummary(inValue);
            return retVal.GetRecurringOrdersLocationSummaryResult;
        }
        
        /// <summary>
        /// Forwards the share request for one entity.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShareEntityResponse IRoutingService.ShareEntity(ShareEntityRequest request) {
            return base.Channel.ShareEntity(request);
        }
        
        /// <summary>
        /// The entity is named by key plus EntityType, and no region context is sent. The
        /// SaveResult array is returned unchanged.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ShareEntity(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long shareableEntityKey, Fenrario.Apex.Client.Common.Core.Models.EntityType shareableType, Fenrario.Apex.Client.Common.Core.Models.ShareableEntityAccessor[] shareableEntityAccessors) {
            ShareEntityRequest inValue = new ShareEntityRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.shareableEntityKey = shareableEntityKey;
            inValue.shareableType = shareableType;
            inValue.shareableEntityAccessors = shareableEntityAccessors;
            ShareEntityResponse retVal = ((IRoutingService)(this)).ShareEntity(inValue);
            return retVal.ShareEntityResult;
        }
        
        /// <summary>
        /// Forwards the create-or-update of shared access entries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateAndUpdateSharedEntityAccessResponse IRoutingService.CreateAndUpdateSharedEntityAccess(CreateAndUpdateSharedEntityAccessRequest request) {
            return base.Channel.CreateAndUpdateSharedEntityAccess(request);
        }
        
        /// <summary>
        /// Takes the same four arguments and returns the same result type as ShareEntity. Only the
        /// request type differs, and that is what selects this operation.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] CreateAndUpdateSharedEntityAccess(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long shareableEntityKey, Fenrario.Apex.Client.Common.Core.Models.EntityType shareableType, Fenrario.Apex.Client.Common.Core.Models.ShareableEntityAccessor[] shareableEntityAccessors) {
            CreateAndUpdateSharedEntityAccessRequest inValue = new CreateAndUpdateSharedEntityAccessRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.shareableEntityKey = shareableEntityKey;
            inValue.shareableType = shareableType;
            inValue.shareableEntityAccessors = shareableEntityAccessors;
            CreateAndUpdateSharedEntityAccessResponse retVal = ((IRoutingService)(this)).CreateAndUpdateSharedEntityAccess(inValue);
            return retVal.CreateAndUpdateSharedEntityAccessResult;
        }
        
        /// <summary>
        /// Forwards territory creation from recurring orders.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateTerritoriesResponse IRoutingService.CreateTerritories(CreateTerritoriesRequest request) {
            return base.Channel.CreateTerritories(request);
        }
        
        /// <summary>
        /// The options argument fills the request field named options. The long result is returned
        /// unchanged.
        /// </summary>
        public long CreateTerritories(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrders, Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesParameters options) {
            CreateTerritoriesRequest inValue = new CreateTerritoriesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.recurringOrders = recurringOrders;
            inValue.options = options;
            CreateTerritoriesResponse retVal = ((IRoutingService)(this)).CreateTerritories(inValue);
            return retVal.CreateTerritoriesResult;
        }

        /// <summary>
        /// Forwards strategic route creation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateStrategicRoutesResponse IRoutingService.CreateStrategicRoutes(CreateStrategicRoutesRequest request) {
            return base.Channel.CreateStrategicRoutes(request);
        }

        /// <summary>
        /// Takes territory instances, not recurring orders, as input, and
        /// StrategicRoutingParameters as its options.
        /// </summary>
        public long CreateStrategicRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territories, Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingParameters options) {
            CreateStrategicRoutesRequest inValue = new CreateStrategicRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.territories = territories;
            inValue.options = options;
            CreateStrategicRoutesResponse retVal = ((IRoutingService)(this)).CreateStrategicRoutes(inValue);
            return retVal.CreateStrategicRoutesResult;
        }
        
        /// <summary>
        /// Forwards the target-value calculation for territory creation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateCreateTerritoriesTargetsResponse IRoutingService.CalculateCreateTerritoriesTargets(CalculateCreateTerritoriesTargetsRequest request) {
            return base.Channel.CalculateCreateTerritoriesTargets(request);
        }
        
        /// <summary>
        /// Takes the same recurring-order array as CreateTerritories but its own parameters type,
        /// and returns CreateTerritoriesTargetValues as received.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesTargetValues CalculateCreateTerritoriesTargets(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrders, Fenrario.Apex.Client.Common.Core.Models.CalculateCreateTerritoriesTargetsParameters parameters) {
            CalculateCreateTerritoriesTargetsRequest inValue = new CalculateCreateTerritoriesTargetsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.recurringOrders = recurringOrders;
            inValue.parameters = parameters;
            CalculateCreateTerritoriesTargetsResponse retVal = ((IRoutingService)(this)).CalculateCreateTerritoriesTargets(inValue);
            return retVal.CalculateCreateTerritoriesTargetsResult;
        }
        
        /// <summary>
        /// Forwards the per-pass target calculation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateCreateTerritoriesTargetsForPassResponse IRoutingService.CalculateCreateTerritoriesTargetsForPass(CalculateCreateTerritoriesTargetsForPassRequest request) {
            return base.Channel.CalculateCreateTerritoriesTargetsForPass(request);
        }
        
        /// <summary>
        /// Uses CreateTerritoriesParameters, the options type CreateTerritories also takes, so one
        /// options object can feed both this calculation and the creation call.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesTargetValues CalculateCreateTerritoriesTargetsForPass(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrders, Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesParameters parameters) {
            CalculateCreateTerritoriesTargetsForPassRequest inValue = new CalculateCreateTerritoriesTargetsForPassRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.recurringOrders = recurringOrders;
            inValue.parameters = parameters;
            CalculateCreateTerritoriesTargetsForPassResponse retVal = ((IRoutingService)(this)).CalculateCreateTerritoriesTargetsForPass(inValue);
            return retVal.CalculateCreateTerritoriesTargetsForPassResult;
        }
        
        /// <summary>
        /// Forwards the daily-routes update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateDailyRoutesJobResponse IRoutingService.UpdateDailyRoutesJob(UpdateDailyRoutesJobRequest request) {
            return base.Channel.UpdateDailyRoutesJob(request);
        }
        
        /// <summary>
        /// Sends the region context and job parameters as given. The long result is returned
        /// without interpretation.
        /// </summary>
        public long UpdateDailyRoutesJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateDailyRoutesJobParameters parameters) {
            UpdateDailyRoutesJobRequest inValue = new UpdateDailyRoutesJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            UpdateDailyRoutesJobResponse retVal = ((IRoutingService)(this)).UpdateDailyRoutesJob(inValue);
            return retVal.UpdateDailyRoutesJobResult;
        }
        
        /// <summary>
        /// Forwards the day-shift request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShiftDaysJobResponse IRoutingService.ShiftDaysJob(ShiftDaysJobRequest request) {
            return base.Channel.ShiftDaysJob(request);
        }
        
        /// <summary>
        /// Sends ShiftDaysJobParameters unchanged. The long result is passed straight through to
        /// the caller.
        /// </summary>
        public long ShiftDaysJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ShiftDaysJobParameters parameters) {
            ShiftDaysJobRequest inValue = new ShiftDaysJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            ShiftDaysJobResponse retVal = ((IRoutingService)(this)).ShiftDaysJob(inValue);
            return retVal.ShiftDaysJobResult;
        }
        
        /// <summary>
        /// Forwards the transfer of recurring orders.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferRecurringOrdersToSessionResponse IRoutingService.TransferRecurringOrdersToSession(TransferRecurringOrdersToSessionRequest request) {
            return base.Channel.TransferRecurringOrdersToSession(request);
        }
        
        /// <summary>
        /// Like the other wrappers that return a long, this passes the service's result through
        /// unchanged. The client attaches no meaning to the number.
        /// </summary>
        public long TransferRecurringOrdersToSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.TransferRecurringOrdersParameters parameters) {
            TransferRecurringOrdersToSessionRequest inValue = new TransferRecurringOrdersToSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            TransferRecurringOrdersToSessionResponse retVal = ((IRoutingService)(this)).TransferRecurringOrdersToSession(inValue);
            return retVal.TransferRecurringOrdersToSessionResult;
        }
    }
}
