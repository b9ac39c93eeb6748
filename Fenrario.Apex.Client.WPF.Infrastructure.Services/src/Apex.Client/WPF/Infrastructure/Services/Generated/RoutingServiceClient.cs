/*
 * Exposes a remote routing service to the WPF client as ordinary method calls. Most operations
 * appear as a pair: a public method that takes loose arguments, and an explicit IRoutingService
 * member that takes a single request object. The public method creates a fresh request, copies
 * each argument into the field of the same role, and invokes the explicit member through a cast to
 * the interface. That member hands the request to the channel held by the ClientBase base class,
 * and the public method then either discards the response or returns its one result field. Calls
 * on one instance all travel over that same inherited channel.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {
        
        /// <summary>
        /// Packs the session header, region context, the route-note instances and the acknowledged
        /// flag into one AcknowledgeRouteNotesRequest and sends it through the interface member of
        /// the same name. The response is not read, so a caller learns of failure only through an
        /// exception coming out of the channel. No argument is checked: a null or empty
        /// routeNoteInstances array goes into the request exactly as passed, and how the service
        /// treats it is decided remotely.
        /// </summary>
        public void AcknowledgeRouteNotes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeNoteInstances, bool acknowledged) {
            // A new request object is built on every call, so nothing from an earlier call is
            // reused and two calls never share message state through this object.
            AcknowledgeRouteNotesRequest inValue = new AcknowledgeRouteNotesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeNoteInstances = routeNoteInstances;
            // The flag is copied unchanged, so the same method sends both true and false values;
            // nothing here inverts or defaults it.
            inValue.acknowledged = acknowledged;
            ((IRoutingService)(this)).AcknowledgeRouteNotes(inValue);
        }
        
        /// <summary>
        /// The Advanced browsable state hides this request-object form from editor completion lists
        /// under default settings, which points callers to the public overload with loose
        /// arguments. It has no effect at run time, and the member stays callable through any
        /// IRoutingService reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AcknowledgeRouteNotesForRoutesResponse IRoutingService.AcknowledgeRouteNotesForRoutes(AcknowledgeRouteNotesForRoutesRequest request) {
            // base.Channel is the IRoutingService proxy that ClientBase creates. The call blocks
            // until the reply arrives or the channel throws, and the exception reaches the caller
            // of the public wrapper unchanged, because neither this member nor the wrapper catches
            // anything.
            return base.Channel.AcknowledgeRouteNotesForRoutes(request);
        }
        
        /// <summary>
        /// Same shape as AcknowledgeRouteNotes, but the notes are picked by their routes: the array
        /// goes into routeInstances rather than routeNoteInstances. Both methods forward the flag
        /// as given and ignore the response, so a change to one request shape has to be made to the
        /// other separately.
        /// </summary>
        public void AcknowledgeRouteNotesForRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, bool acknowledged) {
            AcknowledgeRouteNotesForRoutesRequest inValue = new AcknowledgeRouteNotesForRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.acknowledged = acknowledged;
            ((IRoutingService)(this)).AcknowledgeRouteNotesForRoutes(inValue);
        }
        
        /// <summary>
        /// Like every explicit member in this class, this one is reachable only through the
        /// interface type, which is why each public wrapper casts this to IRoutingService before
        /// calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AssignRouterResponse IRoutingService.AssignRouter(AssignRouterRequest request) {
            return base.Channel.AssignRouter(request);
        }
        
        /// <summary>
        /// A single userEntityKey travels with the whole routeInstances array; the request has no
        /// per-route key. For example, two route instances with userEntityKey 42 produce one
        /// request holding both routes and the value 42, sent in one round trip. Giving routes to
        /// different users takes separate calls.
        /// </summary>
        public void AssignRouter(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, long userEntityKey) {
            AssignRouterRequest inValue = new AssignRouterRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.userEntityKey = userEntityKey;
            ((IRoutingService)(this)).AssignRouter(inValue);
        }
        
        /// <summary>
        /// Forwards the request object untouched; the response is returned whole to whoever calls
        /// through the interface, while the public overload below drops it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AssignDispatcherResponse IRoutingService.AssignDispatcher(AssignDispatcherRequest request) {
            return base.Channel.AssignDispatcher(request);
        }
        
        /// <summary>
        /// Mirrors AssignRouter field for field: session header, context, routeInstances and one
        /// userEntityKey. Only the request type and the interface member differ, so the two
        /// operations cannot share a request object even though their fields match.
        /// </summary>
        public void AssignDispatcher(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, long userEntityKey) {
            AssignDispatcherRequest inValue = new AssignDispatcherRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.userEntityKey = userEntityKey;
            ((IRoutingService)(this)).AssignDispatcher(inValue);
        }
        
        /// <summary>
        /// The response type exists for this operation even though the public overload returns
        /// nothing; an interface caller still receives it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AutoCompleteRouteResponse IRoutingService.AutoCompleteRoute(AutoCompleteRouteRequest request) {
            return base.Channel.AutoCompleteRoute(request);
        }
        
        /// <summary>
        /// Works on one routeInstance rather than an array, and carries an AutoCompleteRouteOptions
        /// object whose contents are passed through without inspection. A null options value is
        /// sent as null, since no default is supplied here.
        /// </summary>
        public void AutoCompleteRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, Fenrario.Apex.Client.Common.Core.Models.AutoCompleteRouteOptions options) {
            AutoCompleteRouteRequest inValue = new AutoCompleteRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.options = options;
            ((IRoutingService)(this)).AutoCompleteRoute(inValue);
        }
        
        /// <summary>
        /// Passes the request straight to the channel; the result field of the response is
        /// unwrapped by the public overload, not here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UncompleteRouteResponse IRoutingService.UncompleteRoute(UncompleteRouteRequest request) {
            return base.Channel.UncompleteRoute(request);
        }
        
        /// <summary>
        /// Returns the single SaveRouteResult carried in the response. Whatever the response holds
        /// in UncompleteRouteResult is handed back unchanged, including null if the service sends
        /// none, so callers must check the result themselves.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult UncompleteRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance) {
            UncompleteRouteRequest inValue = new UncompleteRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            // The cast is required because the explicit member cannot be called through the class
            // type; calling UncompleteRoute(inValue) on this directly would find only the
            // three-argument public overload and fail to compile.
            UncompleteRouteResponse retVal = ((IRoutingService)(this)).UncompleteRoute(inValue);
            // Unwrapping here means callers of the public overload never see
            // UncompleteRouteResponse, only its payload.
            return retVal.UncompleteRouteResult;
        }
        
        /// <summary>
        /// Forwards the batch request in one channel call; no splitting of the route array happens
        /// at either layer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetRoutesToPlanResponse IRoutingService.ResetRoutesToPlan(ResetRoutesToPlanRequest request) {
            return base.Channel.ResetRoutesToPlan(request);
        }
        
        /// <summary>
        /// Sends the whole routeInstances array in one request and returns the SaveRouteResult
        /// array from the response as is. This code does not compare the returned length or order
        /// with the routes sent; for three routes passed in, whatever array the service returns is
        /// what the caller gets.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ResetRoutesToPlan(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            ResetRoutesToPlanRequest inValue = new ResetRoutesToPlanRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            ResetRoutesToPlanResponse retVal = ((IRoutingService)(this)).ResetRoutesToPlan(inValue);
            return retVal.ResetRoutesToPlanResult;
        }
        
        /// <summary>
        /// Same forwarding as the other explicit members; the response object is created by the
        /// channel from the reply, not here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkRoutesForStagingResponse IRoutingService.MarkRoutesForStaging(MarkRoutesForStagingRequest request) {
            return base.Channel.MarkRoutesForStaging(request);
        }
        
        /// <summary>
        /// Same request shape as ResetRoutesToPlan, with the routes sent together and the result
        /// array returned unchanged. Reuse of one array instance across both calls is possible
        /// because neither method writes to it.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] MarkRoutesForStaging(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            MarkRoutesForStagingRequest inValue = new MarkRoutesForStagingRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            MarkRoutesForStagingResponse retVal = ((IRoutingService)(this)).MarkRoutesForStaging(inValue);
            return retVal.MarkRoutesForStagingResult;
        }
        
        /// <summary>
        /// Returns AdjustActualsResponse intact to interface callers; the public overload reads
        /// only AdjustActualsResult from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AdjustActualsResponse IRoutingService.AdjustActuals(AdjustActualsRequest request) {
            return base.Channel.AdjustActuals(request);
        }
        
        /// <summary>
        /// Carries the most arguments of the route operations: one route, a RouteActuals object and
        /// an array of RouteRetrievalOptions, all copied by reference into the request. The
        /// returned ManipulationResult is taken from the response field without inspection.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult AdjustActuals(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, Fenrario.Apex.Client.Common.Core.Models.RouteActuals routeActuals, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            AdjustActualsRequest inValue = new AdjustActualsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.routeActuals = routeActuals;
            inValue.retrievalOptions = retrievalOptions;
            // The call blocks until the service replies, so a caller on the WPF UI thread waits
            // for the full round trip here.
            AdjustActualsResponse retVal = ((IRoutingService)(this)).AdjustActuals(inValue);
            return retVal.AdjustActualsResult;
        }
        
        /// <summary>
        /// Forwards the request unchanged; the explicit member adds no session or context data of
        /// its own, so everything must already be set on the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AcknowledgeCanceledStopsResponse IRoutingService.AcknowledgeCanceledStops(AcknowledgeCanceledStopsRequest request) {
            return base.Channel.AcknowledgeCanceledStops(request);
        }
        
        /// <summary>
        /// Stops are named by their long entity keys under a single owning route instance, rather
        /// than as instances themselves. For example, keys 7 and 9 on one route go out as one
        /// request with stopEntityKeys holding both, plus the flag.
        /// </summary>
        public void AcknowledgeCanceledStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, bool acknowledged) {
            AcknowledgeCanceledStopsRequest inValue = new AcknowledgeCanceledStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.acknowledged = acknowledged;
            ((IRoutingService)(this)).AcknowledgeCanceledStops(inValue);
        }
        
        /// <summary>
        /// Same forwarding as AcknowledgeCanceledStops; the two operations use distinct request and
        /// response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AcknowledgeUnknownStopsResponse IRoutingService.AcknowledgeUnknownStops(AcknowledgeUnknownStopsRequest request) {
            return base.Channel.AcknowledgeUnknownStops(request);
        }
        
        /// <summary>
        /// Identical argument list and copy order to AcknowledgeCanceledStops; only the request
        /// type and the interface member differ, so passing stop keys to the wrong method would
        /// still compile.
        /// </summary>
        public void AcknowledgeUnknownStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, bool acknowledged) {
            AcknowledgeUnknownStopsRequest inValue = new AcknowledgeUnknownStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.acknowledged = acknowledged;
            ((IRoutingService)(this)).AcknowledgeUnknownStops(inValue);
        }
        
        /// <summary>
        /// The DateTime in the request is passed to the channel as set; no time-zone conversion
        /// occurs in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AssociateStationaryResourceEventWithStopsResponse IRoutingService.AssociateStationaryResourceEventWithStops(AssociateStationaryResourceEventWithStopsRequest request) {
            return base.Channel.AssociateStationaryResourceEventWithStops(request);
        }
        
        /// <summary>
        /// Ties a set of stop keys to one stationary event on a route, identified by its start
        /// timestamp. The DateTime is copied as given, including its Kind, so any conversion to the
        /// time the service expects has to happen before this call.
        /// </summary>
        public void AssociateStationaryResourceEventWithStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.DateTime stationaryEventStartTimestamp, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.AssociateStationaryResourceEventWithStopsOptions options) {
            AssociateStationaryResourceEventWithStopsRequest inValue = new AssociateStationaryResourceEventWithStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.stationaryEventStartTimestamp = stationaryEventStartTimestamp;
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.options = options;
            ((IRoutingService)(this)).AssociateStationaryResourceEventWithStops(inValue);
        }
        
        /// <summary>
        /// Forwards without touching the timestamp or the key array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddStopsUsingStationaryResourceEventResponse IRoutingService.AddStopsUsingStationaryResourceEvent(AddStopsUsingStationaryResourceEventRequest request) {
            return base.Channel.AddStopsUsingStationaryResourceEvent(request);
        }
        
        /// <summary>
        /// Takes service location keys rather than stop keys, together with the same route and
        /// stationary-event timestamp pair as the association method above. The options object is
        /// passed through, and a null array or null options is sent as is.
        /// </summary>
        public void AddStopsUsingStationaryResourceEvent(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.DateTime stationaryEventStartTimestamp, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.AddStopsUsingStationaryResourceEventOptions options) {
            AddStopsUsingStationaryResourceEventRequest inValue = new AddStopsUsingStationaryResourceEventRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.stationaryEventStartTimestamp = stationaryEventStartTimestamp;
            inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
            inValue.options = options;
            ((IRoutingService)(this)).AddStopsUsingStationaryResourceEvent(inValue);
        }
        
        /// <summary>
        /// The response carries the long key array that the public overload returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveAssociatedStopsResponse IRoutingService.RetrieveAssociatedStops(RetrieveAssociatedStopsRequest request) {
            return base.Channel.RetrieveAssociatedStops(request);
        }
        
        /// <summary>
        /// Uses the same route and timestamp pair as the two stationary-event methods above, adds
        /// ignoreUnknownStops, and returns the long keys from the response. An empty or null array
        /// comes back unchanged; nothing here turns null into an empty array.
        /// </summary>
        public long[] RetrieveAssociatedStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.DateTime stationaryEventStartTimestamp, bool ignoreUnknownStops) {
            RetrieveAssociatedStopsRequest inValue = new RetrieveAssociatedStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.stationaryEventStartTimestamp = stationaryEventStartTimestamp;
            inValue.ignoreUnknownStops = ignoreUnknownStops;
            RetrieveAssociatedStopsResponse retVal = ((IRoutingService)(this)).RetrieveAssociatedStops(inValue);
            return retVal.RetrieveAssociatedStopsResult;
        }
        
        /// <summary>
        /// Forwards the request; the response is available to interface callers even though the
        /// wrapper drops it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkStopAsUnserviceableResponse IRoutingService.MarkStopAsUnserviceable(MarkStopAsUnserviceableRequest request) {
            return base.Channel.MarkStopAsUnserviceable(request);
        }
        
        /// <summary>
        /// Acts on exactly one stop, given by a single stopEntityKey rather than an array, so
        /// marking several stops takes one call and one round trip each.
        /// </summary>
        public void MarkStopAsUnserviceable(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long stopEntityKey, Fenrario.Apex.Client.Common.Core.Models.MarkStopAsUnserviceableOptions options) {
            MarkStopAsUnserviceableRequest inValue = new MarkStopAsUnserviceableRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.stopEntityKey = stopEntityKey;
            inValue.options = options;
            ((IRoutingService)(this)).MarkStopAsUnserviceable(inValue);
        }
        
        /// <summary>
        /// Same pass-through as the other explicit members; no retry is attempted if the channel
        /// throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnarriveStopsResponse IRoutingService.UnarriveStops(UnarriveStopsRequest request) {
            return base.Channel.UnarriveStops(request);
        }
        
        /// <summary>
        /// Sends several stop keys for one route in a single request; the array reference goes into
        /// the request unchanged, so editing it before the call returns is not guarded against.
        /// </summary>
        public void UnarriveStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long[] stopEntityKeys) {
            UnarriveStopsRequest inValue = new UnarriveStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.stopEntityKeys = stopEntityKeys;
            ((IRoutingService)(this)).UnarriveStops(inValue);
        }
        
        /// <summary>
        /// The request already holds both the source key and the destination route by the time it
        /// reaches here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferResourceEventSetResponse IRoutingService.TransferResourceEventSet(TransferResourceEventSetRequest request) {
            return base.Channel.TransferResourceEventSet(request);
        }
        
        /// <summary>
        /// The first value is a key, not an instance, while the destination is a full route
        /// instance; the argument order matches the field order in which they are copied.
        /// </summary>
        public void TransferResourceEventSet(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long resourceEventSetEntityKey, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteInstance) {
            TransferResourceEventSetRequest inValue = new TransferResourceEventSetRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.resourceEventSetEntityKey = resourceEventSetEntityKey;
            inValue.destinationRouteInstance = destinationRouteInstance;
            ((IRoutingService)(this)).TransferResourceEventSet(inValue);
        }
        
        /// <summary>
        /// Forwards the suspend request; the result is unwrapped by the overload that follows.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SuspendRouteResponse IRoutingService.SuspendRoute(SuspendRouteRequest request) {
            return base.Channel.SuspendRoute(request);
        }
        
        /// <summary>
        /// Works on a single route and returns the ManipulationResult from the response unchanged,
        /// so any success or failure detail in it is left for the caller to read.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SuspendRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance) {
            SuspendRouteRequest inValue = new SuspendRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            SuspendRouteResponse retVal = ((IRoutingService)(this)).SuspendRoute(inValue);
            return retVal.SuspendRouteResult;
        }
        
        /// <summary>
        /// Passes the batch through in one call; the response holds the result array read by the
        /// public overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableAutonomousDispatchResponse IRoutingService.EnableAutonomousDispatch(EnableAutonomousDispatchRequest request) {
            return base.Channel.EnableAutonomousDispatch(request);
        }
        
        /// <summary>
        /// Sends all routes in one request and returns the ManipulationResult array as received; no
        /// pairing of results with input routes is done here.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] EnableAutonomousDispatch(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            EnableAutonomousDispatchRequest inValue = new EnableAutonomousDispatchRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            EnableAutonomousDispatchResponse retVal = ((IRoutingService)(this)).EnableAutonomousDispatch(inValue);
            return retVal.EnableAutonomousDispatchResult;
        }
        
        /// <summary>
        /// Same pass-through as EnableAutonomousDispatch, with its own request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisableAutonomousDispatchResponse IRoutingService.DisableAutonomousDispatch(DisableAutonomousDispatchRequest request) {
            return base.Channel.DisableAutonomousDispatch(request);
        }
        
        /// <summary>
        /// Takes the same arguments as EnableAutonomousDispatch and returns results the same way,
        /// so the two differ only in the operation they call on the channel.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DisableAutonomousDispatch(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            DisableAutonomousDispatchRequest inValue = new DisableAutonomousDispatchRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            DisableAutonomousDispatchResponse retVal = ((IRoutingService)(this)).DisableAutonomousDispatch(inValue);
            return retVal.DisableAutonomousDispatchResult;
        }
        
        /// <summary>
        /// Forwards the request; the boolean result is read by the public overload from the
        /// response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ForceAutonomousResequenceResponse IRoutingService.ForceAutonomousResequence(ForceAutonomousResequenceRequest request) {
            return base.Channel.ForceAutonomousResequence(request);
        }
        
        /// <summary>
        /// Returns the bool from the response as is; a false value is handed to the caller like any
        /// other reply and is not turned into an exception.
        /// </summary>
        public bool ForceAutonomousResequence(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            ForceAutonomousResequenceRequest inValue = new ForceAutonomousResequenceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            ForceAutonomousResequenceResponse retVal = ((IRoutingService)(this)).ForceAutonomousResequence(inValue);
            return retVal.ForceAutonomousResequenceResult;
        }
        
        /// <summary>
        /// The parameters object travels inside the request without being inspected here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateOptimalRouteMetricsResponse IRoutingService.CalculateOptimalRouteMetrics(CalculateOptimalRouteMetricsRequest request) {
            return base.Channel.CalculateOptimalRouteMetrics(request);
        }
        
        /// <summary>
        /// Sends one CalculateOptimalRouteMetricsParameters object and returns the long found in
        /// the response, unchanged; what the number refers to is decided by the service.
        /// </summary>
        public long CalculateOptimalRouteMetrics(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.CalculateOptimalRouteMetricsParameters parameters) {
            CalculateOptimalRouteMetricsRequest inValue = new CalculateOptimalRouteMetricsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            CalculateOptimalRouteMetricsResponse retVal = ((IRoutingService)(this)).CalculateOptimalRouteMetrics(inValue);
            return retVal.CalculateOptimalRouteMetricsResult;
        }
        
        /// <summary>
        /// Forwards the request as built; this operation's request carries no region context.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveEnterprisePerspectiveResponse IRoutingService.RemoveEnterprisePerspective(RemoveEnterprisePerspectiveRequest request) {
            return base.Channel.RemoveEnterprisePerspective(request);
        }
        
        /// <summary>
        /// Needs only the session header and one key; unlike the route operations there is no
        /// region context in this request. The SaveResult array is returned from the response
        /// unchanged.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] RemoveEnterprisePerspective(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long clientSharedPreferenceEntityKey) {
            RemoveEnterprisePerspectiveRequest inValue = new RemoveEnterprisePerspectiveRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientSharedPreferenceEntityKey = clientSharedPreferenceEntityKey;
            RemoveEnterprisePerspectiveResponse retVal = ((IRoutingService)(this)).RemoveEnterprisePerspective(inValue);
            return retVal.RemoveEnterprisePerspectiveResult;
        }
        
        /// <summary>
        /// Same forwarding as RemoveEnterprisePerspective, through a different interface member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveClientSharedPreferenceResponse IRoutingService.RemoveClientSharedPreference(RemoveClientSharedPreferenceRequest request) {
            return base.Channel.RemoveClientSharedPreference(request);
        }
        
        /// <summary>
        /// Same argument list as RemoveEnterprisePerspective but a different operation and request
        /// type, so choosing between them changes what the service is asked to remove.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] RemoveClientSharedPreference(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long clientSharedPreferenceEntityKey) {
            RemoveClientSharedPreferenceRequest inValue = new RemoveClientSharedPreferenceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientSharedPreferenceEntityKey = clientSharedPreferenceEntityKey;
            RemoveClientSharedPreferenceResponse retVal = ((IRoutingService)(this)).RemoveClientSharedPreference(inValue);
            return retVal.RemoveClientSharedPreferenceResult;
        }
        
        /// <summary>
        /// The request here uses a field named regionContext rather than context; the field name
        /// follows the request type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExportPlanningSolutionResponse IRoutingService.ExportPlanningSolution(ExportPlanningSolutionRequest request) {
            return base.Channel.ExportPlanningSolution(request);
        }
        
        /// <summary>
        /// Returns the long from the response unchanged, after sending the region context and an
        /// ExportPlanningSolutionJobParameters object in one request.
        /// </summary>
        public long ExportPlanningSolution(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters parameters) {
            ExportPlanningSolutionRequest inValue = new ExportPlanningSolutionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            ExportPlanningSolutionResponse retVal = ((IRoutingService)(this)).ExportPlanningSolution(inValue);
            return retVal.ExportPlanningSolutionResult;
        }
        
        /// <summary>
        /// Forwards the key-based lookup in one channel call regardless of how many keys the
        /// request holds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRoutesByEntityKeysResponse IRoutingService.RetrieveRoutesByEntityKeys(RetrieveRoutesByEntityKeysRequest request) {
            return base.Channel.RetrieveRoutesByEntityKeys(request);
        }
        
        /// <summary>
        /// Fetches routes by an array of long keys and returns the Route array from the response.
        /// This code does not check that every key produced a route or that the order matches the
        /// keys sent.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveRoutesByEntityKeys(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] entityKeys) {
            RetrieveRoutesByEntityKeysRequest inValue = new RetrieveRoutesByEntityKeysRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.entityKeys = entityKeys;
            RetrieveRoutesByEntityKeysResponse retVal = ((IRoutingService)(this)).RetrieveRoutesByEntityKeys(inValue);
            return retVal.RetrieveRoutesByEntityKeysResult;
        }
        
        /// <summary>
        /// Same pass-through as RetrieveRoutesByEntityKeys for a different entity type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRecurringOrdersByEntityKeysResponse IRoutingService.RetrieveRecurringOrdersByEntityKeys(RetrieveRecurringOrdersByEntityKeysRequest request) {
            return base.Channel.RetrieveRecurringOrdersByEntityKeys(request);
        }
        
        /// <summary>
        /// Mirrors RetrieveRoutesByEntityKeys with the same three arguments, returning
        /// RecurringOrder objects instead of routes.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RecurringOrder[] RetrieveRecurringOrdersByEntityKeys(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] entityKeys) {
            RetrieveRecurringOrdersByEntityKeysRequest inValue = new RetrieveRecurringOrdersByEntityKeysRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.entityKeys = entityKeys;
            RetrieveRecurringOrdersByEntityKeysResponse retVal = ((IRoutingService)(this)).RetrieveRecurringOrdersByEntityKeys(inValue);
            return retVal.RetrieveRecurringOrdersByEntityKeysResult;
        }
        
        /// <summary>
        /// Forwards the options-bearing request; the long result is unwrapped by the overload
        /// below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BuildSameDayMatricesResponse IRoutingService.BuildSameDayMatrices(BuildSameDayMatricesRequest request) {
            return base.Channel.BuildSameDayMatrices(request);
        }
        
        /// <summary>
        /// Sends the region context and a BuildSameDayMatricesOptions object and returns the long
        /// in the response unchanged.
        /// </summary>
        public long BuildSameDayMatrices(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.BuildSameDayMatricesOptions options) {
            BuildSameDayMatricesRequest inValue = new BuildSameDayMatricesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            BuildSameDayMatricesResponse retVal = ((IRoutingService)(this)).BuildSameDayMatrices(inValue);
            return retVal.BuildSameDayMatricesResult;
        }
        
        /// <summary>
        /// Forwards the request; the response is discarded by the public overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveServiceLocationWorkerSubscriptionsResponse IRoutingService.SaveServiceLocationWorkerSubscriptions(SaveServiceLocationWorkerSubscriptionsRequest request) {
            return base.Channel.SaveServiceLocationWorkerSubscriptions(request);
        }
        
        /// <summary>
        /// Sends one service location key with an array of worker keys in the field
        /// DSDVisibleWorkersEntityKeys; the array reference is copied as passed, so a null or empty
        /// array reaches the service unaltered.
        /// </summary>
        public void SaveServiceLocationWorkerSubscriptions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long serviceLocationEntityKey, long[] DSDVisibleWorkersEntityKeys) {
            SaveServiceLocationWorkerSubscriptionsRequest inValue = new SaveServiceLocationWorkerSubscriptionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.serviceLocationEntityKey = serviceLocationEntityKey;
            inValue.DSDVisibleWorkersEntityKeys = DSDVisibleWorkersEntityKeys;
            ((IRoutingService)(this)).SaveServiceLocationWorkerSubscriptions(inValue);
        }
        
        /// <summary>
        /// The request carries only the session header and the parameters object, with no region
        /// context.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveCorrespondenceResponse IRoutingService.SaveCorrespondence(SaveCorrespondenceRequest request) {
            return base.Channel.SaveCorrespondence(request);
        }
        
        /// <summary>
        /// Returns the single SaveResult from the response; unlike most operations here, no region
        /// context is sent.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult SaveCorrespondence(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SaveCorrespondenceParameters parameters) {
            SaveCorrespondenceRequest inValue = new SaveCorrespondenceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            SaveCorrespondenceResponse retVal = ((IRoutingService)(this)).SaveCorrespondence(inValue);
            return retVal.SaveCorrespondenceResult;
        }
        
        /// <summary>
        /// Same pass-through as SaveCorrespondence, through its own request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCorrespondenceForWorkerResponse IRoutingService.CreateCorrespondenceForWorker(CreateCorrespondenceForWorkerRequest request) {
            return base.Channel.CreateCorrespondenceForWorker(request);
        }
        
        /// <summary>
        /// Carries a CreateCorrespondenceForWorkerArgs object as the whole payload besides the
        /// session header, and returns one SaveResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateCorrespondenceForWorker(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CreateCorrespondenceForWorkerArgs args) {
            CreateCorrespondenceForWorkerRequest inValue = new CreateCorrespondenceForWorkerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.args = args;
            CreateCorrespondenceForWorkerResponse retVal = ((IRoutingService)(this)).CreateCorrespondenceForWorker(inValue);
            return retVal.CreateCorrespondenceForWorkerResult;
        }
        
        /// <summary>
        /// Forwards the batch of status updates in one channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateCorrespondenceStatusForWorkerResponse IRoutingService.UpdateCorrespondenceStatusForWorker(UpdateCorrespondenceStatusForWorkerRequest request) {
            return base.Channel.UpdateCorrespondenceStatusForWorker(request);
        }
        
        /// <summary>
        /// One worker key applies to the whole argsList array, so every entry in the array is sent
        /// under that same worker; the SaveResult array comes back as received.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateCorrespondenceStatusForWorker(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long workerEntityKey, Fenrario.Apex.Client.Common.Core.Models.UpdateCorrespondenceStatusForWorkerArgs[] argsList) {
            UpdateCorrespondenceStatusForWorkerRequest inValue = new UpdateCorrespondenceStatusForWorkerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.workerEntityKey = workerEntityKey;
            inValue.argsList = argsList;
            UpdateCorrespondenceStatusForWorkerResponse retVal = ((IRoutingService)(this)).UpdateCorrespondenceStatusForWorker(inValue);
            return retVal.UpdateCorrespondenceStatusForWorkerResult;
        }
        
        /// <summary>
        /// The whole response is returned to the interface caller with no unwrapping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateEmailSenderVerificationStatusResponse IRoutingService.UpdateEmailSenderVerificationStatus(UpdateEmailSenderVerificationStatusRequest request) {
            // Hands the request to the channel and returns what it replies, as the other explicit
            // members do.
            return base.Channel.UpdateEmailSenderVerificationStatus(request);
        }
    }
}
