/*
 * Defines the request messages a WCF client sends to a SOAP service, one class per service
 * operation. Each class is a wrapped message contract. Its SessionHeader field travels in the SOAP
 * header, and its other fields become body elements inside a wrapper element named after the
 * operation. A caller fills an instance through the full constructor and hands it to the channel,
 * which serializes the fields in their declared Order. None of the classes validates input, shares
 * state or runs logic beyond assigning fields, so null or out-of-range values reach the service
 * exactly as given.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members. EditorBrowsable Advanced can
    /// hide the type from code completion. IsWrapped=true puts every body member inside one element
    /// whose name and namespace come from WrapperName and WrapperNamespace, and the service must
    /// expect exactly that element.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="LookupMobileDevices", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class LookupMobileDevicesRequest {
        
        /// <summary>
        /// Marked as a message header, so this value is written into the SOAP header in the
        /// data-contract namespace rather than into the wrapped body. Every request class below
        /// declares the same header field with the same namespace.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// Body members are written in ascending Order, so this element comes first inside the
        /// wrapper. No Name is set, so the field name itself becomes the element name, and renaming
        /// the field changes what goes on the wire.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DeviceLookupParameters parameters;
        
        /// <summary>
        /// With Order=1 this element follows parameters inside the wrapper. If two members ever
        /// shared an Order value, their relative position would no longer be fixed by this
        /// attribute.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options;
        
        /// <summary>
        /// The parameterless constructor leaves every field null. It exists so the serializer can
        /// create an instance and fill it field by field when it needs to.
        /// </summary>
        public LookupMobileDevicesRequest() {
        }
        
        /// <summary>
        /// Stores the three references as given, with no null check and no copy. Later changes to
        /// the passed objects are therefore seen by this request until it is serialized.
        /// </summary>
        public LookupMobileDevicesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DeviceLookupParameters parameters, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
            this.options = options;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="CreateTopLevelComplianceRegion", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateTopLevelComplianceRegionRequest {
        
        /// <summary>
        /// Same header contract as the other requests: the session goes in the SOAP header, not
        /// inside the wrapper element.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// A long value type, so it can never be null and defaults to 0 when the parameterless
        /// constructor is used. A message built that way sends a key of 0 rather than omitting the
        /// element.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        public CreateTopLevelComplianceRegionRequest() {
        }
        
        /// <summary>
        /// For example, new CreateTopLevelComplianceRegionRequest(header, 42) produces a wrapper
        /// element containing a single customerEntityKey element with the value 42, and the header
        /// goes alongside it in the SOAP header.
        /// </summary>
        public CreateTopLevelComplianceRegionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="CreateTopLevelComplianceRegion2", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateTopLevelComplianceRegion2Request {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// Carries the same key as the single-key region request. The two request types differ only
        /// by the extra flag below and their different wrapper names.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        /// <summary>
        /// Order=1 puts the flag after the key. As a bool it defaults to false when the
        /// parameterless constructor is used, so an unset flag is sent as false.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public bool isEnablingRegionHierarchy;
        
        public CreateTopLevelComplianceRegion2Request() {
        }
        
        /// <summary>
        /// Assigns the header, key and flag in the same order as the body Order values. Argument
        /// position alone decides which bool and long land in which element.
        /// </summary>
        public CreateTopLevelComplianceRegion2Request(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, bool isEnablingRegionHierarchy) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.isEnablingRegionHierarchy = isEnablingRegionHierarchy;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomersWithQuavitecServiceUrl", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveCustomersWithQuavitecServiceUrlRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// The only body element of this request is this flag. A caller that needs both flag states
        /// must send two separate requests.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool filterForCompliance;
        
        public RetrieveCustomersWithQuavitecServiceUrlRequest() {
        }
        
        /// <summary>
        /// Copies the header and flag unchanged. Nothing here interprets the flag; its meaning is
        /// decided by the receiving service.
        /// </summary>
        public RetrieveCustomersWithQuavitecServiceUrlRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, bool filterForCompliance) {
            this.SessionHeader = SessionHeader;
            this.filterForCompliance = filterForCompliance;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceCustomers", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveComplianceCustomersRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// This options object is the sole body member. A null here leaves the element without
        /// content, and how the service treats that is outside this class.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CustomerPropertyOptions propertyOptions;
        
        public RetrieveComplianceCustomersRequest() {
        }
        
        /// <summary>
        /// Keeps the caller's references, so mutating propertyOptions after construction but before
        /// sending alters the serialized message.
        /// </summary>
        public RetrieveComplianceCustomersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CustomerPropertyOptions propertyOptions) {
            this.SessionHeader = SessionHeader;
            this.propertyOptions = propertyOptions;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerLoggingSettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveCustomerLoggingSettingsRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// Keyed by a single long, like the region creation request, but under a different wrapper
        /// name. Messages are distinguished by their wrapper element, not by matching field shapes.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long customerEntityKey;
        
        public RetrieveCustomerLoggingSettingsRequest() {
        }
        
        /// <summary>
        /// Accepts any long, including 0 or negative keys. No range check happens on the client
        /// side.
        /// </summary>
        public RetrieveCustomerLoggingSettingsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="MapDatasetValidation", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class MapDatasetValidationRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// The whole validation input travels as one object. Adding fields means changing that
        /// model type, not this contract.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MapDatasetValidationParameters parameters;
        
        public MapDatasetValidationRequest() {
        }
        
        /// <summary>
        /// Assigns both references without checks. A null parameters object is passed through to
        /// serialization rather than rejected here.
        /// </summary>
        public MapDatasetValidationRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.MapDatasetValidationParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UpdateSystemSettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateSystemSettingsRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// The settings object is sent whole as the body. The service receives whatever state the
        /// object holds at send time, because this class keeps only a reference.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SystemSettings settings;
        
        public UpdateSystemSettingsRequest() {
        }
        
        /// <summary>
        /// Copies the header and settings reference with no validation or cloning.
        /// </summary>
        public UpdateSystemSettingsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SystemSettings settings) {
            this.SessionHeader = SessionHeader;
            this.settings = settings;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="EnableMessageSending", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class EnableMessageSendingRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// Carries one parameters object, the same pattern as the validation and settings requests.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EnableMessageSendingParameters parameters;
        
        public EnableMessageSendingRequest() {
        }
        
        /// <summary>
        /// Stores the arguments as given. Like every constructor in this namespace, it performs no
        /// checks.
        /// </summary>
        public EnableMessageSendingRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EnableMessageSendingParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="PublishClientApplicationVersionToAppCenter", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class PublishClientApplicationVersionToAppCenterRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        /// <summary>
        /// The first three body elements of this request are strings in the order name, version,
        /// file. Nulls or empty strings are sent unchanged, since nothing here checks them.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string clientApplicationName;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string versionName;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public string fileName;
        
        /// <summary>
        /// force is the last body element, with Order=3. It defaults to false when the
        /// parameterless constructor is used.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public bool force;
        
        public PublishClientApplicationVersionToAppCenterRequest() {
        }
        
        /// <summary>
        /// The parameter order mirrors the Order values 0 to 3. The three string arguments share a
        /// type, so swapping two of them compiles silently and sends the wrong values.
        /// </summary>
        public PublishClientApplicationVersionToAppCenterRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName, string fileName, bool force) {
            this.SessionHeader = SessionHeader;
            this.clientApplicationName = clientApplicationName;
            this.versionName = versionName;
            this.fileName = fileName;
            this.force = force;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="DeployBuildsFromAppCenter", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class DeployBuildsFromAppCenterRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string clientApplicationName;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string versionName;
        
        /// <summary>
        /// In the two deployment requests, force comes third, before the installation and access
        /// fields, unlike the publish request where it is last. Each contract keeps its own order,
        /// and these orders are not interchangeable.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public bool force;
        
        /// <summary>
        /// installationScheme and installationHost form one pair, and accessScheme, accessPort and
        /// accessHost form another. Each is sent as an independent element, and no URI is assembled
        /// or checked here.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public string installationScheme;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=4)]
        public string installationHost;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=5)]
        public string accessScheme;
        
        /// <summary>
        /// Nullable, so a caller can leave the port unset instead of choosing a number. Any
        /// supplied value, including 0 or a negative number, is passed through without range
        /// checking.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=6)]
        public System.Nullable<int> accessPort;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=7)]
        public string accessHost;
        
        public DeployBuildsFromAppCenterRequest() {
        }
        
        /// <summary>
        /// Nine arguments map to the header plus body Orders 0 to 7. Six of them are strings, so
        /// argument position is the only thing keeping scheme, host and names in the right
        /// elements.
        /// </summary>
        public DeployBuildsFromAppCenterRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName, bool force, string installationScheme, string installationHost, string accessScheme, System.Nullable<int> accessPort, string accessHost) {
            this.SessionHeader = SessionHeader;
            this.clientApplicationName = clientApplicationName;
            this.versionName = versionName;
            this.force = force;
            this.installationScheme = installationScheme;
            this.installationHost = installationHost;
            this.accessScheme = accessScheme;
            this.accessPort = accessPort;
            this.accessHost = accessHost;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="DeployClientApplicationBuilds", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class DeployClientApplicationBuildsRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string clientApplicationName;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string versionName;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public bool force;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public string installationScheme;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=4)]
        public string installationHost;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=5)]
        public string accessScheme;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=6)]
        public System.Nullable<int> accessPort;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=7)]
        public string accessHost;
        
        /// <summary>
        /// Same body as the previous deployment request, with fileName appended at Order=8.
        /// Existing elements keep their positions 0 to 7, and the wrapper name differs.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=8)]
        public string fileName;
        
        public DeployClientApplicationBuildsRequest() {
        }
        
        /// <summary>
        /// Like the previous constructor, but with fileName as an added last argument. It stores
        /// every value unchanged, with no null, empty or port checks.
        /// </summary>
        public DeployClientApplicationBuildsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName, bool force, string installationScheme, string installationHost, string accessScheme, System.Nullable<int> accessPort, string accessHost, string fileName) {
            this.SessionHeader = SessionHeader;
            this.clientApplicationName = clientApplicationName;
            this.versionName = versionName;
            this.force = force;
            this.installationScheme = installationScheme;
            this.installationHost = installationHost;
            this.accessScheme = accessScheme;
            this.accessPort = accessPort;
            this.accessHost = accessHost;
            this.fileName = fileName;
        }
    }
}
