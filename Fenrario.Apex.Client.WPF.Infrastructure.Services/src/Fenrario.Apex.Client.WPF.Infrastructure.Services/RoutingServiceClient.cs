/*
 * Gives the client side of a routing service over a WCF channel inherited from ClientBase, so
 * callers can work on routes, stops, delays, service times, cells, identifiers, phases, statuses
 * and exceptions with plain arguments. Each operation comes as a pair: a public method takes loose
 * arguments and packs them into a request message, and a hidden explicit interface method sends
 * that message over base.Channel. The public method reaches its partner only by casting this to
 * IRoutingService, so data flows from the arguments into the request, across the channel, then
 * back as one result property read from the response. Nothing here catches exceptions, and no
 * fields are kept, so each call depends only on the state of the inherited channel.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService>, Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService
    {


        /// <summary>
        /// Packs the session header, region context, route instances and retrieval options into a
        /// FlipRoutesRequest, sends it through the interface, and returns the response's
        /// FlipRoutesResult array without changing it. The arrays are stored by reference, not
        /// copied, so a caller that edits them before the call sends its request would change what
        /// goes out.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] FlipRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            // The request object is built fresh on each call, so concurrent calls on the same
            // client never share a message instance.
            Fenrario.Apex.Client.WPF.Infrastructure.Services.FlipRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.FlipRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.retrievalOptions = retrievalOptions;
            // Casting this to IRoutingService is what binds the call to the explicit interface
            // member; with the cast removed, the overload taking a FlipRoutesRequest cannot be
            // called through the class, because the explicit member is reachable only through the
            // interface.
            Fenrario.Apex.Client.WPF.Infrastructure.Services.FlipRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).FlipRoutes(inValue);
            // The response is unwrapped to its single result member; any null or empty array in
            // that member reaches the caller unchanged.
            return retVal.FlipRoutesResult;
        }

        /// <summary>
        /// Explicit interface member that hands the CreateRouteRequest straight to base.Channel;
        /// EditorBrowsable Advanced keeps it out of default IntelliSense lists, so callers normally
        /// see only the public overload with loose arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateRouteResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.CreateRoute(Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateRouteRequest request) {
            // base.Channel is the proxy that ClientBase creates for IRoutingService; exceptions it
            // raises for faults, timeouts or a faulted channel reach the caller, as nothing here
            // catches them.
            return base.Channel.CreateRoute(request);
        }
        
        /// <summary>
        /// Creates one route from a single SaveRouteArgs and returns a single SaveRouteResult; the
        /// three arguments fill CreateRouteRequest before the cast call sends it.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult CreateRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteArgs routeArgs) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateRouteRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeArgs = routeArgs;
            // The interface call must come after all three request fields are set, since the
            // message is sent in the state it has at this point.
            Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateRouteResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).CreateRoute(inValue);
            return retVal.CreateRouteResult;
        }

        /// <summary>
        /// Forwards an UpdateRoutesRequest unchanged to the channel and returns its response object
        /// whole, leaving the unwrapping to the public overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRoutesRequest request) {
            return base.Channel.UpdateRoutes(request);
        }
        
        /// <summary>
        /// Batch update: routeArgsList and propertyOptions go out in one request, and the returned
        /// SaveRouteResult array is whatever the service put in UpdateRoutesResult, with no check
        /// here of its length against routeArgsList.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] UpdateRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteArgs[] routeArgsList, Fenrario.Apex.Client.Common.Core.Models.RoutePropertyOptions propertyOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeArgsList = routeArgsList;
            // propertyOptions applies to the whole batch, since the request holds one
            // RoutePropertyOptions value next to the list of route args.
            inValue.propertyOptions = propertyOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateRoutes(inValue);
            return retVal.UpdateRoutesResult;
        }

        /// <summary>
        /// Sends the InsertNonServiceableStopRequest over the channel as is; the public overload
        /// below is its only caller shown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertNonServiceableStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.InsertNonServiceableStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertNonServiceableStopRequest request) {
            return base.Channel.InsertNonServiceableStop(request);
        }
        
        /// <summary>
        /// Inserts a non-serviceable stop at the given Placement and returns one
        /// ManipulationResult; retrievalOptions travels with the request, so what comes back in the
        /// result depends on those options as the service reads them.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertNonServiceableStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveNonServiceableStopArgs nonServiceableStopArgs, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertNonServiceableStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertNonServiceableStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.nonServiceableStopArgs = nonServiceableStopArgs;
            // placement is assigned after the stop args, but the order of these assignments has no
            // effect, since nothing is sent until the interface call.
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertNonServiceableStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).InsertNonServiceableStop(inValue);
            return retVal.InsertNonServiceableStopResult;
        }
        
        /// <summary>
        /// Passes the UpdateNonServiceableStopRequest straight through to base.Channel and returns
        /// the service's response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateNonServiceableStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateNonServiceableStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateNonServiceableStopRequest request) {
            return base.Channel.UpdateNonServiceableStop(request);
        }
        
        /// <summary>
        /// Same shape as the insert overload, except that the stop is located by
        /// owningRouteInstance rather than a Placement; the stop's own data comes from
        /// nonServiceableStopArgs.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateNonServiceableStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveNonServiceableStopArgs nonServiceableStopArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateNonServiceableStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateNonServiceableStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.nonServiceableStopArgs = nonServiceableStopArgs;
            // Update methods carry the route that owns the stop, while insert methods carry a
            // Placement, which is how the two paths tell an edit from an insertion.
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateNonServiceableStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateNonServiceableStop(inValue);
            return retVal.UpdateNonServiceableStopResult;
        }
        
        /// <summary>
        /// Explicit member sending InsertLayoverStopRequest on the channel; hidden from default
        /// IntelliSense by the Advanced attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertLayoverStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.InsertLayoverStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertLayoverStopRequest request) {
            return base.Channel.InsertLayoverStop(request);
        }
        
        /// <summary>
        /// Inserts a layover stop built from layoverStopArgs at the given placement and returns the
        /// single ManipulationResult from the response.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertLayoverStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopArgs layoverStopArgs, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertLayoverStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertLayoverStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.layoverStopArgs = layoverStopArgs;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertLayoverStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).InsertLayoverStop(inValue);
            return retVal.InsertLayoverStopResult;
        }
        
        /// <summary>
        /// Forwards the layover update request over base.Channel without touching any of its
        /// fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateLayoverStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateLayoverStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateLayoverStopRequest request) {
            return base.Channel.UpdateLayoverStop(request);
        }
        
        /// <summary>
        /// Updates a layover stop on the route named by owningRouteInstance; the five arguments map
        /// one for one onto UpdateLayoverStopRequest fields.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateLayoverStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopArgs layoverStopArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateLayoverStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateLayoverStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.layoverStopArgs = layoverStopArgs;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateLayoverStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateLayoverStop(inValue);
            return retVal.UpdateLayoverStopResult;
        }

        /// <summary>
        /// Channel pass-through for SuggestLayoversRequest, paired with the public SuggestLayovers
        /// overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.SuggestLayoversResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.SuggestLayovers(Fenrario.Apex.Client.WPF.Infrastructure.Services.SuggestLayoversRequest request) {
            return base.Channel.SuggestLayovers(request);
        }

        /// <summary>
        /// Unlike the insert and update methods, this takes no route instance or retrieval options:
        /// only a SuggestLayoverOptions value goes with the header and context, and a single
        /// SuggestLayoverResult comes back.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult SuggestLayovers(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverOptions options) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.SuggestLayoversRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.SuggestLayoversRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.SuggestLayoversResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).SuggestLayovers(inValue);
            return retVal.SuggestLayoversResult;
        }

        /// <summary>
        /// Sends InsertMidRouteDepotStopRequest through the channel and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMidRouteDepotStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.InsertMidRouteDepotStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMidRouteDepotStopRequest request) {
            return base.Channel.InsertMidRouteDepotStop(request);
        }
        
        /// <summary>
        /// Inserts a mid-route depot stop from midRouteDepotStopArgs at placement; follows the same
        /// build, cast, unwrap sequence as the other stop inserts.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertMidRouteDepotStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopArgs midRouteDepotStopArgs, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMidRouteDepotStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMidRouteDepotStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.midRouteDepotStopArgs = midRouteDepotStopArgs;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMidRouteDepotStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).InsertMidRouteDepotStop(inValue);
            return retVal.InsertMidRouteDepotStopResult;
        }
        
        /// <summary>
        /// Channel pass-through for maintenance stop insertion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMaintenanceStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.InsertMaintenanceStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMaintenanceStopRequest request) {
            return base.Channel.InsertMaintenanceStop(request);
        }
        
        /// <summary>
        /// Inserts a maintenance stop; the request holds the stop args, placement and retrieval
        /// options, and InsertMaintenanceStopResult is returned as the single result.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertMaintenanceStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMaintenanceStopArgs maintenanceStopArgs, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMaintenanceStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMaintenanceStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.maintenanceStopArgs = maintenanceStopArgs;
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertMaintenanceStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).InsertMaintenanceStop(inValue);
            return retVal.InsertMaintenanceStopResult;
        }
        
        /// <summary>
        /// Explicit member forwarding UpdateMaintenanceStopRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMaintenanceStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateMaintenanceStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMaintenanceStopRequest request) {
            return base.Channel.UpdateMaintenanceStop(request);
        }
        
        /// <summary>
        /// Updates a maintenance stop owned by owningRouteInstance and returns the response's
        /// ManipulationResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateMaintenanceStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMaintenanceStopArgs maintenanceStopArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMaintenanceStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMaintenanceStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.maintenanceStopArgs = maintenanceStopArgs;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMaintenanceStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateMaintenanceStop(inValue);
            return retVal.UpdateMaintenanceStopResult;
        }
        
        /// <summary>
        /// Sends the mid-route depot update request on base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMidRouteDepotStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateMidRouteDepotStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMidRouteDepotStopRequest request) {
            return base.Channel.UpdateMidRouteDepotStop(request);
        }
        
        /// <summary>
        /// Updates a mid-route depot stop; the owning route instance replaces the placement used by
        /// the matching insert method.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateMidRouteDepotStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopArgs midRouteDepotStopArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMidRouteDepotStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMidRouteDepotStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.midRouteDepotStopArgs = midRouteDepotStopArgs;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateMidRouteDepotStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateMidRouteDepotStop(inValue);
            return retVal.UpdateMidRouteDepotStopResult;
        }
        
        /// <summary>
        /// Explicit member that forwards InsertRouteDelayRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertRouteDelayResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.InsertRouteDelay(Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertRouteDelayRequest request) {
            return base.Channel.InsertRouteDelay(request);
        }
        
        /// <summary>
        /// Inserts a route delay from routeDelayArgs; unlike the other insert methods, the
        /// placement parameter here is a DomainInstance, not a Placement, so callers pass an
        /// instance reference in that position.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult InsertRouteDelay(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteDelayArgs routeDelayArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertRouteDelayRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertRouteDelayRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeDelayArgs = routeDelayArgs;
            // The DomainInstance placement is stored in the request's placement field, whose type
            // must match, so a Placement value cannot be passed here.
            inValue.placement = placement;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.InsertRouteDelayResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).InsertRouteDelay(inValue);
            return retVal.InsertRouteDelayResult;
        }
        
        /// <summary>
        /// Passes UpdateRouteDelayRequest to base.Channel and returns its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRouteDelayResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateRouteDelay(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRouteDelayRequest request) {
            return base.Channel.UpdateRouteDelay(request);
        }
        
        /// <summary>
        /// Updates a route delay within the route given by owningRouteInstance; the response's
        /// UpdateRouteDelayResult is returned as is.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult UpdateRouteDelay(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteDelayArgs routeDelayArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRouteDelayRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRouteDelayRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeDelayArgs = routeDelayArgs;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateRouteDelayResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateRouteDelay(inValue);
            return retVal.UpdateRouteDelayResult;
        }
        
        /// <summary>
        /// Channel pass-through for adjusting service times across whole routes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.AdjustServiceTimesForRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForRoutesRequest request) {
            return base.Channel.AdjustServiceTimesForRoutes(request);
        }

        /// <summary>
        /// Adjusts service times for every route in routeInstances and returns one
        /// ManipulationResult array; fixed and per-unit adjustments are two arguments of the same
        /// ServiceTimeAdjustmentOptions type, so swapping them compiles but sends each option set
        /// to the other field.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult[] AdjustServiceTimesForRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions, Fenrario.Apex.Client.Common.Core.Models.ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            // Fixed and per-unit options go to their own request fields; their positions in the
            // argument list decide which is which.
            inValue.adjustFixedServiceTimeOptions = adjustFixedServiceTimeOptions;
            inValue.adjustPerUnitServiceTimeOptions = adjustPerUnitServiceTimeOptions;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).AdjustServiceTimesForRoutes(inValue);
            return retVal.AdjustServiceTimesForRoutesResult;
        }
        
        /// <summary>
        /// Forwards AdjustServiceTimesForStopsRequest over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForStopsResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.AdjustServiceTimesForStops(Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForStopsRequest request) {
            return base.Channel.AdjustServiceTimesForStops(request);
        }
        
        /// <summary>
        /// Narrows the adjustment to the stops named in stopEntityKeys on one owning route and
        /// returns a single ManipulationResult rather than an array.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult AdjustServiceTimesForStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions, Fenrario.Apex.Client.Common.Core.Models.ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForStopsRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.owningRouteInstance = owningRouteInstance;
            // The long keys array is stored by reference; an empty or null array is forwarded as
            // given, with no check here.
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.adjustFixedServiceTimeOptions = adjustFixedServiceTimeOptions;
            inValue.adjustPerUnitServiceTimeOptions = adjustPerUnitServiceTimeOptions;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AdjustServiceTimesForStopsResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).AdjustServiceTimesForStops(inValue);
            return retVal.AdjustServiceTimesForStopsResult;
        }

        /// <summary>
        /// Sends CreateCellsFromRoutesRequest on base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateCellsFromRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.CreateCellsFromRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateCellsFromRoutesRequest request) {
            return base.Channel.CreateCellsFromRoutes(request);
        }
        
        /// <summary>
        /// Builds cells from the given route instances using createCellsFromRoutesOptions and
        /// returns one CreateCellsFromRoutesResult for the whole batch.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult CreateCellsFromRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesOptions createCellsFromRoutesOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateCellsFromRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateCellsFromRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.createCellsFromRoutesOptions = createCellsFromRoutesOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.CreateCellsFromRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).CreateCellsFromRoutes(inValue);
            return retVal.CreateCellsFromRoutesResult;
        }
        
        /// <summary>
        /// Forwards UpdateCellsFromRoutesRequest to the channel and returns its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateCellsFromRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.UpdateCellsFromRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateCellsFromRoutesRequest request) {
            return base.Channel.UpdateCellsFromRoutes(request);
        }
        
        /// <summary>
        /// Update counterpart of CreateCellsFromRoutes, with its own options type and result type,
        /// sent through the same cast call.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.UpdateCellsFromRoutesResult UpdateCellsFromRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.UpdateCellsFromRoutesOptions updateCellsFromRoutesOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateCellsFromRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateCellsFromRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.updateCellsFromRoutesOptions = updateCellsFromRoutesOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateCellsFromRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).UpdateCellsFromRoutes(inValue);
            return retVal.UpdateCellsFromRoutesResult;
        }

        /// <summary>
        /// Explicit member sending OverrideCoordinateForStopRequest over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.OverrideCoordinateForStopResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.OverrideCoordinateForStop(Fenrario.Apex.Client.WPF.Infrastructure.Services.OverrideCoordinateForStopRequest request) {
            return base.Channel.OverrideCoordinateForStop(request);
        }
        
        /// <summary>
        /// Overrides the coordinate of one stop, found by routeInstance and stopEntityKey, and
        /// returns the ManipulationResult shaped by retrievalOptions.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult OverrideCoordinateForStop(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long stopEntityKey, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.OverrideCoordinateForStopRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.OverrideCoordinateForStopRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            // stopEntityKey is a single long value, unlike the key array used for service time
            // adjustment, so this call handles exactly one stop.
            inValue.stopEntityKey = stopEntityKey;
            inValue.coordinate = coordinate;
            inValue.retrievalOptions = retrievalOptions;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.OverrideCoordinateForStopResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).OverrideCoordinateForStop(inValue);
            return retVal.OverrideCoordinateForStopResult;
        }
        
        /// <summary>
        /// Passes AssignIdentifierForRoutesRequest to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.AssignIdentifierForRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.AssignIdentifierForRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.AssignIdentifierForRoutesRequest request) {
            return base.Channel.AssignIdentifierForRoutes(request);
        }
        
        /// <summary>
        /// Sends seed and prefix strings with the route instances and returns a SaveRouteResult
        /// array; the strings are forwarded untouched, with no null or format check on the client.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] AssignIdentifierForRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string seed, string prefix, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AssignIdentifierForRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.AssignIdentifierForRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            // seed is set before prefix, but both land in the request before sending, so the order
            // carries no meaning.
            inValue.seed = seed;
            inValue.prefix = prefix;
            inValue.routeInstances = routeInstances;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AssignIdentifierForRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).AssignIdentifierForRoutes(inValue);
            return retVal.AssignIdentifierForRoutesResult;
        }
        
        /// <summary>
        /// Channel pass-through for route phase changes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRoutePhaseResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.ChangeRoutePhase(Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRoutePhaseRequest request) {
            return base.Channel.ChangeRoutePhase(request);
        }
        
        /// <summary>
        /// Applies one RoutePhase value to every route in routeInstances in a single request and
        /// returns the per-route SaveRouteResult array.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ChangeRoutePhase(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.RoutePhase routePhase) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRoutePhaseRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRoutePhaseRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.routePhase = routePhase;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRoutePhaseResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).ChangeRoutePhase(inValue);
            return retVal.ChangeRoutePhaseResult;
        }
        
        /// <summary>
        /// Forwards ChangeRouteStatusRequest over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRouteStatusResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.ChangeRouteStatus(Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRouteStatusRequest request) {
            return base.Channel.ChangeRouteStatus(request);
        }
        
        /// <summary>
        /// Like ChangeRoutePhase but with a RouteStatus value; one status is sent for all listed
        /// routes.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] ChangeRouteStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.RouteStatus routeStatus) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRouteStatusRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRouteStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.routeStatus = routeStatus;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ChangeRouteStatusResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).ChangeRouteStatus(inValue);
            return retVal.ChangeRouteStatusResult;
        }

        /// <summary>
        /// Sends CalculateRoutesRequest on base.Channel and returns the whole response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.CalculateRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.CalculateRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.CalculateRoutesRequest request) {
            return base.Channel.CalculateRoutes(request);
        }

        /// <summary>
        /// Sends calculateRouteArgs in one request and returns the CalculateRouteResult array read
        /// from CalculateRoutesResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.CalculateRouteResult[] CalculateRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.CalculateRoutesArgs calculateRouteArgs) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.CalculateRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.CalculateRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.calculateRouteArgs = calculateRouteArgs;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.CalculateRoutesResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).CalculateRoutes(inValue);
            return retVal.CalculateRoutesResult;
        }
        
        /// <summary>
        /// Explicit member forwarding RecalculateRoutesJobRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.RecalculateRoutesJobResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.RecalculateRoutesJob(Fenrario.Apex.Client.WPF.Infrastructure.Services.RecalculateRoutesJobRequest request) {
            return base.Channel.RecalculateRoutesJob(request);
        }
        
        /// <summary>
        /// Takes the same CalculateRoutesArgs type as CalculateRoutes but stores it in a field
        /// named parameters, and returns a long instead of result objects.
        /// </summary>
        public long RecalculateRoutesJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.CalculateRoutesArgs parameters) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.RecalculateRoutesJobRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.RecalculateRoutesJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.RecalculateRoutesJobResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).RecalculateRoutesJob(inValue);
            return retVal.RecalculateRoutesJobResult;
        }
        
        /// <summary>
        /// Channel pass-through for ComputeTollCostsJobRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.ComputeTollCostsJobResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.ComputeTollCostsJob(Fenrario.Apex.Client.WPF.Infrastructure.Services.ComputeTollCostsJobRequest request) {
            return base.Channel.ComputeTollCostsJob(request);
        }
        
        /// <summary>
        /// Same argument shape as RecalculateRoutesJob: the CalculateRoutesArgs goes into
        /// parameters and the long result is returned to the caller.
        /// </summary>
        public long ComputeTollCostsJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.CalculateRoutesArgs parameters) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ComputeTollCostsJobRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.ComputeTollCostsJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            Fenrario.Apex.Client.WPF.Infrastructure.Services.ComputeTollCostsJobResponse retVal = ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).ComputeTollCostsJob(inValue);
            return retVal.ComputeTollCostsJobResult;
        }
        
        /// <summary>
        /// Forwards AcknowledgeResourceExceptionsRequest on the channel and returns its response,
        /// which the public overload ignores.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.AcknowledgeResourceExceptions(Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsRequest request) {
            return base.Channel.AcknowledgeResourceExceptions(request);
        }
        
        /// <summary>
        /// Sets the acknowledged flag for the listed exception instances; returns void, so a
        /// completed call gives no result back, and failures surface only as exceptions from the
        /// channel.
        /// </summary>
        public void AcknowledgeResourceExceptions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] exceptionInstances, bool acknowledged) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.exceptionInstances = exceptionInstances;
            // Passing false sends acknowledged as false; the flag is stored as given, so the same
            // call path serves both values.
            inValue.acknowledged = acknowledged;
            ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).AcknowledgeResourceExceptions(inValue);
        }

        /// <summary>
        /// Sends AcknowledgeResourceExceptionsForRoutesRequest through base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsForRoutesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.AcknowledgeResourceExceptionsForRoutes(Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsForRoutesRequest request) {
            return base.Channel.AcknowledgeResourceExceptionsForRoutes(request);
        }
        
        /// <summary>
        /// Route-level form of AcknowledgeResourceExceptions: the request names routes instead of
        /// exception instances, and the response is discarded, since the method returns void.
        /// </summary>
        public void AcknowledgeResourceExceptionsForRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, bool acknowledged) {
            Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsForRoutesRequest inValue = new Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeResourceExceptionsForRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.acknowledged = acknowledged;
            ((Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService)(this)).AcknowledgeResourceExceptionsForRoutes(inValue);
        }
        
        /// <summary>
        /// Explicit member that hands AcknowledgeRouteNotesRequest straight to base.Channel and
        /// returns the response; it is reached only by casting the client to IRoutingService.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeRouteNotesResponse Fenrario.Apex.Client.WPF.Infrastructure.Services.IRoutingService.AcknowledgeRouteNotes(Fenrario.Apex.Client.WPF.Infrastructure.Services.AcknowledgeRouteNotesRequest request) {
            return base.Channel.AcknowledgeRouteNotes(request);
        }
    }
}
