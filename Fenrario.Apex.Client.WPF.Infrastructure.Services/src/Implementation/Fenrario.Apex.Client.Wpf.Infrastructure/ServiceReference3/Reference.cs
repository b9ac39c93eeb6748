/*
 * Exposes the operations of a remote routing service contract as plain method calls on a WCF
 * client, so callers pass ordinary arguments instead of building message objects. Each operation
 * comes as a pair. A public method packs its arguments into a new request object and calls the
 * matching explicit IRoutingService member through a cast of this. That member hands the request
 * to base.Channel, the proxy managed by ClientBase. The reply comes back as a response object
 * along the same path, and the public method returns the response's one result property, or
 * nothing for void operations. Every call goes through the single channel owned by the base class,
 * and no exception is caught anywhere here.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService {
        /// <summary>
        /// The Advanced browsable state lets code editors hide this message-level member from
        /// completion lists when advanced members are filtered out, which points callers at the
        /// argument-level overload below. It has no effect on how the call runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AssignRequiredOriginToClosestDepotResponse IRoutingService.AssignRequiredOriginToClosestDepot(AssignRequiredOriginToClosestDepotRequest request) {
            // Forwards the request object unchanged to the channel proxy. The channel serializes
            // it, performs the remote call and turns the reply into the response type. Any
            // communication, timeout or fault exception raised on the way passes straight up to
            // the caller.
            return base.Channel.AssignRequiredOriginToClosestDepot(request);
        }
        
        /// <summary>
        /// Takes the values one by one so callers need not build the request message. Inside the
        /// body, the name SessionHeader refers to this parameter, not the type, because the
        /// parameter is named exactly like its type.
        /// </summary>
        public long AssignRequiredOriginToClosestDepot(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.AssignRequiredOriginJobParameters parameters) {
            // A fresh request object is built on every call, so no field value from an earlier
            // call carries over, and two calls never share a request instance.
            AssignRequiredOriginToClosestDepotRequest inValue = new AssignRequiredOriginToClosestDepotRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.parameters = parameters;
            // The cast to IRoutingService is required because the message-level member is an
            // explicit interface implementation, reachable only through an interface reference.
            // Without the cast, the name would resolve to this public method, which has no
            // overload taking a request object, and the code would not compile.
            AssignRequiredOriginToClosestDepotResponse retVal = ((IRoutingService)(this)).AssignRequiredOriginToClosestDepot(inValue);
            // Unwraps the single long held in the response, so the caller never handles the
            // response message itself.
            return retVal.AssignRequiredOriginToClosestDepotResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveRouteBasedDataResponse IRoutingService.RemoveRouteBasedData(RemoveRouteBasedDataRequest request) {
            // Same forwarding step as the first explicit member: the request goes to the channel
            // untouched and the response comes back untouched.
            return base.Channel.RemoveRouteBasedData(request);
        }
        
        /// <summary>
        /// The key array is placed into the request as passed, and this wrapper makes no check on
        /// its length or contents. For example, keys {101, 102} go out as a two-element array, and
        /// the long from the reply is returned unchanged.
        /// </summary>
        public long RemoveRouteBasedData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long[] processedRouteKeys) {
            RemoveRouteBasedDataRequest inValue = new RemoveRouteBasedDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.processedRouteKeys = processedRouteKeys;
            RemoveRouteBasedDataResponse retVal = ((IRoutingService)(this)).RemoveRouteBasedData(inValue);
            return retVal.RemoveRouteBasedDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveStagedRoutesResponse IRoutingService.SaveStagedRoutes(SaveStagedRoutesRequest request) {
            return base.Channel.SaveStagedRoutes(request);
        }
        
        /// <summary>
        /// Sends the staged route array together with one SaveOptions object that applies to the
        /// whole call, and returns an array of SaveResult. How the result entries relate to the
        /// routes that were sent is decided by the service, not by this wrapper.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveStagedRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedRoute[] stagedRouteDtos, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options) {
            SaveStagedRoutesRequest inValue = new SaveStagedRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.stagedRouteDtos = stagedRouteDtos;
            inValue.options = options;
            SaveStagedRoutesResponse retVal = ((IRoutingService)(this)).SaveStagedRoutes(inValue);
            // The result array is handed back exactly as it was read from the response, with no
            // filtering or reordering here.
            return retVal.SaveStagedRoutesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveRegionAsOperationsUnitResponse IRoutingService.SaveRegionAsOperationsUnit(SaveRegionAsOperationsUnitRequest request) {
            return base.Channel.SaveRegionAsOperationsUnit(request);
        }
        
        /// <summary>
        /// Void wrappers like this one still get a full response object back, because the
        /// contract's message-level member returns a response type. Returning normally means the
        /// channel delivered a reply without raising an exception.
        /// </summary>
        public void SaveRegionAsOperationsUnit(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string regionIdentifier, string regionDescription) {
            SaveRegionAsOperationsUnitRequest inValue = new SaveRegionAsOperationsUnitRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionIdentifier = regionIdentifier;
            inValue.regionDescription = regionDescription;
            SaveRegionAsOperationsUnitResponse retVal = ((IRoutingService)(this)).SaveRegionAsOperationsUnit(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveDepotAsOperationsUnitResponse IRoutingService.SaveDepotAsOperationsUnit(SaveDepotAsOperationsUnitRequest request) {
            return base.Channel.SaveDepotAsOperationsUnit(request);
        }
        
        /// <summary>
        /// Sends the region identifier together with the depot identifier, so the depot is named
        /// within a region. All three strings go into the request exactly as passed, whether empty
        /// or not.
        /// </summary>
        public void SaveDepotAsOperationsUnit(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string regionIdentifier, string depotIdentifier, string depotDescription) {
            SaveDepotAsOperationsUnitRequest inValue = new SaveDepotAsOperationsUnitRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionIdentifier = regionIdentifier;
            inValue.depotIdentifier = depotIdentifier;
            inValue.depotDescription = depotDescription;
            SaveDepotAsOperationsUnitResponse retVal = ((IRoutingService)(this)).SaveDepotAsOperationsUnit(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveOperationsHierarchyResponse IRoutingService.SaveOperationsHierarchy(SaveOperationsHierarchyRequest request) {
            return base.Channel.SaveOperationsHierarchy(request);
        }
        
        /// <summary>
        /// The dictionary maps one OperationsUnitParameters key to an array of further
        /// OperationsUnitParameters and is sent as one argument. Key equality follows whatever
        /// equality OperationsUnitParameters defines, so two keys the dictionary treats as distinct
        /// both go out.
        /// </summary>
        public void SaveOperationsHierarchy(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OperationsUnitParameters, Fenrario.Apex.Client.Common.Core.Models.OperationsUnitParameters[]> operationsUnits) {
            SaveOperationsHierarchyRequest inValue = new SaveOperationsHierarchyRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.operationsUnits = operationsUnits;
            SaveOperationsHierarchyResponse retVal = ((IRoutingService)(this)).SaveOperationsHierarchy(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveOperationsUnitLevelResponse IRoutingService.SaveOperationsUnitLevel(SaveOperationsUnitLevelRequest request) {
            return base.Channel.SaveOperationsUnitLevel(request);
        }
        
        /// <summary>
        /// Sends one level object and returns the level object read from the reply. That is a
        /// separately deserialized instance, so changes made to the argument after the call do not
        /// show up in the returned object.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitLevel SaveOperationsUnitLevel(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitLevel operationsUnitLevel) {
            SaveOperationsUnitLevelRequest inValue = new SaveOperationsUnitLevelRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.operationsUnitLevel = operationsUnitLevel;
            SaveOperationsUnitLevelResponse retVal = ((IRoutingService)(this)).SaveOperationsUnitLevel(inValue);
            return retVal.SaveOperationsUnitLevelResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveOperationsUnitDimensionResponse IRoutingService.SaveOperationsUnitDimension(SaveOperationsUnitDimensionRequest request) {
            return base.Channel.SaveOperationsUnitDimension(request);
        }
        
        /// <summary>
        /// Follows the same send-one, get-one shape as SaveOperationsUnitLevel, here for a
        /// dimension object; the caller should use the returned instance rather than the argument.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitDimension SaveOperationsUnitDimension(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DataWarehouseOperationsUnitDimension operationsUnitDimension) {
            SaveOperationsUnitDimensionRequest inValue = new SaveOperationsUnitDimensionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.operationsUnitDimension = operationsUnitDimension;
            SaveOperationsUnitDimensionResponse retVal = ((IRoutingService)(this)).SaveOperationsUnitDimension(inValue);
            return retVal.SaveOperationsUnitDimensionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActiveAlertUnsubscribeResponse IRoutingService.ActiveAlertUnsubscribe(ActiveAlertUnsubscribeRequest request) {
            return base.Channel.ActiveAlertUnsubscribe(request);
        }
        
        /// <summary>
        /// The recipient is expected to be already encrypted. This wrapper neither encrypts,
        /// decrypts nor inspects the string; it only places it in the request beside the session
        /// header and region context.
        /// </summary>
        public void ActiveAlertUnsubscribe(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, string encryptedRecipient) {
            ActiveAlertUnsubscribeRequest inValue = new ActiveAlertUnsubscribeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.encryptedRecipient = encryptedRecipient;
            ActiveAlertUnsubscribeResponse retVal = ((IRoutingService)(this)).ActiveAlertUnsubscribe(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueTestSmsMessageResponse IRoutingService.EnqueueTestSmsMessage(EnqueueTestSmsMessageRequest request) {
            return base.Channel.EnqueueTestSmsMessage(request);
        }
        
        /// <summary>
        /// The ActiveAlertSettings type here comes from the BusinessUnit model namespace. The one
        /// used by EnqueueTestSmsMessageForRegionSettings comes from the Region namespace, so the
        /// two methods are not interchangeable even though the type names read the same.
        /// </summary>
        public void EnqueueTestSmsMessage(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.BusinessUnit.ActiveAlertSettings activeAlertSettings, string recipient) {
            EnqueueTestSmsMessageRequest inValue = new EnqueueTestSmsMessageRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.activeAlertSettings = activeAlertSettings;
            inValue.recipient = recipient;
            // The call returns once the reply for the enqueue request arrives; nothing from the
            // response is passed back to the caller.
            EnqueueTestSmsMessageResponse retVal = ((IRoutingService)(this)).EnqueueTestSmsMessage(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueTestSmsMessageForRegionSettingsResponse IRoutingService.EnqueueTestSmsMessageForRegionSettings(EnqueueTestSmsMessageForRegionSettingsRequest request) {
            return base.Channel.EnqueueTestSmsMessageForRegionSettings(request);
        }
        
        /// <summary>
        /// Same argument list as EnqueueTestSmsMessage apart from the settings type, which comes
        /// from the Region model namespace; the fully qualified name is what tells the two
        /// overloads apart.
        /// </summary>
        public void EnqueueTestSmsMessageForRegionSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Region.ActiveAlertSettings activeAlertSettings, string recipient) {
            EnqueueTestSmsMessageForRegionSettingsRequest inValue = new EnqueueTestSmsMessageForRegionSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.activeAlertSettings = activeAlertSettings;
            inValue.recipient = recipient;
            EnqueueTestSmsMessageForRegionSettingsResponse retVal = ((IRoutingService)(this)).EnqueueTestSmsMessageForRegionSettings(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueTestWhatsAppMessageForRegionSettingsResponse IRoutingService.EnqueueTestWhatsAppMessageForRegionSettings(EnqueueTestWhatsAppMessageForRegionSettingsRequest request) {
            return base.Channel.EnqueueTestWhatsAppMessageForRegionSettings(request);
        }
        
        /// <summary>
        /// Has the same shape as EnqueueTestSmsMessageForRegionSettings and takes the same Region
        /// settings type. Only the contract operation invoked differs, so the two can be swapped by
        /// changing which method is called.
        /// </summary>
        public void EnqueueTestWhatsAppMessageForRegionSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Region.ActiveAlertSettings activeAlertSettings, string recipient) {
            EnqueueTestWhatsAppMessageForRegionSettingsRequest inValue = new EnqueueTestWhatsAppMessageForRegionSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.activeAlertSettings = activeAlertSettings;
            inValue.recipient = recipient;
            EnqueueTestWhatsAppMessageForRegionSettingsResponse retVal = ((IRoutingService)(this)).EnqueueTestWhatsAppMessageForRegionSettings(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueActiveAlertAuthenticationUrlMessageResponse IRoutingService.EnqueueActiveAlertAuthenticationUrlMessage(EnqueueActiveAlertAuthenticationUrlMessageRequest request) {
            return base.Channel.EnqueueActiveAlertAuthenticationUrlMessage(request);
        }
        
        /// <summary>
        /// The entity key, notification method and callback URL are copied into the request as
        /// given, and the URL string is not validated or encoded on the client side.
        /// </summary>
        public void EnqueueActiveAlertAuthenticationUrlMessage(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long recipientEntityKey, Fenrario.Apex.Client.Common.Core.Models.NotificationMethod notificationMethodDto, string callbackUrl) {
            EnqueueActiveAlertAuthenticationUrlMessageRequest inValue = new EnqueueActiveAlertAuthenticationUrlMessageRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.recipientEntityKey = recipientEntityKey;
            inValue.notificationMethodDto = notificationMethodDto;
            inValue.callbackUrl = callbackUrl;
            EnqueueActiveAlertAuthenticationUrlMessageResponse retVal = ((IRoutingService)(this)).EnqueueActiveAlertAuthenticationUrlMessage(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse IRoutingService.EnqueueActiveAlertAuthenticationUrlForParentRegionMessage(EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest request) {
            return base.Channel.EnqueueActiveAlertAuthenticationUrlForParentRegionMessage(request);
        }
        
        /// <summary>
        /// Adds a nullable parent region key to the argument set of
        /// EnqueueActiveAlertAuthenticationUrlMessage. A null value is placed in the request as
        /// null, and a value such as 42 is sent as 42; this wrapper does not choose between the two
        /// operations.
        /// </summary>
        public void EnqueueActiveAlertAuthenticationUrlForParentRegionMessage(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long recipientEntityKey, Fenrario.Apex.Client.Common.Core.Models.NotificationMethod notificationMethodDto, string callbackUrl, System.Nullable<long> parentRegionEntityKey) {
            EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest inValue = new EnqueueActiveAlertAuthenticationUrlForParentRegionMessageRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.recipientEntityKey = recipientEntityKey;
            inValue.notificationMethodDto = notificationMethodDto;
            inValue.callbackUrl = callbackUrl;
            // This assignment carries the only argument that distinguishes this request from the
            // one built by EnqueueActiveAlertAuthenticationUrlMessage.
            inValue.parentRegionEntityKey = parentRegionEntityKey;
            EnqueueActiveAlertAuthenticationUrlForParentRegionMessageResponse retVal = ((IRoutingService)(this)).EnqueueActiveAlertAuthenticationUrlForParentRegionMessage(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaptureStopSignatureResponse IRoutingService.CaptureStopSignature(CaptureStopSignatureRequest request) {
            return base.Channel.CaptureStopSignature(request);
        }
        
        /// <summary>
        /// Identifies the stop by both a route key and a stop key, and sends the signature object
        /// and consignee string with them. Neither key is checked against zero or negative values
        /// before sending.
        /// </summary>
        public void CaptureStopSignature(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long routeEntityKey, long stopEntityKey, Fenrario.Apex.Client.Common.Core.Models.SignatureCapture signatureCapture, string consignee) {
            CaptureStopSignatureRequest inValue = new CaptureStopSignatureRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeEntityKey = routeEntityKey;
            inValue.stopEntityKey = stopEntityKey;
            inValue.signatureCapture = signatureCapture;
            inValue.consignee = consignee;
            CaptureStopSignatureResponse retVal = ((IRoutingService)(this)).CaptureStopSignature(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RateDeliveryResponse IRoutingService.RateDelivery(RateDeliveryRequest request) {
            return base.Channel.RateDelivery(request);
        }
        
        /// <summary>
        /// The rating is a short, and no range check is made here. A rating of 5 goes out as 5, and
        /// so would -1 or 1000; any limit is left to the service.
        /// </summary>
        public void RateDelivery(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long routeEntityKey, long stopEntityKey, short deliveryRating) {
            RateDeliveryRequest inValue = new RateDeliveryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeEntityKey = routeEntityKey;
            inValue.stopEntityKey = stopEntityKey;
            inValue.deliveryRating = deliveryRating;
            RateDeliveryResponse retVal = ((IRoutingService)(this)).RateDelivery(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActiveAlertVerifyContactInfoResponse IRoutingService.ActiveAlertVerifyContactInfo(ActiveAlertVerifyContactInfoRequest request) {
            return base.Channel.ActiveAlertVerifyContactInfo(request);
        }
        
        /// <summary>
        /// Returns the boolean result of the response directly, so false covers every negative
        /// outcome the service reports. A failed call throws instead of returning false.
        /// </summary>
        public bool ActiveAlertVerifyContactInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string encryptedContactInfo) {
            ActiveAlertVerifyContactInfoRequest inValue = new ActiveAlertVerifyContactInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.encryptedContactInfo = encryptedContactInfo;
            ActiveAlertVerifyContactInfoResponse retVal = ((IRoutingService)(this)).ActiveAlertVerifyContactInfo(inValue);
            return retVal.ActiveAlertVerifyContactInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveActiveAlertWebappDeliveryDetailsUrlResponse IRoutingService.RetrieveActiveAlertWebappDeliveryDetailsUrl(RetrieveActiveAlertWebappDeliveryDetailsUrlRequest request) {
            return base.Channel.RetrieveActiveAlertWebappDeliveryDetailsUrl(request);
        }
        
        /// <summary>
        /// In this operation the request field for the region context is named context, not
        /// regionContext as in the alert enqueue requests. When editing these wrappers, each
        /// assignment must use the field name of its own request type.
        /// </summary>
        public string RetrieveActiveAlertWebappDeliveryDetailsUrl(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveActiveAlertWebappDeliveryDetailsUrlOptions options) {
            RetrieveActiveAlertWebappDeliveryDetailsUrlRequest inValue = new RetrieveActiveAlertWebappDeliveryDetailsUrlRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            RetrieveActiveAlertWebappDeliveryDetailsUrlResponse retVal = ((IRoutingService)(this)).RetrieveActiveAlertWebappDeliveryDetailsUrl(inValue);
            return retVal.RetrieveActiveAlertWebappDeliveryDetailsUrlResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendVerificationCodeResponse IRoutingService.SendVerificationCode(SendVerificationCodeRequest request) {
            return base.Channel.SendVerificationCode(request);
        }
        
        /// <summary>
        /// Sends a contact string and a notification method and returns nothing; any outcome other
        /// than a normal return reaches the caller only as an exception.
        /// </summary>
        public void SendVerificationCode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string contactInfo, Fenrario.Apex.Client.Common.Core.Models.NotificationMethod notificationMethod) {
            SendVerificationCodeRequest inValue = new SendVerificationCodeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.contactInfo = contactInfo;
            inValue.notificationMethod = notificationMethod;
            SendVerificationCodeResponse retVal = ((IRoutingService)(this)).SendVerificationCode(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateVerificationCodeResponse IRoutingService.ValidateVerificationCode(ValidateVerificationCodeRequest request) {
            return base.Channel.ValidateVerificationCode(request);
        }
        
        /// <summary>
        /// Takes the same contactInfo and notificationMethod pair as SendVerificationCode, plus the
        /// code to check, and returns the service's boolean verdict unchanged.
        /// </summary>
        public bool ValidateVerificationCode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string verificationCode, string contactInfo, Fenrario.Apex.Client.Common.Core.Models.NotificationMethod notificationMethod) {
            ValidateVerificationCodeRequest inValue = new ValidateVerificationCodeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.verificationCode = verificationCode;
            inValue.contactInfo = contactInfo;
            inValue.notificationMethod = notificationMethod;
            ValidateVerificationCodeResponse retVal = ((IRoutingService)(this)).ValidateVerificationCode(inValue);
            return retVal.ValidateVerificationCodeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendVerificationMessageResponse IRoutingService.SendVerificationMessage(SendVerificationMessageRequest request) {
            return base.Channel.SendVerificationMessage(request);
        }
        
        /// <summary>
        /// Unlike SendVerificationCode, this takes a recipient key rather than a contact string and
        /// returns an ActiveAlertRecipient object read from the reply.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipient SendVerificationMessage(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long activeAlertRecipientKey, Fenrario.Apex.Client.Common.Core.Models.NotificationMethod notificationMethodDto) {
            SendVerificationMessageRequest inValue = new SendVerificationMessageRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.activeAlertRecipientKey = activeAlertRecipientKey;
            inValue.notificationMethodDto = notificationMethodDto;
            SendVerificationMessageResponse retVal = ((IRoutingService)(this)).SendVerificationMessage(inValue);
            return retVal.SendVerificationMessageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCachedUserStrategicRoutingSessionResponse IRoutingService.RetrieveCachedUserStrategicRoutingSession(RetrieveCachedUserStrategicRoutingSessionRequest request) {
            return base.Channel.RetrieveCachedUserStrategicRoutingSession(request);
        }
        
        /// <summary>
        /// The only operation in this part whose request carries the session header and nothing
        /// else. There is no region context, so the result depends only on the session the header
        /// identifies.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession RetrieveCachedUserStrategicRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveCachedUserStrategicRoutingSessionRequest inValue = new RetrieveCachedUserStrategicRoutingSessionRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveCachedUserStrategicRoutingSessionResponse retVal = ((IRoutingService)(this)).RetrieveCachedUserStrategicRoutingSession(inValue);
            return retVal.RetrieveCachedUserStrategicRoutingSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OpenStrategicRoutingSessionResponse IRoutingService.OpenStrategicRoutingSession(OpenStrategicRoutingSessionRequest request) {
            return base.Channel.OpenStrategicRoutingSession(request);
        }
        
        /// <summary>
        /// Opening and closing take identical arguments and both return a StrategicRoutingSession
        /// read from the reply. The two differ only in which contract operation they invoke.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession OpenStrategicRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long strategicRoutingSessionKey) {
            OpenStrategicRoutingSessionRequest inValue = new OpenStrategicRoutingSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.strategicRoutingSessionKey = strategicRoutingSessionKey;
            OpenStrategicRoutingSessionResponse retVal = ((IRoutingService)(this)).OpenStrategicRoutingSession(inValue);
            return retVal.OpenStrategicRoutingSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseStrategicRoutingSessionResponse IRoutingService.CloseStrategicRoutingSession(CloseStrategicRoutingSessionRequest request) {
            return base.Channel.CloseStrategicRoutingSession(request);
        }
        
        /// <summary>
        /// Returns the session object from the close reply, so the caller gets the object from this
        /// reply rather than reusing the one it obtained from OpenStrategicRoutingSession.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession CloseStrategicRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long strategicRoutingSessionKey) {
            CloseStrategicRoutingSessionRequest inValue = new CloseStrategicRoutingSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.strategicRoutingSessionKey = strategicRoutingSessionKey;
            CloseStrategicRoutingSessionResponse retVal = ((IRoutingService)(this)).CloseStrategicRoutingSession(inValue);
            return retVal.CloseStrategicRoutingSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteStrategicRoutingSessionResponse IRoutingService.DeleteStrategicRoutingSession(DeleteStrategicRoutingSessionRequest request) {
            return base.Channel.DeleteStrategicRoutingSession(request);
        }
        
        /// <summary>
        /// The delete, save-as and prepare-for-next-day wrappers share one shape: a parameters
        /// object in, a long out. The long is returned exactly as the reply carries it.
        /// </summary>
        public long DeleteStrategicRoutingSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DeleteStrategicRoutingSessionJobParameters parameters) {
            DeleteStrategicRoutingSessionRequest inValue = new DeleteStrategicRoutingSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            DeleteStrategicRoutingSessionResponse retVal = ((IRoutingService)(this)).DeleteStrategicRoutingSession(inValue);
            return retVal.DeleteStrategicRoutingSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveSessionAsResponse IRoutingService.SaveSessionAs(SaveSessionAsRequest request) {
            return base.Channel.SaveSessionAs(request);
        }
        
        /// <summary>
        /// Same request shape as DeleteStrategicRoutingSession, with SaveSessionAsJobParameters as
        /// the parameters object.
        /// </summary>
        public long SaveSessionAs(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveSessionAsJobParameters parameters) {
            SaveSessionAsRequest inValue = new SaveSessionAsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            SaveSessionAsResponse retVal = ((IRoutingService)(this)).SaveSessionAs(inValue);
            return retVal.SaveSessionAsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareForNextDayResponse IRoutingService.PrepareForNextDay(PrepareForNextDayRequest request) {
            return base.Channel.PrepareForNextDay(request);
        }
        
        /// <summary>
        /// Same request shape again, with PrepareForNextDayJobParameters. The three long-returning
        /// job wrappers differ only in the parameter type and the operation invoked.
        /// </summary>
        public long PrepareForNextDay(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.PrepareForNextDayJobParameters parameters) {
            PrepareForNextDayRequest inValue = new PrepareForNextDayRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            PrepareForNextDayResponse retVal = ((IRoutingService)(this)).PrepareForNextDay(inValue);
            return retVal.PrepareForNextDayResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrAddModelingSessionForOperationalSessionResponse IRoutingService.GetOrAddModelingSessionForOperationalSession(GetOrAddModelingSessionForOperationalSessionRequest request) {
            return base.Channel.GetOrAddModelingSessionForOperationalSession(request);
        }
        
        /// <summary>
        /// Sends a session key and a description together and returns a RoutingSession, not a
        /// StrategicRoutingSession. Callers must not treat the two result types as the same.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RoutingSession GetOrAddModelingSessionForOperationalSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long sessionKey, string sessionDescription) {
            GetOrAddModelingSessionForOperationalSessionRequest inValue = new GetOrAddModelingSessionForOperationalSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.sessionKey = sessionKey;
            inValue.sessionDescription = sessionDescription;
            GetOrAddModelingSessionForOperationalSessionResponse retVal = ((IRoutingService)(this)).GetOrAddModelingSessionForOperationalSession(inValue);
            return retVal.GetOrAddModelingSessionForOperationalSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopyRouteToSessionResponse IRoutingService.CopyRouteToSession(CopyRouteToSessionRequest request) {
            return base.Channel.CopyRouteToSession(request);
        }
        
        /// <summary>
        /// All route selection travels inside the CopyRouteToSessionOptions object; the returned
        /// Route is the one read from the reply, not the caller's own instance.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.Route CopyRouteToSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.CopyRouteToSessionOptions options) {
            CopyRouteToSessionRequest inValue = new CopyRouteToSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            CopyRouteToSessionResponse retVal = ((IRoutingService)(this)).CopyRouteToSession(inValue);
            return retVal.CopyRouteToSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReleaseStrategicSessionLockResponse IRoutingService.ReleaseStrategicSessionLock(ReleaseStrategicSessionLockRequest request) {
            return base.Channel.ReleaseStrategicSessionLock(request);
        }
        
        /// <summary>
        /// Identifies the session by a DomainInstance object rather than by the long key the other
        /// strategic session methods take, and returns the StrategicRoutingSession from the reply.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession ReleaseStrategicSessionLock(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance strategicSessionDto) {
            ReleaseStrategicSessionLockRequest inValue = new ReleaseStrategicSessionLockRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.strategicSessionDto = strategicSessionDto;
            ReleaseStrategicSessionLockResponse retVal = ((IRoutingService)(this)).ReleaseStrategicSessionLock(inValue);
            return retVal.ReleaseStrategicSessionLockResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveFromPlanningSessionResponse IRoutingService.RetrieveFromPlanningSession(RetrieveFromPlanningSessionRequest request) {
            return base.Channel.RetrieveFromPlanningSession(request);
        }
        
        /// <summary>
        /// Everything that controls the retrieval travels in RetrievalOptions, and the
        /// RetrievalResults object comes back as deserialized from the reply.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveFromPlanningSession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            RetrieveFromPlanningSessionRequest inValue = new RetrieveFromPlanningSessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            RetrieveFromPlanningSessionResponse retVal = ((IRoutingService)(this)).RetrieveFromPlanningSession(inValue);
            return retVal.RetrieveFromPlanningSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitializeStrategicRoutingSessionCacheResponse IRoutingService.InitializeStrategicRoutingSessionCache(InitializeStrategicRoutingSessionCacheRequest request) {
            return base.Channel.InitializeStrategicRoutingSessionCache(request);
        }
        
        /// <summary>
        /// Takes the same session key argument as OpenStrategicRoutingSession but returns nothing.
        /// A normal return only means the channel got a reply without fault.
        /// </summary>
        public void InitializeStrategicRoutingSessionCache(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long strategicRoutingSessionKey) {
            InitializeStrategicRoutingSessionCacheRequest inValue = new InitializeStrategicRoutingSessionCacheRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.strategicRoutingSessionKey = strategicRoutingSessionKey;
            InitializeStrategicRoutingSessionCacheResponse retVal = ((IRoutingService)(this)).InitializeStrategicRoutingSessionCache(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateStrategicRoutingSessionCacheResponse IRoutingService.UpdateStrategicRoutingSessionCache(UpdateStrategicRoutingSessionCacheRequest request) {
            // Passes the cache update request object straight to the channel and returns the
            // response unchanged. Like every explicit member here, it can be called only through
            // an IRoutingService reference, with a request object the caller builds.
            return base.Channel.UpdateStrategicRoutingSessionCache(request);
        }
    }
}
