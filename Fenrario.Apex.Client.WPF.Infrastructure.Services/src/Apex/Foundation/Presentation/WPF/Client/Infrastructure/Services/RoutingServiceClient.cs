/*
 * Wraps a WCF routing service contract for a WPF client, with each operation written in two forms.
 * The explicit IRoutingService implementation hands a request object straight to the ClientBase
 * channel. The public method takes loose arguments, builds a new request holding the session
 * header and those arguments, calls the explicit form through an IRoutingService cast, and returns
 * the single result field of the response. The class keeps no state between calls beyond what
 * ClientBase holds for its channel, and it checks no argument on the client side, so any rejection
 * of bad input happens past the channel.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using Fenrario.Apex.Client.Common.Core.Models;
    
    
    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {
        /// <summary>
        /// EditorBrowsableState.Advanced hides the request-object form from IntelliSense under
        /// default editor settings, so callers see the argument-list overloads first; the member
        /// still compiles and runs normally when called through an IRoutingService reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendOrganizationUpdateToRnaResponse IRoutingService.SendOrganizationUpdateToRna(SendOrganizationUpdateToRnaRequest request) {
            // base.Channel is the proxy that ClientBase supplies for IRoutingService; the call is
            // synchronous and blocks until the response message arrives or the channel throws, for
            // example a FaultException or CommunicationException.
            return base.Channel.SendOrganizationUpdateToRna(request);
        }
        
        /// <summary>
        /// Trace with organization "Org-1": a request is built with SessionHeader and organization
        /// set, sent through the explicit implementation above to the channel, and the bool in
        /// SendOrganizationUpdateToRnaResult is returned unchanged.
        /// </summary>
        public bool SendOrganizationUpdateToRna(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string organization) {
            // A new request object is made on every call, so no field value from an earlier call
            // carries into this one.
            SendOrganizationUpdateToRnaRequest inValue = new SendOrganizationUpdateToRnaRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.organization = organization;
            // The cast is needed because an explicit interface implementation can only be reached
            // through the interface type; without it the call would bind to this public overload,
            // whose parameter list does not accept a request object, and it would not compile.
            SendOrganizationUpdateToRnaResponse retVal = ((IRoutingService)(this)).SendOrganizationUpdateToRna(inValue);
            // Reading the result field expects the channel to have returned a response object; a
            // null response would surface here as a NullReferenceException rather than as a
            // service fault.
            return retVal.SendOrganizationUpdateToRnaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendDriverUpdateToRnaResponse IRoutingService.SendDriverUpdateToRna(SendDriverUpdateToRnaRequest request) {
            return base.Channel.SendDriverUpdateToRna(request);
        }
        
        /// <summary>
        /// Same shape as SendOrganizationUpdateToRna, with the driver string in place of the
        /// organization string; for example driver "D-7" ends up in inValue.driver, and the
        /// service's bool comes back unchanged.
        /// </summary>
        public bool SendDriverUpdateToRna(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string driver) {
            SendDriverUpdateToRnaRequest inValue = new SendDriverUpdateToRnaRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.driver = driver;
            SendDriverUpdateToRnaResponse retVal = ((IRoutingService)(this)).SendDriverUpdateToRna(inValue);
            // A false answer from the service is returned as false with no exception; only
            // transport or service faults raised by the channel call throw.
            return retVal.SendDriverUpdateToRnaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendVehicleUpdateToRnaResponse IRoutingService.SendVehicleUpdateToRna(SendVehicleUpdateToRnaRequest request) {
            return base.Channel.SendVehicleUpdateToRna(request);
        }
        
        /// <summary>
        /// The vehicle string is not checked here; what the service does with an empty or null
        /// value is decided past the channel.
        /// </summary>
        public bool SendVehicleUpdateToRna(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string vehicle) {
            SendVehicleUpdateToRnaRequest inValue = new SendVehicleUpdateToRnaRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.vehicle = vehicle;
            SendVehicleUpdateToRnaResponse retVal = ((IRoutingService)(this)).SendVehicleUpdateToRna(inValue);
            return retVal.SendVehicleUpdateToRnaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueTestSmsMessageUsingProviderSettingsResponse IRoutingService.EnqueueTestSmsMessageUsingProviderSettings(EnqueueTestSmsMessageUsingProviderSettingsRequest request) {
            return base.Channel.EnqueueTestSmsMessageUsingProviderSettings(request);
        }
        
        /// <summary>
        /// Unlike the methods around it, this one returns void: the response is received and then
        /// dropped, so a caller learns of a failure only through an exception from the channel
        /// call. providerSettings, recipient and message travel in one request alongside the
        /// session header.
        /// </summary>
        public void EnqueueTestSmsMessageUsingProviderSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.Region.MessagingProviderSettings providerSettings, string recipient, string message) {
            EnqueueTestSmsMessageUsingProviderSettingsRequest inValue = new EnqueueTestSmsMessageUsingProviderSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.providerSettings = providerSettings;
            inValue.recipient = recipient;
            inValue.message = message;
            // Because the contract returns a response type, the call still waits for the reply
            // message before the method returns, and nothing here catches an exception from it.
            EnqueueTestSmsMessageUsingProviderSettingsResponse retVal = ((IRoutingService)(this)).EnqueueTestSmsMessageUsingProviderSettings(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CombineRoutesResponse IRoutingService.CombineRoutes(CombineRoutesRequest request) {
            return base.Channel.CombineRoutes(request);
        }
        
        /// <summary>
        /// One destination route and an array of source routes go in a single request, so the
        /// combine is one round trip whatever the number of sources; the outcome is the
        /// ManipulationResult read from CombineRoutesResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult CombineRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteInstance, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] sourceRouteInstances, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            CombineRoutesRequest inValue = new CombineRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.destinationRouteInstance = destinationRouteInstance;
            inValue.sourceRouteInstances = sourceRouteInstances;
            inValue.retrievalOptions = retrievalOptions;
            CombineRoutesResponse retVal = ((IRoutingService)(this)).CombineRoutes(inValue);
            return retVal.CombineRoutesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SplitRouteResponse IRoutingService.SplitRoute(SplitRouteRequest request) {
            return base.Channel.SplitRoute(request);
        }
        
        /// <summary>
        /// Unlike most manipulation calls here, retrievalOptions is a single RouteRetrievalOptions
        /// value, not an array; splitRouteOptions is a SplitRouteOptionsDto that is passed through
        /// untouched.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SplitRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, Fenrario.Apex.Client.Common.Core.Models.SplitRouteOptionsDto splitRouteOptions, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions retrievalOptions) {
            SplitRouteRequest inValue = new SplitRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.splitRouteOptions = splitRouteOptions;
            inValue.retrievalOptions = retrievalOptions;
            SplitRouteResponse retVal = ((IRoutingService)(this)).SplitRoute(inValue);
            return retVal.SplitRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveStopsResponse IRoutingService.MoveStops(MoveStopsRequest request) {
            return base.Channel.MoveStops(request);
        }
        
        /// <summary>
        /// Stops are named by long entity keys within owningRouteInstance, and the target comes
        /// from a Placement. An empty stopEntityKeys array is forwarded without a check.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveStopsRequest inValue = new MoveStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveStopsResponse retVal = ((IRoutingService)(this)).MoveStops(inValue);
            return retVal.MoveStopsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveStopsByIdentitiesResponse IRoutingService.MoveStopsByIdentities(MoveStopsByIdentitiesRequest request) {
            return base.Channel.MoveStopsByIdentities(request);
        }
        
        /// <summary>
        /// Takes the same arguments as MoveStops except that stops are named by Stop.Identity
        /// values instead of long keys, and it goes to its own request type and operation.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsByIdentities(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.Stop.Identity[] stopIdentities, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveStopsByIdentitiesRequest inValue = new MoveStopsByIdentitiesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.stopIdentities = stopIdentities;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveStopsByIdentitiesResponse retVal = ((IRoutingService)(this)).MoveStopsByIdentities(inValue);
            return retVal.MoveStopsByIdentitiesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveStopsToBestPositionResponse IRoutingService.MoveStopsToBestPosition(MoveStopsToBestPositionRequest request) {
            return base.Channel.MoveStopsToBestPosition(request);
        }
        
        /// <summary>
        /// Differs from MoveStops only in taking an AutomaticPlacement instead of a Placement, the
        /// same split seen in MoveOrdersToBestPosition, MoveToBestPositionOnRoute and
        /// MoveUnassignedOrderGroupsToBestPosition.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveStopsToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveStopsToBestPositionRequest inValue = new MoveStopsToBestPositionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveStopsToBestPositionResponse retVal = ((IRoutingService)(this)).MoveStopsToBestPosition(inValue);
            return retVal.MoveStopsToBestPositionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveOrdersResponse IRoutingService.MoveOrders(MoveOrdersRequest request) {
            return base.Channel.MoveOrders(request);
        }
        
        /// <summary>
        /// Orders are named by DomainInstance values and no owning route is passed, so the request
        /// carries only context, the orders, the Placement and the retrieval options besides the
        /// session header.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] orderInstances, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveOrdersRequest inValue = new MoveOrdersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.orderInstances = orderInstances;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveOrdersResponse retVal = ((IRoutingService)(this)).MoveOrders(inValue);
            return retVal.MoveOrdersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveOrdersToBestPositionResponse IRoutingService.MoveOrdersToBestPosition(MoveOrdersToBestPositionRequest request) {
            return base.Channel.MoveOrdersToBestPosition(request);
        }
        
        /// <summary>
        /// AutomaticPlacement counterpart of MoveOrders, with an argument list that is otherwise
        /// the same.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveOrdersToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] orderInstances, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveOrdersToBestPositionRequest inValue = new MoveOrdersToBestPositionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.orderInstances = orderInstances;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveOrdersToBestPositionResponse retVal = ((IRoutingService)(this)).MoveOrdersToBestPosition(inValue);
            return retVal.MoveOrdersToBestPositionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveToRouteResponse IRoutingService.MoveToRoute(MoveToRouteRequest request) {
            return base.Channel.MoveToRoute(request);
        }
        
        /// <summary>
        /// What is moved is described by one MoveToRouteParameters object rather than by separate
        /// arrays, so a field added to that type changes what is sent without any change to this
        /// method.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveToRouteParameters moveToRouteParameters, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveToRouteRequest inValue = new MoveToRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.moveToRouteParameters = moveToRouteParameters;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveToRouteResponse retVal = ((IRoutingService)(this)).MoveToRoute(inValue);
            return retVal.MoveToRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveToRouteAndTemporaryGeocodeResponse IRoutingService.MoveToRouteAndTemporaryGeocode(MoveToRouteAndTemporaryGeocodeRequest request) {
            return base.Channel.MoveToRouteAndTemporaryGeocode(request);
        }
        
        /// <summary>
        /// Takes exactly the same arguments as MoveToRoute; on this side the only difference is the
        /// request type, and therefore the service operation, that the call goes to.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToRouteAndTemporaryGeocode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveToRouteParameters moveToRouteParameters, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveToRouteAndTemporaryGeocodeRequest inValue = new MoveToRouteAndTemporaryGeocodeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.moveToRouteParameters = moveToRouteParameters;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveToRouteAndTemporaryGeocodeResponse retVal = ((IRoutingService)(this)).MoveToRouteAndTemporaryGeocode(inValue);
            return retVal.MoveToRouteAndTemporaryGeocodeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveToBestPositionOnRouteResponse IRoutingService.MoveToBestPositionOnRoute(MoveToBestPositionOnRouteRequest request) {
            return base.Channel.MoveToBestPositionOnRoute(request);
        }
        
        /// <summary>
        /// Pairs MoveToRouteParameters with an AutomaticPlacement, following the pattern of the
        /// other best-position calls.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveToBestPositionOnRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveToRouteParameters moveToRouteParameters, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveToBestPositionOnRouteRequest inValue = new MoveToBestPositionOnRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.moveToRouteParameters = moveToRouteParameters;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveToBestPositionOnRouteResponse retVal = ((IRoutingService)(this)).MoveToBestPositionOnRoute(inValue);
            return retVal.MoveToBestPositionOnRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OptimizeRoutesResponse IRoutingService.OptimizeRoutes(OptimizeRoutesRequest request) {
            return base.Channel.OptimizeRoutes(request);
        }
        
        /// <summary>
        /// Returns an OptimizeResult rather than a ManipulationResult and takes no retrieval
        /// options; several routes go in one call, with a single OptimizeOptions value set once on
        /// the request.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.OptimizeResult OptimizeRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.OptimizeOptions options) {
            OptimizeRoutesRequest inValue = new OptimizeRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.options = options;
            OptimizeRoutesResponse retVal = ((IRoutingService)(this)).OptimizeRoutes(inValue);
            // OptimizeRoutesResult is returned as it arrives, so a null result from the service
            // becomes a null return here.
            return retVal.OptimizeRoutesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SequenceRouteResponse IRoutingService.SequenceRoute(SequenceRouteRequest request) {
            return base.Channel.SequenceRoute(request);
        }
        
        /// <summary>
        /// Sequences a single route using SequenceOptions; SequenceRange takes the same arguments
        /// plus a starting and an ending stop key.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SequenceRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, Fenrario.Apex.Client.Common.Core.Models.SequenceOptions options, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            SequenceRouteRequest inValue = new SequenceRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.options = options;
            inValue.retrievalOptions = retrievalOptions;
            SequenceRouteResponse retVal = ((IRoutingService)(this)).SequenceRoute(inValue);
            return retVal.SequenceRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SequenceRangeResponse IRoutingService.SequenceRange(SequenceRangeRequest request) {
            return base.Channel.SequenceRange(request);
        }
        
        /// <summary>
        /// The two stop keys are passed as given: for startingStopEntityKey 10 and
        /// endingStopEntityKey 25 the request holds exactly 10 and 25, and the client checks
        /// neither their order nor that both stops belong to routeInstance.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult SequenceRange(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long startingStopEntityKey, long endingStopEntityKey, Fenrario.Apex.Client.Common.Core.Models.SequenceOptions options, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            SequenceRangeRequest inValue = new SequenceRangeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.startingStopEntityKey = startingStopEntityKey;
            inValue.endingStopEntityKey = endingStopEntityKey;
            inValue.options = options;
            inValue.retrievalOptions = retrievalOptions;
            SequenceRangeResponse retVal = ((IRoutingService)(this)).SequenceRange(inValue);
            return retVal.SequenceRangeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SuggestRouteSequenceResponse IRoutingService.SuggestRouteSequence(SuggestRouteSequenceRequest request) {
            return base.Channel.SuggestRouteSequence(request);
        }
        
        /// <summary>
        /// Returns a RouteOptimizationSuggestion rather than a ManipulationResult and takes no
        /// retrieval options; the options argument and the request field share the name optionsDto.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationSuggestion SuggestRouteSequence(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, Fenrario.Apex.Client.Common.Core.Models.SequenceOptions optionsDto) {
            SuggestRouteSequenceRequest inValue = new SuggestRouteSequenceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.optionsDto = optionsDto;
            SuggestRouteSequenceResponse retVal = ((IRoutingService)(this)).SuggestRouteSequence(inValue);
            return retVal.SuggestRouteSequenceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnassignOrdersResponse IRoutingService.UnassignOrders(UnassignOrdersRequest request) {
            return base.Channel.UnassignOrders(request);
        }
        
        /// <summary>
        /// The orders go in orderEntityKeys, a DomainInstance array, together with a
        /// RemoveOrderOptions value and the retrieval options, all copied onto request fields of
        /// the same names.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UnassignOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] orderEntityKeys, Fenrario.Apex.Client.Common.Core.Models.RemoveOrderOptions removeOrderOptions, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            UnassignOrdersRequest inValue = new UnassignOrdersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.orderEntityKeys = orderEntityKeys;
            inValue.removeOrderOptions = removeOrderOptions;
            inValue.retrievalOptions = retrievalOptions;
            UnassignOrdersResponse retVal = ((IRoutingService)(this)).UnassignOrders(inValue);
            return retVal.UnassignOrdersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveStopsResponse IRoutingService.RemoveStops(RemoveStopsRequest request) {
            return base.Channel.RemoveStops(request);
        }
        
        /// <summary>
        /// Stops are passed as an array of RouteStopInstances, so several entries travel in a
        /// single request with one RemoveStopOptions value shared by all of them.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult RemoveStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RouteStopInstances[] stops, Fenrario.Apex.Client.Common.Core.Models.RemoveStopOptions removeStopOptions, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            RemoveStopsRequest inValue = new RemoveStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.stops = stops;
            inValue.removeStopOptions = removeStopOptions;
            inValue.retrievalOptions = retrievalOptions;
            RemoveStopsResponse retVal = ((IRoutingService)(this)).RemoveStops(inValue);
            return retVal.RemoveStopsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeTaskCancellationStateResponse IRoutingService.ChangeTaskCancellationState(ChangeTaskCancellationStateRequest request) {
            return base.Channel.ChangeTaskCancellationState(request);
        }
        
        /// <summary>
        /// The single bool cancel is set once for the whole tasks array, so one call cannot give
        /// different entries different states.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult ChangeTaskCancellationState(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RouteStopTaskInstances[] tasks, bool cancel, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            ChangeTaskCancellationStateRequest inValue = new ChangeTaskCancellationStateRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.tasks = tasks;
            inValue.cancel = cancel;
            inValue.retrievalOptions = retrievalOptions;
            ChangeTaskCancellationStateResponse retVal = ((IRoutingService)(this)).ChangeTaskCancellationState(inValue);
            return retVal.ChangeTaskCancellationStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeCancellationOrderStateResponse IRoutingService.ChangeCancellationOrderState(ChangeCancellationOrderStateRequest request) {
            return base.Channel.ChangeCancellationOrderState(request);
        }
        
        /// <summary>
        /// Takes RouteStopTaskInstances like ChangeTaskCancellationState, but carries isCancelled,
        /// a long orderCancelReasonCodeIdentifier and isAllowedOnEveryRouteState instead of
        /// retrieval options; all three values go through unchanged.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult ChangeCancellationOrderState(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RouteStopTaskInstances[] tasks, bool isCancelled, long orderCancelReasonCodeIdentifier, bool isAllowedOnEveryRouteState) {
            ChangeCancellationOrderStateRequest inValue = new ChangeCancellationOrderStateRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.tasks = tasks;
            inValue.isCancelled = isCancelled;
            inValue.orderCancelReasonCodeIdentifier = orderCancelReasonCodeIdentifier;
            inValue.isAllowedOnEveryRouteState = isAllowedOnEveryRouteState;
            ChangeCancellationOrderStateResponse retVal = ((IRoutingService)(this)).ChangeCancellationOrderState(inValue);
            return retVal.ChangeCancellationOrderStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveUnassignedOrderGroupsResponse IRoutingService.MoveUnassignedOrderGroups(MoveUnassignedOrderGroupsRequest request) {
            return base.Channel.MoveUnassignedOrderGroups(request);
        }
        
        /// <summary>
        /// Moves unassigned order groups, named by DomainInstance, using a manual Placement;
        /// MoveUnassignedOrderGroupsEx goes to a separate operation and adds an options argument.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroups(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroupInstances, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveUnassignedOrderGroupsRequest inValue = new MoveUnassignedOrderGroupsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.unassignedOrderGroupInstances = unassignedOrderGroupInstances;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveUnassignedOrderGroupsResponse retVal = ((IRoutingService)(this)).MoveUnassignedOrderGroups(inValue);
            return retVal.MoveUnassignedOrderGroupsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveUnassignedOrderGroupsExResponse IRoutingService.MoveUnassignedOrderGroupsEx(MoveUnassignedOrderGroupsExRequest request) {
            return base.Channel.MoveUnassignedOrderGroupsEx(request);
        }
        
        /// <summary>
        /// Same arguments as MoveUnassignedOrderGroups plus moveUnassignedOrderGroupsOptions, which
        /// sits between placement and retrievalOptions in the parameter list.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsEx(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroupInstances, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.MoveUnassignedOrderGroupsOptions moveUnassignedOrderGroupsOptions, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveUnassignedOrderGroupsExRequest inValue = new MoveUnassignedOrderGroupsExRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.unassignedOrderGroupInstances = unassignedOrderGroupInstances;
            inValue.placement = placement;
            inValue.moveUnassignedOrderGroupsOptions = moveUnassignedOrderGroupsOptions;
            inValue.retrievalOptions = retrievalOptions;
            MoveUnassignedOrderGroupsExResponse retVal = ((IRoutingService)(this)).MoveUnassignedOrderGroupsEx(inValue);
            return retVal.MoveUnassignedOrderGroupsExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveUnassignedOrderGroupsToBestPositionResponse IRoutingService.MoveUnassignedOrderGroupsToBestPosition(MoveUnassignedOrderGroupsToBestPositionRequest request) {
            return base.Channel.MoveUnassignedOrderGroupsToBestPosition(request);
        }
        
        /// <summary>
        /// AutomaticPlacement form of the unassigned order group move, with no extra options
        /// argument.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult MoveUnassignedOrderGroupsToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroupInstances, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            MoveUnassignedOrderGroupsToBestPositionRequest inValue = new MoveUnassignedOrderGroupsToBestPositionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.unassignedOrderGroupInstances = unassignedOrderGroupInstances;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            MoveUnassignedOrderGroupsToBestPositionResponse retVal = ((IRoutingService)(this)).MoveUnassignedOrderGroupsToBestPosition(inValue);
            return retVal.MoveUnassignedOrderGroupsToBestPositionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteRoutesResponse IRoutingService.DeleteRoutes(DeleteRoutesRequest request) {
            return base.Channel.DeleteRoutes(request);
        }
        
        /// <summary>
        /// The only operation here that returns an array of ManipulationResult. The array from the
        /// response is handed back as is, so callers get whatever length and entries the service
        /// sends.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] DeleteRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            DeleteRoutesRequest inValue = new DeleteRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            DeleteRoutesResponse retVal = ((IRoutingService)(this)).DeleteRoutes(inValue);
            return retVal.DeleteRoutesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartDeleteRoutesJobResponse IRoutingService.StartDeleteRoutesJob(StartDeleteRoutesJobRequest request) {
            return base.Channel.StartDeleteRoutesJob(request);
        }
        
        /// <summary>
        /// Returns the long held in StartDeleteRoutesJobResult instead of per-route results, and
        /// takes a DeleteRoutesJobParameters value where DeleteRoutes takes a route array.
        /// </summary>
        public long StartDeleteRoutesJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DeleteRoutesJobParameters parameters) {
            StartDeleteRoutesJobRequest inValue = new StartDeleteRoutesJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            StartDeleteRoutesJobResponse retVal = ((IRoutingService)(this)).StartDeleteRoutesJob(inValue);
            return retVal.StartDeleteRoutesJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FlipRoutesResponse IRoutingService.FlipRoutes(FlipRoutesRequest request) {
            // Only the request-object form is declared for FlipRoutes in this class, so a caller
            // here builds a FlipRoutesRequest and calls through an IRoutingService reference; the
            // whole response comes back rather than a single result field.
            return base.Channel.FlipRoutes(request);
        }
    }
}
