/*
 * Exposes the routing service operations to client code as ordinary synchronous calls over a WCF
 * channel. Most operations come in two halves. A public method takes loose arguments, copies them
 * into a new request message object, and calls the matching explicit IRoutingService member
 * through an interface cast. That member hands the request unchanged to the ClientBase Channel and
 * returns the response message, and the public method then reads the one result property off it,
 * or drops it when the method returns void. No argument is checked or transformed on the way
 * through.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {

    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {

        /// <summary>
        /// Packs the session header, context and job parameters into a request and returns the long
        /// that the service places in the response's result property. Nothing here checks for null,
        /// so null arguments go out as they are.
        /// </summary>
        public long UpdateStrategicRoutingSessionCache(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.UpdateStrategicPlanningSessionCacheJobParameters parameters) {
            // A new request object is built on every call, so no values carry over from an earlier
            // call; any member not assigned below keeps its default.
            UpdateStrategicRoutingSessionCacheRequest inValue = new UpdateStrategicRoutingSessionCacheRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            // The cast to IRoutingService picks the interface overload that takes the request
            // object; it is needed because an explicitly implemented member is only reachable
            // through an interface-typed reference. The response's result property is then read
            // without checking the response for null.
            return ((IRoutingService)(this)).UpdateStrategicRoutingSessionCache(inValue).UpdateStrategicRoutingSessionCacheResult;
        }

        /// <summary>
        /// This explicit implementation is reachable only through an IRoutingService reference. The
        /// EditorBrowsable Advanced attribute keeps it out of default IntelliSense lists, so
        /// callers normally see only the unpacked overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteDailyRoutingSessionResponse IRoutingService.DeleteDailyRoutingSession(DeleteDailyRoutingSessionRequest request) {
            // Forwards the request untouched to the proxy's typed channel. Nothing here catches
            // anything, so any timeout, fault or communication exception the channel raises
            // reaches the caller unchanged.
            return base.Channel.DeleteDailyRoutingSession(request);
        }

        /// <summary>
        /// Follows the same pack, forward and unwrap steps as the method above, with deletion job
        /// parameters. It returns the long found in DeleteDailyRoutingSessionResult.
        /// </summary>
        public long DeleteDailyRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DeleteDailyRoutingSessionJobParameters parameters) {
            DeleteDailyRoutingSessionRequest inValue = new DeleteDailyRoutingSessionRequest();
            inValue.SessionHeader = SessionHeader;
            // This request type names its region member context, while others such as
            // ImportRequest use regionContext. Copying a body between operations therefore needs
            // the member name changed to match the request type.
            inValue.context = context;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).DeleteDailyRoutingSession(inValue).DeleteDailyRoutingSessionResult;
        }

        /// <summary>
        /// Forwards the can-delete request to the channel, letting the caller test deletion with a
        /// set of keys.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CanDeleteDailyRoutingSessionResponse IRoutingService.CanDeleteDailyRoutingSession(CanDeleteDailyRoutingSessionRequest request) {
            return base.Channel.CanDeleteDailyRoutingSession(request);
        }

        /// <summary>
        /// Unlike the delete overload, this one takes a raw array of session entity keys rather
        /// than a parameters object. It returns the service's DeleteDailyRoutingSessionResult model
        /// instead of a long.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.DeleteDailyRoutingSessionResult CanDeleteDailyRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] sessionEntityKeys) {
            CanDeleteDailyRoutingSessionRequest inValue = new CanDeleteDailyRoutingSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            // The array reference goes straight into the request. An empty or null array is passed
            // on as given, and whatever the service does with it decides the result.
            inValue.sessionEntityKeys = sessionEntityKeys;
            return ((IRoutingService)(this)).CanDeleteDailyRoutingSession(inValue).CanDeleteDailyRoutingSessionResult;
        }

        /// <summary>
        /// Passes the import request to the channel and returns the response message whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportResponse IRoutingService.Import(ImportRequest request) {
            return base.Channel.Import(request);
        }

        /// <summary>
        /// Takes its region argument as regionContext and stores it in the request member of that
        /// name. The long it returns is read from ImportResult.
        /// </summary>
        public long Import(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ImportParameters parameters) {
            ImportRequest inValue = new ImportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).Import(inValue).ImportResult;
        }

        /// <summary>
        /// Forwards the export request with no region context involved, since the request carries
        /// only the header and options.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExportCustomFormsResponse IRoutingService.ExportCustomForms(ExportCustomFormsRequest request) {
            return base.Channel.ExportCustomForms(request);
        }

        /// <summary>
        /// One of the few operations with no region context argument. It sends just the session
        /// header and export options and returns the ExportCustomFormsResult model.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ExportCustomFormsResult ExportCustomForms(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ExportCustomFormsOptions options) {
            ExportCustomFormsRequest inValue = new ExportCustomFormsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            return ((IRoutingService)(this)).ExportCustomForms(inValue).ExportCustomFormsResult;
        }

        /// <summary>
        /// Channel forwarding for locking orders by stop; the paired unlock operation has its own
        /// request type further down.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockOrdersForStopsResponse IRoutingService.LockOrdersForStops(LockOrdersForStopsRequest request) {
            return base.Channel.LockOrdersForStops(request);
        }

        /// <summary>
        /// Locks orders for particular stops on one route. The owning route instance and the stop
        /// keys travel together, so the keys are read in the context of that route. The options
        /// object is the only input this has beyond its unlock counterpart, and the method returns
        /// LockOrderResults.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults LockOrdersForStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.LockOrderOptions options) {
            LockOrdersForStopsRequest inValue = new LockOrdersForStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.owningRouteInstance = owningRouteInstance;
            // The stop keys and the route instance are sent side by side. Nothing here checks that
            // the keys belong to that route.
            inValue.stopEntityKeys = stopEntityKeys;
            inValue.options = options;
            return ((IRoutingService)(this)).LockOrdersForStops(inValue).LockOrdersForStopsResult;
        }

        /// <summary>
        /// Forwards the route-level lock request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockOrdersForRoutesResponse IRoutingService.LockOrdersForRoutes(LockOrdersForRoutesRequest request) {
            return base.Channel.LockOrdersForRoutes(request);
        }

        /// <summary>
        /// Route-level form of the lock call. It takes an array of route instances in place of one
        /// route plus stop keys, and it returns the same LockOrderResults type as the stop form.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults LockOrdersForRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, Fenrario.Apex.Client.Common.Core.Models.LockOrderOptions options) {
            LockOrdersForRoutesRequest inValue = new LockOrdersForRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeInstances = routeInstances;
            inValue.options = options;
            return ((IRoutingService)(this)).LockOrdersForRoutes(inValue).LockOrdersForRoutesResult;
        }

        /// <summary>
        /// Forwards the stop-level unlock request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnlockOrdersForStopsResponse IRoutingService.UnlockOrdersForStops(UnlockOrdersForStopsRequest request) {
            return base.Channel.UnlockOrdersForStops(request);
        }

        /// <summary>
        /// Mirrors LockOrdersForStops but takes no options argument, so the request is sent with
        /// only the header, region, route and stop keys.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults UnlockOrdersForStops(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys) {
            UnlockOrdersForStopsRequest inValue = new UnlockOrdersForStopsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.owningRouteInstance = owningRouteInstance;
            inValue.stopEntityKeys = stopEntityKeys;
            return ((IRoutingService)(this)).UnlockOrdersForStops(inValue).UnlockOrdersForStopsResult;
        }

        /// <summary>
        /// Forwards the route-level unlock request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnlockOrdersForRoutesResponse IRoutingService.UnlockOrdersForRoutes(UnlockOrdersForRoutesRequest request) {
            return base.Channel.UnlockOrdersForRoutes(request);
        }

        /// <summary>
        /// Unlocks by route instances and, like the stop form, has no options argument. The result
        /// type is shared with the lock calls, so callers can handle both directions the same way.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.LockOrderResults UnlockOrdersForRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            UnlockOrdersForRoutesRequest inValue = new UnlockOrdersForRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeInstances = routeInstances;
            return ((IRoutingService)(this)).UnlockOrdersForRoutes(inValue).UnlockOrdersForRoutesResult;
        }

        /// <summary>
        /// Forwards the load request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadRouteResponse IRoutingService.LoadRoute(LoadRouteRequest request) {
            return base.Channel.LoadRoute(request);
        }

        /// <summary>
        /// Returns a single Route model read from LoadRouteResult. Which route is loaded is given
        /// only by the options object, since there is no separate key argument.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route LoadRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.LoadRouteOptions options) {
            LoadRouteRequest inValue = new LoadRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).LoadRoute(inValue).LoadRouteResult;
        }

        /// <summary>
        /// Forwards the device route query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRoutesForDeviceResponse IRoutingService.RetrieveRoutesForDevice(RetrieveRoutesForDeviceRequest request) {
            return base.Channel.RetrieveRoutesForDevice(request);
        }

        /// <summary>
        /// Returns an array of Route models, where LoadRoute returns one. The options object is the
        /// only selector sent besides the header and region.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveRoutesForDevice(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveRoutesOptions options) {
            RetrieveRoutesForDeviceRequest inValue = new RetrieveRoutesForDeviceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).RetrieveRoutesForDevice(inValue).RetrieveRoutesForDeviceResult;
        }

        /// <summary>
        /// Forwards the preview request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PreviewRouteResponse IRoutingService.PreviewRoute(PreviewRouteRequest request) {
            return base.Channel.PreviewRoute(request);
        }

        /// <summary>
        /// Same argument shape and Route return type as LoadRoute, but sent as a separate operation
        /// with its own PreviewRouteOptions type.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route PreviewRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.PreviewRouteOptions options) {
            PreviewRouteRequest inValue = new PreviewRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).PreviewRoute(inValue).PreviewRouteResult;
        }

        /// <summary>
        /// The response is returned to the void overload below, which throws it away.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProcessMobileDeviceActionsResponse IRoutingService.ProcessMobileDeviceActions(ProcessMobileDeviceActionsRequest request) {
            return base.Channel.ProcessMobileDeviceActions(request);
        }

        /// <summary>
        /// Sends a batch of mobile device actions tagged with a device key, a route instance and an
        /// optional worker key, and returns nothing. A caller that needs the outcome should use the
        /// WithResults variant instead, which takes identical arguments.
        /// </summary>
        public void ProcessMobileDeviceActions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long deviceEntityKey, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.Nullable<long> workerEntityKey, Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction[] actions) {
            ProcessMobileDeviceActionsRequest inValue = new ProcessMobileDeviceActionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.deviceEntityKey = deviceEntityKey;
            inValue.routeInstance = routeInstance;
            // workerEntityKey is a Nullable long, so a call with no worker puts null into the
            // request rather than a placeholder number.
            inValue.workerEntityKey = workerEntityKey;
            inValue.actions = actions;
            ((IRoutingService)(this)).ProcessMobileDeviceActions(inValue);
        }

        /// <summary>
        /// Forwards the results-returning variant to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProcessMobileDeviceActionsWithResultsResponse IRoutingService.ProcessMobileDeviceActionsWithResults(ProcessMobileDeviceActionsWithResultsRequest request) {
            return base.Channel.ProcessMobileDeviceActionsWithResults(request);
        }

        /// <summary>
        /// Takes the same six arguments as ProcessMobileDeviceActions and fills the same request
        /// members. It differs only in returning the ProcessMobileDeviceActionsResultDto read from
        /// the response.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ProcessMobileDeviceActionsResultDto ProcessMobileDeviceActionsWithResults(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long deviceEntityKey, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.Nullable<long> workerEntityKey, Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction[] actions) {
            ProcessMobileDeviceActionsWithResultsRequest inValue = new ProcessMobileDeviceActionsWithResultsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.deviceEntityKey = deviceEntityKey;
            inValue.routeInstance = routeInstance;
            inValue.workerEntityKey = workerEntityKey;
            inValue.actions = actions;
            return ((IRoutingService)(this)).ProcessMobileDeviceActionsWithResults(inValue).ProcessMobileDeviceActionsWithResultsResult;
        }

        /// <summary>
        /// Forwards the single-route message request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendTextMessageToDriverResponse IRoutingService.SendTextMessageToDriver(SendTextMessageToDriverRequest request) {
            return base.Channel.SendTextMessageToDriver(request);
        }

        /// <summary>
        /// Sends one text string for a single route instance and returns nothing. For several
        /// routes, SendTextMessageToDrivers takes an array with the same message text.
        /// </summary>
        public void SendTextMessageToDriver(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, string message) {
            SendTextMessageToDriverRequest inValue = new SendTextMessageToDriverRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstance = routeInstance;
            inValue.message = message;
            ((IRoutingService)(this)).SendTextMessageToDriver(inValue);
        }

        /// <summary>
        /// Forwards the multi-route message request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendTextMessageToDriversResponse IRoutingService.SendTextMessageToDrivers(SendTextMessageToDriversRequest request) {
            return base.Channel.SendTextMessageToDrivers(request);
        }

        /// <summary>
        /// Sends one shared message to every route instance in the array, all in a single request,
        /// rather than one call per route.
        /// </summary>
        public void SendTextMessageToDrivers(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, string message) {
            SendTextMessageToDriversRequest inValue = new SendTextMessageToDriversRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeInstances = routeInstances;
            inValue.message = message;
            ((IRoutingService)(this)).SendTextMessageToDrivers(inValue);
        }

        /// <summary>
        /// Forwards the install request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendInstallUriToDevicesResponse IRoutingService.SendInstallUriToDevices(SendInstallUriToDevicesRequest request) {
            return base.Channel.SendInstallUriToDevices(request);
        }

        /// <summary>
        /// Takes mobile device keys and returns an array of SendSmsResult read from the response.
        /// The array is built entirely by the service.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SendSmsResult[] SendInstallUriToDevices(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] mobileDeviceEntityKeys) {
            SendInstallUriToDevicesRequest inValue = new SendInstallUriToDevicesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.mobileDeviceEntityKeys = mobileDeviceEntityKeys;
            return ((IRoutingService)(this)).SendInstallUriToDevices(inValue).SendInstallUriToDevicesResult;
        }

        /// <summary>
        /// Forwards the telematics configuration request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendTelematicsDeviceConfigurationResponse IRoutingService.SendTelematicsDeviceConfiguration(SendTelematicsDeviceConfigurationRequest request) {
            return base.Channel.SendTelematicsDeviceConfiguration(request);
        }

        /// <summary>
        /// Like ExportCustomForms, this sends no region context, only the session header and the
        /// device keys. The response is discarded.
        /// </summary>
        public void SendTelematicsDeviceConfiguration(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long[] telematicsDeviceEntityKeys) {
            SendTelematicsDeviceConfigurationRequest inValue = new SendTelematicsDeviceConfigurationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.telematicsDeviceEntityKeys = telematicsDeviceEntityKeys;
            ((IRoutingService)(this)).SendTelematicsDeviceConfiguration(inValue);
        }

        /// <summary>
        /// Forwards the upgrade request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpgradeFenrarioTelematicsDeviceConfigurationResponse IRoutingService.UpgradeFenrarioTelematicsDeviceConfiguration(UpgradeFenrarioTelematicsDeviceConfigurationRequest request) {
            return base.Channel.UpgradeFenrarioTelematicsDeviceConfiguration(request);
        }

        /// <summary>
        /// Takes an array of per-device upgrade info objects rather than bare keys, and returns a
        /// long from the result property.
        /// </summary>
        public long UpgradeFenrarioTelematicsDeviceConfiguration(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpgradeFenrarioTelematicsDeviceConfigurationInfo[] deviceUpgradeInfo) {
            UpgradeFenrarioTelematicsDeviceConfigurationRequest inValue = new UpgradeFenrarioTelematicsDeviceConfigurationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.deviceUpgradeInfo = deviceUpgradeInfo;
            return ((IRoutingService)(this)).UpgradeFenrarioTelematicsDeviceConfiguration(inValue).UpgradeFenrarioTelematicsDeviceConfigurationResult;
        }

        /// <summary>
        /// Forwards the notification creation request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateTelematicsDeviceNotificationsResponse IRoutingService.CreateTelematicsDeviceNotifications(CreateTelematicsDeviceNotificationsRequest request) {
            return base.Channel.CreateTelematicsDeviceNotifications(request);
        }

        /// <summary>
        /// Sends a single info object describing the notifications and returns the long the service
        /// reports.
        /// </summary>
        public long CreateTelematicsDeviceNotifications(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.CreateTelematicsDeviceNotificationsInfo notificationsInfo) {
            CreateTelematicsDeviceNotificationsRequest inValue = new CreateTelematicsDeviceNotificationsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.notificationsInfo = notificationsInfo;
            return ((IRoutingService)(this)).CreateTelematicsDeviceNotifications(inValue).CreateTelematicsDeviceNotificationsResult;
        }

        /// <summary>
        /// Forwards the reboot request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RebootFenrarioTelematicsDevicesResponse IRoutingService.RebootFenrarioTelematicsDevices(RebootFenrarioTelematicsDevicesRequest request) {
            return base.Channel.RebootFenrarioTelematicsDevices(request);
        }

        /// <summary>
        /// Takes the same key array as SendTelematicsDeviceConfiguration but also sends a region
        /// context. It returns nothing, so the caller learns of failure only through an exception.
        /// </summary>
        public void RebootFenrarioTelematicsDevices(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] telematicsDeviceEntityKeys) {
            RebootFenrarioTelematicsDevicesRequest inValue = new RebootFenrarioTelematicsDevicesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.telematicsDeviceEntityKeys = telematicsDeviceEntityKeys;
            ((IRoutingService)(this)).RebootFenrarioTelematicsDevices(inValue);
        }

        /// <summary>
        /// Forwards the route error request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IgnoreRouteErrorsResponse IRoutingService.IgnoreRouteErrors(IgnoreRouteErrorsRequest request) {
            return base.Channel.IgnoreRouteErrors(request);
        }

        /// <summary>
        /// The shouldIgnoreErrors flag is sent for the whole list, so one call either ignores or
        /// stops ignoring errors on every listed route. A SaveRouteResult array comes back.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteResult[] IgnoreRouteErrors(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstanceList, bool shouldIgnoreErrors) {
            IgnoreRouteErrorsRequest inValue = new IgnoreRouteErrorsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeInstanceList = routeInstanceList;
            // The bool is sent as given. False is a real value the service receives, not something
            // skipped, so the same method serves both directions.
            inValue.shouldIgnoreErrors = shouldIgnoreErrors;
            return ((IRoutingService)(this)).IgnoreRouteErrors(inValue).IgnoreRouteErrorsResult;
        }

        /// <summary>
        /// Forwards the trouble code request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearActiveTroubleCodesResponse IRoutingService.ClearActiveTroubleCodes(ClearActiveTroubleCodesRequest request) {
            return base.Channel.ClearActiveTroubleCodes(request);
        }

        /// <summary>
        /// Clears codes as described by the parameters object. The response is discarded.
        /// </summary>
        public void ClearActiveTroubleCodes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ClearActiveTroubleCodesParameters parameters) {
            ClearActiveTroubleCodesRequest inValue = new ClearActiveTroubleCodesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            ((IRoutingService)(this)).ClearActiveTroubleCodes(inValue);
        }

        /// <summary>
        /// Forwards the activation code refresh to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefreshBelbemexNavigationDeviceActivationCodeResponse IRoutingService.RefreshBelbemexNavigationDeviceActivationCode(RefreshBelbemexNavigationDeviceActivationCodeRequest request) {
            return base.Channel.RefreshBelbemexNavigationDeviceActivationCode(request);
        }

        /// <summary>
        /// Works on a single mobile device key and returns a NavClientActivationCodeRefreshStatus,
        /// so the caller sees the outcome as a status value rather than an exception alone.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.NavClientActivationCodeRefreshStatus RefreshBelbemexNavigationDeviceActivationCode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long mobileDeviceEntityKey) {
            RefreshBelbemexNavigationDeviceActivationCodeRequest inValue = new RefreshBelbemexNavigationDeviceActivationCodeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.mobileDeviceEntityKey = mobileDeviceEntityKey;
            return ((IRoutingService)(this)).RefreshBelbemexNavigationDeviceActivationCode(inValue).RefreshBelbemexNavigationDeviceActivationCodeResult;
        }

        /// <summary>
        /// Forwards the navigation status query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveNavigationDeviceStatusResponse IRoutingService.RetrieveNavigationDeviceStatus(RetrieveNavigationDeviceStatusRequest request) {
            return base.Channel.RetrieveNavigationDeviceStatus(request);
        }

        /// <summary>
        /// Takes several mobile device keys and returns an array of NavDeviceStatusDto from the
        /// response.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.NavDeviceStatusDto[] RetrieveNavigationDeviceStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] mobileDeviceEntityKeys) {
            RetrieveNavigationDeviceStatusRequest inValue = new RetrieveNavigationDeviceStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.mobileDeviceEntityKeys = mobileDeviceEntityKeys;
            return ((IRoutingService)(this)).RetrieveNavigationDeviceStatus(inValue).RetrieveNavigationDeviceStatusResult;
        }

        /// <summary>
        /// Forwards the worker route query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVisibleRoutesForWorkerResponse IRoutingService.RetrieveVisibleRoutesForWorker(RetrieveVisibleRoutesForWorkerRequest request) {
            return base.Channel.RetrieveVisibleRoutesForWorker(request);
        }

        /// <summary>
        /// Selects routes by a single, non-nullable worker key, unlike ProcessMobileDeviceActions
        /// where the worker is optional. It returns a Route array.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveVisibleRoutesForWorker(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long workerEntityKey) {
            RetrieveVisibleRoutesForWorkerRequest inValue = new RetrieveVisibleRoutesForWorkerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.workerEntityKey = workerEntityKey;
            return ((IRoutingService)(this)).RetrieveVisibleRoutesForWorker(inValue).RetrieveVisibleRoutesForWorkerResult;
        }

        /// <summary>
        /// Forwards the immediate group deletion to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteUnassignedOrderGroupsResponse IRoutingService.DeleteUnassignedOrderGroups(DeleteUnassignedOrderGroupsRequest request) {
            return base.Channel.DeleteUnassignedOrderGroups(request);
        }

        /// <summary>
        /// Deletes the given unassigned order groups within this call and returns nothing.
        /// StartDeleteUnassignedOrderGroupsJob below covers the same kind of deletion but takes a
        /// parameters object and returns a long.
        /// </summary>
        public void DeleteUnassignedOrderGroups(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] groupInstances) {
            DeleteUnassignedOrderGroupsRequest inValue = new DeleteUnassignedOrderGroupsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.groupInstances = groupInstances;
            ((IRoutingService)(this)).DeleteUnassignedOrderGroups(inValue);
        }

        /// <summary>
        /// Forwards the deletion job request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartDeleteUnassignedOrderGroupsJobResponse IRoutingService.StartDeleteUnassignedOrderGroupsJob(StartDeleteUnassignedOrderGroupsJobRequest request) {
            return base.Channel.StartDeleteUnassignedOrderGroupsJob(request);
        }

        /// <summary>
        /// Returns a long from the result property instead of void, and takes a job parameters
        /// object in place of a group instance array.
        /// </summary>
        public long StartDeleteUnassignedOrderGroupsJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DeleteUnassignedOrderGroupsJobParameters parameters) {
            StartDeleteUnassignedOrderGroupsJobRequest inValue = new StartDeleteUnassignedOrderGroupsJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).StartDeleteUnassignedOrderGroupsJob(inValue).StartDeleteUnassignedOrderGroupsJobResult;
        }

        /// <summary>
        /// Forwards the group coordinate override to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OverrideCoordinateForUnassignedOrderGroupResponse IRoutingService.OverrideCoordinateForUnassignedOrderGroup(OverrideCoordinateForUnassignedOrderGroupRequest request) {
            return base.Channel.OverrideCoordinateForUnassignedOrderGroup(request);
        }

        /// <summary>
        /// Sends one group instance with a replacement coordinate. The same shape is used by
        /// OverrideCoordinateForOrder for a single order.
        /// </summary>
        public void OverrideCoordinateForUnassignedOrderGroup(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance groupInstance, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate) {
            OverrideCoordinateForUnassignedOrderGroupRequest inValue = new OverrideCoordinateForUnassignedOrderGroupRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.groupInstance = groupInstance;
            inValue.coordinate = coordinate;
            ((IRoutingService)(this)).OverrideCoordinateForUnassignedOrderGroup(inValue);
        }

        /// <summary>
        /// Forwards the order coordinate override to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OverrideCoordinateForOrderResponse IRoutingService.OverrideCoordinateForOrder(OverrideCoordinateForOrderRequest request) {
            return base.Channel.OverrideCoordinateForOrder(request);
        }

        /// <summary>
        /// Matches the group override member for member except that the instance member is named
        /// orderInstance. Both return nothing.
        /// </summary>
        public void OverrideCoordinateForOrder(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance orderInstance, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate) {
            OverrideCoordinateForOrderRequest inValue = new OverrideCoordinateForOrderRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.orderInstance = orderInstance;
            inValue.coordinate = coordinate;
            ((IRoutingService)(this)).OverrideCoordinateForOrder(inValue);
        }

        /// <summary>
        /// Forwards the single template creation to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRouteTemplateResponse IRoutingService.CreateRouteTemplate(CreateRouteTemplateRequest request) {
            return base.Channel.CreateRouteTemplate(request);
        }

        /// <summary>
        /// Creates one route template and returns a single SaveResult. CreateRouteTemplates below
        /// is the batch form.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateRouteTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs routeTemplateArgs) {
            CreateRouteTemplateRequest inValue = new CreateRouteTemplateRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeTemplateArgs = routeTemplateArgs;
            return ((IRoutingService)(this)).CreateRouteTemplate(inValue).CreateRouteTemplateResult;
        }

        /// <summary>
        /// Forwards the batch template creation to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRouteTemplatesResponse IRoutingService.CreateRouteTemplates(CreateRouteTemplatesRequest request) {
            return base.Channel.CreateRouteTemplates(request);
        }

        /// <summary>
        /// Sends the whole argument array in one request and returns a SaveResult array. Any
        /// pairing between results and inputs is decided by the service, not by this method.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] CreateRouteTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs[] routeArgsList) {
            CreateRouteTemplatesRequest inValue = new CreateRouteTemplatesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeArgsList = routeArgsList;
            return ((IRoutingService)(this)).CreateRouteTemplates(inValue).CreateRouteTemplatesResult;
        }
    }
}
