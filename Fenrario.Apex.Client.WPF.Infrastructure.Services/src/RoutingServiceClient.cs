/*
 * Exposes the routing service's remote operations to the WPF client as plain method calls over a
 * WCF channel. Each public method takes loose arguments, packs them into that operation's request
 * object, and calls the IRoutingService member that accepts that request, reaching it through an
 * interface cast. The explicit members in this class pass the request straight to ClientBase's
 * Channel and hand back the response object. The public method then returns the single result
 * member of that response, or nothing for void operations. The methods here keep no fields of
 * their own and catch no exceptions, so channel and service faults reach the caller unchanged.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System;
    
    
    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {
        
        /// <summary>
        /// Sends a region's unassigned order groups with routing options and returns the long held
        /// in the response's result member. The array and option objects go into the request as the
        /// caller built them; nothing here checks them for null or empty contents.
        /// </summary>
        public long RouteUnassignedOrderGroups(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroups, Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options) {
            // A new request object is built on every call, so nothing from an earlier call can
            // leak into this one.
            RouteUnassignedOrderGroupsRequest inValue = new RouteUnassignedOrderGroupsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.unassignedOrderGroups = unassignedOrderGroups;
            inValue.options = options;
            // The cast is required because explicit interface members cannot be called through the
            // class type. Without it, the call would not bind to the request-taking member. If the
            // channel throws, the exception leaves here before the result member is read.
            return ((IRoutingService)(this)).RouteUnassignedOrderGroups(inValue).RouteUnassignedOrderGroupsResult;
        }
        
        /// <summary>
        /// Explicit request/response form of the operation. EditorBrowsableState.Advanced lets
        /// editors hide it from completion lists, so callers normally see only the parameter-list
        /// overload. It adds nothing to the channel call, so timeouts and binding behaviour come
        /// from the channel's configuration.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindAndRouteUnassignedOrdersResponse IRoutingService.FindAndRouteUnassignedOrders(FindAndRouteUnassignedOrdersRequest request) {
            return base.Channel.FindAndRouteUnassignedOrders(request);
        }
        
        /// <summary>
        /// Same shape as RouteUnassignedOrderGroups, but sends a SimpleExpressionBase order
        /// criteria object instead of an explicit array of groups. It returns the long from the
        /// FindAndRouteUnassignedOrdersResult member.
        /// </summary>
        public long FindAndRouteUnassignedOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SimpleExpressionBase orderCriteria, Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options) {
            FindAndRouteUnassignedOrdersRequest inValue = new FindAndRouteUnassignedOrdersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            // The criteria object is placed in the request exactly as the caller passed it; no
            // validation or normalisation happens on this side.
            inValue.orderCriteria = orderCriteria;
            inValue.options = options;
            return ((IRoutingService)(this)).FindAndRouteUnassignedOrders(inValue).FindAndRouteUnassignedOrdersResult;
        }
        
        /// <summary>
        /// Forwards the travel-path request to the channel and returns the response untouched; the
        /// public overload below does the unwrapping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateRouteTravelPathResponse IRoutingService.GenerateRouteTravelPath(GenerateRouteTravelPathRequest request) {
            return base.Channel.GenerateRouteTravelPath(request);
        }
        
        /// <summary>
        /// Returns the TravelPathResult from the response. This request names the region member
        /// regionContext, while GenerateRouteTemplateTravelPath's request names it context, so each
        /// assignment must match its own request type.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateRouteTravelPath(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateRouteTravelPathOptions options) {
            GenerateRouteTravelPathRequest inValue = new GenerateRouteTravelPathRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).GenerateRouteTravelPath(inValue).GenerateRouteTravelPathResult;
        }
        
        /// <summary>
        /// Forwards the route-path request and returns the response object as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateRoutePathResponse IRoutingService.GenerateRoutePath(GenerateRoutePathRequest request) {
            return base.Channel.GenerateRoutePath(request);
        }
        
        /// <summary>
        /// Same three-argument shape as GenerateRouteTravelPath, but with GenerateRoutePathOptions,
        /// and it returns a RoutePathResult instead of a TravelPathResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RoutePathResult GenerateRoutePath(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateRoutePathOptions options) {
            GenerateRoutePathRequest inValue = new GenerateRoutePathRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).GenerateRoutePath(inValue).GenerateRoutePathResult;
        }
        
        /// <summary>
        /// Forwards the template travel-path request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateRouteTemplateTravelPathResponse IRoutingService.GenerateRouteTemplateTravelPath(GenerateRouteTemplateTravelPathRequest request) {
            return base.Channel.GenerateRouteTemplateTravelPath(request);
        }
        
        /// <summary>
        /// Returns the same TravelPathResult type as GenerateRouteTravelPath, but is driven by
        /// GenerateRouteTemplateTravelPathOptions.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateRouteTemplateTravelPath(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.GenerateRouteTemplateTravelPathOptions options) {
            GenerateRouteTemplateTravelPathRequest inValue = new GenerateRouteTemplateTravelPathRequest();
            inValue.SessionHeader = SessionHeader;
            // This request type calls its region member context, not regionContext; the parameter
            // name follows it.
            inValue.context = context;
            inValue.options = options;
            return ((IRoutingService)(this)).GenerateRouteTemplateTravelPath(inValue).GenerateRouteTemplateTravelPathResult;
        }
        
        /// <summary>
        /// Forwards the logging configuration request; the response type exists even though the
        /// public overload ignores it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConfigureAdvancedLoggingResponse IRoutingService.ConfigureAdvancedLogging(ConfigureAdvancedLoggingRequest request) {
            return base.Channel.ConfigureAdvancedLogging(request);
        }
        
        /// <summary>
        /// Takes no region context, only the session header and options. The response is discarded,
        /// so success shows only as the call returning without an exception.
        /// </summary>
        public void ConfigureAdvancedLogging(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AdvancedLoggingOptions options) {
            ConfigureAdvancedLoggingRequest inValue = new ConfigureAdvancedLoggingRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            ((IRoutingService)(this)).ConfigureAdvancedLogging(inValue);
        }
        
        /// <summary>
        /// Forwards the service-time update to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateServiceTimeResponse IRoutingService.UpdateServiceTime(UpdateServiceTimeRequest request) {
            return base.Channel.UpdateServiceTime(request);
        }
        
        /// <summary>
        /// Sends the region context and UpdateServiceTimeParameters, and returns the long from
        /// UpdateServiceTimeResult.
        /// </summary>
        public long UpdateServiceTime(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.UpdateServiceTimeParameters parameters) {
            UpdateServiceTimeRequest inValue = new UpdateServiceTimeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).UpdateServiceTime(inValue).UpdateServiceTimeResult;
        }
        
        /// <summary>
        /// Forwards the statistics report; the public overload drops the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReportClientStatisticsResponse IRoutingService.ReportClientStatistics(ReportClientStatisticsRequest request) {
            return base.Channel.ReportClientStatistics(request);
        }
        
        /// <summary>
        /// Void operation: the response is discarded, so a failure shows only as an exception from
        /// the channel.
        /// </summary>
        public void ReportClientStatistics(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string date, Fenrario.Apex.Client.Common.Core.Models.ClientStatistics clientStatistics) {
            ReportClientStatisticsRequest inValue = new ReportClientStatisticsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            // The date is a string that goes out exactly as the caller formatted it. No parsing or
            // formatting happens here, so its format is whatever the caller chose.
            inValue.date = date;
            inValue.clientStatistics = clientStatistics;
            ((IRoutingService)(this)).ReportClientStatistics(inValue);
        }
        
        /// <summary>
        /// Forwards the batch route-creation request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRoutesResponse IRoutingService.CreateRoutes(CreateRoutesRequest request) {
            return base.Channel.CreateRoutes(request);
        }
        
        /// <summary>
        /// All CreateRouteArgs elements travel in one request, so the whole batch costs a single
        /// round trip. The call returns one long for the whole batch, not one per element.
        /// </summary>
        public long CreateRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.CreateRouteArgs[] parameters) {
            CreateRoutesRequest inValue = new CreateRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).CreateRoutes(inValue).CreateRoutesResult;
        }
        
        /// <summary>
        /// Forwards the template-set request that names its session by key.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateStaticRoutesFromTemplateSetWithSessionKeyResponse IRoutingService.CreateStaticRoutesFromTemplateSetWithSessionKey(CreateStaticRoutesFromTemplateSetWithSessionKeyRequest request) {
            return base.Channel.CreateStaticRoutesFromTemplateSetWithSessionKey(request);
        }
        
        /// <summary>
        /// routeTemplateSetKey is an array despite its singular name, so several template set keys
        /// can go in one call. The session is named by the long sessionKey. The sibling method
        /// below names it by a date string instead and is otherwise identical.
        /// </summary>
        public long CreateStaticRoutesFromTemplateSetWithSessionKey(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] routeTemplateSetKey, long sessionKey) {
            CreateStaticRoutesFromTemplateSetWithSessionKeyRequest inValue = new CreateStaticRoutesFromTemplateSetWithSessionKeyRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeTemplateSetKey = routeTemplateSetKey;
            inValue.sessionKey = sessionKey;
            return ((IRoutingService)(this)).CreateStaticRoutesFromTemplateSetWithSessionKey(inValue).CreateStaticRoutesFromTemplateSetWithSessionKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateStaticRoutesFromTemplateSetWithSessionDateResponse IRoutingService.CreateStaticRoutesFromTemplateSetWithSessionDate(CreateStaticRoutesFromTemplateSetWithSessionDateRequest request) {
            return base.Channel.CreateStaticRoutesFromTemplateSetWithSessionDate(request);
        }
        
        /// <summary>
        /// Same as the session-key variant, but the session is given as the sessionDate string,
        /// sent unparsed. It returns the long from its own result member.
        /// </summary>
        public long CreateStaticRoutesFromTemplateSetWithSessionDate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] routeTemplateSetKey, string sessionDate) {
            CreateStaticRoutesFromTemplateSetWithSessionDateRequest inValue = new CreateStaticRoutesFromTemplateSetWithSessionDateRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeTemplateSetKey = routeTemplateSetKey;
            inValue.sessionDate = sessionDate;
            return ((IRoutingService)(this)).CreateStaticRoutesFromTemplateSetWithSessionDate(inValue).CreateStaticRoutesFromTemplateSetWithSessionDateResult;
        }
        
        /// <summary>
        /// Forwards the equipment shutdown request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShutdownEquipmentResponse IRoutingService.ShutdownEquipment(ShutdownEquipmentRequest request) {
            return base.Channel.ShutdownEquipment(request);
        }
        
        /// <summary>
        /// Sends the equipment key and the triggerDerate flag for the given region. The response is
        /// discarded, so only an exception signals failure.
        /// </summary>
        public void ShutdownEquipment(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long equipmentEntityKey, bool triggerDerate) {
            ShutdownEquipmentRequest inValue = new ShutdownEquipmentRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.equipmentEntityKey = equipmentEntityKey;
            inValue.triggerDerate = triggerDerate;
            ((IRoutingService)(this)).ShutdownEquipment(inValue);
        }
        
        /// <summary>
        /// Forwards the kill-switch clear request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearIgnitionKillSwitchStateResponse IRoutingService.ClearIgnitionKillSwitchState(ClearIgnitionKillSwitchStateRequest request) {
            return base.Channel.ClearIgnitionKillSwitchState(request);
        }
        
        /// <summary>
        /// Same header, context and equipment-key shape as ReEnableEquipment. The response is
        /// discarded.
        /// </summary>
        public void ClearIgnitionKillSwitchState(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long equipmentEntityKey) {
            ClearIgnitionKillSwitchStateRequest inValue = new ClearIgnitionKillSwitchStateRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.equipmentEntityKey = equipmentEntityKey;
            ((IRoutingService)(this)).ClearIgnitionKillSwitchState(inValue);
        }
        
        /// <summary>
        /// Forwards the re-enable request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReEnableEquipmentResponse IRoutingService.ReEnableEquipment(ReEnableEquipmentRequest request) {
            return base.Channel.ReEnableEquipment(request);
        }
        
        /// <summary>
        /// Takes the same three arguments as ClearIgnitionKillSwitchState and, like it, stores the
        /// region in a member named context.
        /// </summary>
        public void ReEnableEquipment(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long equipmentEntityKey) {
            ReEnableEquipmentRequest inValue = new ReEnableEquipmentRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.equipmentEntityKey = equipmentEntityKey;
            ((IRoutingService)(this)).ReEnableEquipment(inValue);
        }
        
        /// <summary>
        /// Forwards the panic-button clear request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearEquipmentPanicButtonResponse IRoutingService.ClearEquipmentPanicButton(ClearEquipmentPanicButtonRequest request) {
            return base.Channel.ClearEquipmentPanicButton(request);
        }
        
        /// <summary>
        /// Same arguments as the two equipment calls above, but this request names the region
        /// member regionContext instead of context.
        /// </summary>
        public void ClearEquipmentPanicButton(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long equipmentEntityKey) {
            ClearEquipmentPanicButtonRequest inValue = new ClearEquipmentPanicButtonRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.equipmentEntityKey = equipmentEntityKey;
            ((IRoutingService)(this)).ClearEquipmentPanicButton(inValue);
        }
        
        /// <summary>
        /// Forwards the door-lock request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorLockResponse IRoutingService.DoorLock(DoorLockRequest request) {
            return base.Channel.DoorLock(request);
        }
        
        /// <summary>
        /// Takes no region context. equipmentEntityKey and userEntityKey are both long, so the
        /// compiler cannot catch them being swapped; the order is equipment first, then user.
        /// </summary>
        public void DoorLock(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long equipmentEntityKey, long userEntityKey) {
            DoorLockRequest inValue = new DoorLockRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.equipmentEntityKey = equipmentEntityKey;
            inValue.userEntityKey = userEntityKey;
            ((IRoutingService)(this)).DoorLock(inValue);
        }
        
        /// <summary>
        /// Forwards the diagnostics upload to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadDiagnosticsInformationResponse IRoutingService.UploadDiagnosticsInformation(UploadDiagnosticsInformationRequest request) {
            return base.Channel.UploadDiagnosticsInformation(request);
        }
        
        /// <summary>
        /// Sends a ClientDiagnosticsInformation object and returns the bool from
        /// UploadDiagnosticsInformationResult. That is the same type RetrieveClientLogList returns
        /// as an array.
        /// </summary>
        public bool UploadDiagnosticsInformation(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ClientDiagnosticsInformation diagnosticsInformation) {
            UploadDiagnosticsInformationRequest inValue = new UploadDiagnosticsInformationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.diagnosticsInformation = diagnosticsInformation;
            return ((IRoutingService)(this)).UploadDiagnosticsInformation(inValue).UploadDiagnosticsInformationResult;
        }
        
        /// <summary>
        /// Forwards the log-list query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveClientLogListResponse IRoutingService.RetrieveClientLogList(RetrieveClientLogListRequest request) {
            return base.Channel.RetrieveClientLogList(request);
        }
        
        /// <summary>
        /// Sends the two DateTime bounds as given and returns an array of
        /// ClientDiagnosticsInformation. Nothing here checks that starDateTime comes before
        /// endDateTime.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ClientDiagnosticsInformation[] RetrieveClientLogList(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.DateTime starDateTime, System.DateTime endDateTime) {
            RetrieveClientLogListRequest inValue = new RetrieveClientLogListRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.starDateTime = starDateTime;
            inValue.endDateTime = endDateTime;
            return ((IRoutingService)(this)).RetrieveClientLogList(inValue).RetrieveClientLogListResult;
        }
        
        /// <summary>
        /// Forwards the merged-log request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMergedClientLogFileResponse IRoutingService.GetMergedClientLogFile(GetMergedClientLogFileRequest request) {
            return base.Channel.GetMergedClientLogFile(request);
        }
        
        /// <summary>
        /// Sends a list of file names and returns the byte array from the response without decoding
        /// it. The whole result arrives in that single response.
        /// </summary>
        public byte[] GetMergedClientLogFile(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string[] fileNames) {
            GetMergedClientLogFileRequest inValue = new GetMergedClientLogFileRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.fileNames = fileNames;
            return ((IRoutingService)(this)).GetMergedClientLogFile(inValue).GetMergedClientLogFileResult;
        }
        
        /// <summary>
        /// Forwards the zipped-log request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetZippedClientLogFilesResponse IRoutingService.GetZippedClientLogFiles(GetZippedClientLogFilesRequest request) {
            return base.Channel.GetZippedClientLogFiles(request);
        }
        
        /// <summary>
        /// Takes the same fileNames input as GetMergedClientLogFile and also returns raw bytes.
        /// Only the operation called on the service differs.
        /// </summary>
        public byte[] GetZippedClientLogFiles(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string[] fileNames) {
            GetZippedClientLogFilesRequest inValue = new GetZippedClientLogFilesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.fileNames = fileNames;
            return ((IRoutingService)(this)).GetZippedClientLogFiles(inValue).GetZippedClientLogFilesResult;
        }
        
        /// <summary>
        /// Forwards the route-plan save to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveRoutePlanResponse IRoutingService.SaveRoutePlan(SaveRoutePlanRequest request) {
            return base.Channel.SaveRoutePlan(request);
        }
        
        /// <summary>
        /// Sends the route arguments and save options for the region and returns the Route object
        /// from SaveRoutePlanResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route SaveRoutePlan(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SaveRoutePlanRouteArgs routeArgs, Fenrario.Apex.Client.Common.Core.Models.SaveRoutePlanOptions options) {
            SaveRoutePlanRequest inValue = new SaveRoutePlanRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeArgs = routeArgs;
            inValue.options = options;
            return ((IRoutingService)(this)).SaveRoutePlan(inValue).SaveRoutePlanResult;
        }
        
        /// <summary>
        /// Forwards the create-from-points request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRouteFromPointsResponse IRoutingService.CreateRouteFromPoints(CreateRouteFromPointsRequest request) {
            return base.Channel.CreateRouteFromPoints(request);
        }
        
        /// <summary>
        /// The CreateRouteFromPointsArgs parameter is named options and lands in the request's
        /// options member. It returns the Route from the response.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route CreateRouteFromPoints(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.CreateRouteFromPointsArgs options) {
            CreateRouteFromPointsRequest inValue = new CreateRouteFromPointsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).CreateRouteFromPoints(inValue).CreateRouteFromPointsResult;
        }
        
        /// <summary>
        /// Forwards the update-from-points request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRouteFromPointsResponse IRoutingService.UpdateRouteFromPoints(UpdateRouteFromPointsRequest request) {
            return base.Channel.UpdateRouteFromPoints(request);
        }
        
        /// <summary>
        /// Mirrors CreateRouteFromPoints but uses UpdateRouteFromPointsArgs, and likewise returns a
        /// Route.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route UpdateRouteFromPoints(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateRouteFromPointsArgs options) {
            UpdateRouteFromPointsRequest inValue = new UpdateRouteFromPointsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).UpdateRouteFromPoints(inValue).UpdateRouteFromPointsResult;
        }
        
        /// <summary>
        /// Forwards the resource move request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveResourcesToRegionResponse IRoutingService.MoveResourcesToRegion(MoveResourcesToRegionRequest request) {
            return base.Channel.MoveResourcesToRegion(request);
        }
        
        /// <summary>
        /// Takes no separate region context; apart from the session header, everything travels in
        /// the parameters object. It returns the long from MoveResourcesToRegionResult.
        /// </summary>
        public long MoveResourcesToRegion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.MoveResourcesToRegionParameters parameters) {
            MoveResourcesToRegionRequest inValue = new MoveResourcesToRegionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).MoveResourcesToRegion(inValue).MoveResourcesToRegionResult;
        }
        
        /// <summary>
        /// Forwards the region deletion request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteRegionResponse IRoutingService.DeleteRegion(DeleteRegionRequest request) {
            return base.Channel.DeleteRegion(request);
        }
        
        /// <summary>
        /// Sends one region entity key and returns the long from DeleteRegionResult.
        /// DeleteBusinessUnit has the same shape.
        /// </summary>
        public long DeleteRegion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey) {
            DeleteRegionRequest inValue = new DeleteRegionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.entityKey = entityKey;
            return ((IRoutingService)(this)).DeleteRegion(inValue).DeleteRegionResult;
        }
        
        /// <summary>
        /// Forwards the undelete request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UndeleteResponse IRoutingService.Undelete(UndeleteRequest request) {
            return base.Channel.Undelete(request);
        }
        
        /// <summary>
        /// Returns an array of UndeleteEntityResult from one request, driven by
        /// UndeleteEntityOptions and the region context.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.UndeleteEntityResult[] Undelete(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UndeleteEntityOptions options) {
            UndeleteRequest inValue = new UndeleteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).Undelete(inValue).UndeleteResult;
        }
        
        /// <summary>
        /// Forwards the data-feed resume request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResumeDataFeedResponse IRoutingService.ResumeDataFeed(ResumeDataFeedRequest request) {
            return base.Channel.ResumeDataFeed(request);
        }
        
        /// <summary>
        /// Takes only the session header and options, with no region context, and returns a
        /// ResumeDataFeedResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ResumeDataFeedResult ResumeDataFeed(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ResumeDataFeedOptions options) {
            ResumeDataFeedRequest inValue = new ResumeDataFeedRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            return ((IRoutingService)(this)).ResumeDataFeed(inValue).ResumeDataFeedResult;
        }
        
        /// <summary>
        /// Forwards the user-settings update to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateUserSettingsResponse IRoutingService.UpdateUserSettings(UpdateUserSettingsRequest request) {
            return base.Channel.UpdateUserSettings(request);
        }
        
        /// <summary>
        /// Void operation without a region context. The response is discarded.
        /// </summary>
        public void UpdateUserSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.UpdateUserSettingsParameters parameters) {
            UpdateUserSettingsRequest inValue = new UpdateUserSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            ((IRoutingService)(this)).UpdateUserSettings(inValue);
        }
        
        /// <summary>
        /// Forwards the route tender update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRouteTenderResponse IRoutingService.UpdateRouteTender(UpdateRouteTenderRequest request) {
            return base.Channel.UpdateRouteTender(request);
        }
        
        /// <summary>
        /// Returns the bool from UpdateRouteTenderResult for the given region and options.
        /// </summary>
        public bool UpdateRouteTender(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateRouteTenderOptions options) {
            UpdateRouteTenderRequest inValue = new UpdateRouteTenderRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            return ((IRoutingService)(this)).UpdateRouteTender(inValue).UpdateRouteTenderResult;
        }
        
        /// <summary>
        /// Forwards the business unit deletion request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteBusinessUnitResponse IRoutingService.DeleteBusinessUnit(DeleteBusinessUnitRequest request) {
            return base.Channel.DeleteBusinessUnit(request);
        }
        
        /// <summary>
        /// Same shape as DeleteRegion: one entity key in, the long from DeleteBusinessUnitResult
        /// out.
        /// </summary>
        public long DeleteBusinessUnit(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey) {
            DeleteBusinessUnitRequest inValue = new DeleteBusinessUnitRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.entityKey = entityKey;
            return ((IRoutingService)(this)).DeleteBusinessUnit(inValue).DeleteBusinessUnitResult;
        }
        
        /// <summary>
        /// Forwards the position save request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SavePositionsResponse IRoutingService.SavePositions(SavePositionsRequest request) {
            return base.Channel.SavePositions(request);
        }
        
        /// <summary>
        /// Sends SavePositionsParameters for the region. The response is discarded, so only an
        /// exception marks failure.
        /// </summary>
        public void SavePositions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SavePositionsParameters parameters) {
            SavePositionsRequest inValue = new SavePositionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            ((IRoutingService)(this)).SavePositions(inValue);
        }
        
        /// <summary>
        /// Forwards the location geocode update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateLocationGeocodePermanentResponse IRoutingService.UpdateLocationGeocodePermanent(UpdateLocationGeocodePermanentRequest request) {
            return base.Channel.UpdateLocationGeocodePermanent(request);
        }
        
        /// <summary>
        /// Parallel to UpdateDepotGeocodePermanent, with location-specific parameter and result
        /// types, and the region in a member named context.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.UpdateLocationGeocodeResult UpdateLocationGeocodePermanent(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.UpdateLocationGeocodePermanentParameters parameters) {
            UpdateLocationGeocodePermanentRequest inValue = new UpdateLocationGeocodePermanentRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).UpdateLocationGeocodePermanent(inValue).UpdateLocationGeocodePermanentResult;
        }
        
        /// <summary>
        /// Forwards the depot geocode update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateDepotGeocodePermanentResponse IRoutingService.UpdateDepotGeocodePermanent(UpdateDepotGeocodePermanentRequest request) {
            return base.Channel.UpdateDepotGeocodePermanent(request);
        }
        
        /// <summary>
        /// Same pattern as the location variant, returning an UpdateDepotGeocodeResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.UpdateDepotGeocodeResult UpdateDepotGeocodePermanent(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.UpdateDepotGeocodePermanentParameters parameters) {
            UpdateDepotGeocodePermanentRequest inValue = new UpdateDepotGeocodePermanentRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            return ((IRoutingService)(this)).UpdateDepotGeocodePermanent(inValue).UpdateDepotGeocodePermanentResult;
        }
        
        /// <summary>
        /// Forwards the root region creation request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddRootRegionResponse IRoutingService.AddRootRegion(AddRootRegionRequest request) {
            return base.Channel.AddRootRegion(request);
        }
        
        /// <summary>
        /// identifier and description are both strings, so the compiler cannot catch them being
        /// swapped; identifier comes first. It returns a single SaveResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult AddRootRegion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string identifier, string description) {
            AddRootRegionRequest inValue = new AddRootRegionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.identifier = identifier;
            inValue.description = description;
            return ((IRoutingService)(this)).AddRootRegion(inValue).AddRootRegionResult;
        }
        
        /// <summary>
        /// Forwards the vehicle id update to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateQuavitecVehicleIdsResponse IRoutingService.UpdateQuavitecVehicleIds(UpdateQuavitecVehicleIdsRequest request) {
            return base.Channel.UpdateQuavitecVehicleIds(request);
        }
        
        /// <summary>
        /// Sends an Equipment array in one request and returns a SaveResult array from
        /// UpdateQuavitecVehicleIdsResult.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateQuavitecVehicleIds(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.Equipment[] vehicles) {
            UpdateQuavitecVehicleIdsRequest inValue = new UpdateQuavitecVehicleIdsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.vehicles = vehicles;
            return ((IRoutingService)(this)).UpdateQuavitecVehicleIds(inValue).UpdateQuavitecVehicleIdsResult;
        }
        
        /// <summary>
        /// Forwards the SetWillPair request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetWillPairResponse IRoutingService.SetWillPair(SetWillPairRequest request) {
            return base.Channel.SetWillPair(request);
        }
        
        /// <summary>
        /// willPair and isRegion are both bool, so the argument order matters and is not checked by
        /// the compiler. It returns the bool from SetWillPairResult.
        /// </summary>
        public bool SetWillPair(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string id, bool willPair, bool isRegion) {
            SetWillPairRequest inValue = new SetWillPairRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.id = id;
            inValue.willPair = willPair;
            inValue.isRegion = isRegion;
            return ((IRoutingService)(this)).SetWillPair(inValue).SetWillPairResult;
        }
        
        /// <summary>
        /// Forwards the company update request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendCompanyUpdateToRnaResponse IRoutingService.SendCompanyUpdateToRna(SendCompanyUpdateToRnaRequest request) {
            return base.Channel.SendCompanyUpdateToRna(request);
        }
        
        /// <summary>
        /// Sends the company string as given and returns the bool from
        /// SendCompanyUpdateToRnaResult.
        /// </summary>
        public bool SendCompanyUpdateToRna(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string company) {
            SendCompanyUpdateToRnaRequest inValue = new SendCompanyUpdateToRnaRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.company = company;
            return ((IRoutingService)(this)).SendCompanyUpdateToRna(inValue).SendCompanyUpdateToRnaResult;
        }
    }
}
