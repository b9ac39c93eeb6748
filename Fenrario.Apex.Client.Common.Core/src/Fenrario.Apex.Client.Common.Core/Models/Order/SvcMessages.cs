using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="MoveToBestPositionOnRoute", Namespace="http://fenrario.com/apex/")]
    public class MoveToBestPositionOnRoute : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private MoveToRouteParameters moveToRouteParametersField;
        
        [OptionalField()]
        private AutomaticPlacement placementField;
        
        [OptionalField()]
        private RouteRetrievalOptions[] retrievalOptionsField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        [DataMemberAttribute()]
        public MoveToRouteParameters moveToRouteParameters {
            get {
                return this.moveToRouteParametersField;
            }
            set {
                this.moveToRouteParametersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public AutomaticPlacement placement {
            get {
                return this.placementField;
            }
            set {
                this.placementField = value;
            }
        }
        
        [DataMemberAttribute()]
        public RouteRetrievalOptions[] retrievalOptions {
            get {
                return this.retrievalOptionsField;
            }
            set {
                this.retrievalOptionsField = value;
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="OptimizeRoutes", Namespace="http://fenrario.com/apex/")]
    public class OptimizeRoutes : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext contextField;
        
        [OptionalField()]
        private DomainInstance[] routeInstancesField;
        
        [OptionalField()]
        private OptimizeOptions optionsField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get { return this.contextField; }
            set { this.contextField = value; }
        }
        
        [DataMemberAttribute()]
        public DomainInstance[] routeInstances {
            get { return this.routeInstancesField; }
            set { this.routeInstancesField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public OptimizeOptions options {
            get { return this.optionsField; }
            set { this.optionsField = value; }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="SequenceRoute", Namespace="http://fenrario.com/apex/")]
    public class SequenceRoute : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private DomainInstance routeInstanceField;

        [OptionalField()]
        private SequenceOptions optionsField;

        [OptionalField()]
        private RouteRetrievalOptions[] retrievalOptionsField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get { return this.contextField; }
            set { this.contextField = value; }
        }
        
        [DataMemberAttribute()]
        public DomainInstance routeInstance {
            get { return this.routeInstanceField; }
            set { this.routeInstanceField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public SequenceOptions options {
            get { return this.optionsField; }
            set { this.optionsField = value; }
        }
        
        [DataMemberAttribute(Order=3)]
        public RouteRetrievalOptions[] retrievalOptions {
            get { return this.retrievalOptionsField; }
            set { this.retrievalOptionsField = value; }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="SequenceRange", Namespace="http://fenrario.com/apex/")]
    public class SequenceRange : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private DomainInstance routeInstanceField;

        [OptionalField()]
        private long startingStopEntityKeyField;

        [OptionalField()]
        private long endingStopEntityKeyField;

        [OptionalField()]
        private SequenceOptions optionsField;

        [OptionalField()]
        private RouteRetrievalOptions[] retrievalOptionsField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get { return this.contextField; }
            set { this.contextField = value; }
        }
        
        [DataMemberAttribute()]
        public DomainInstance routeInstance {
            get { return this.routeInstanceField; }
            set { this.routeInstanceField = value; }
        }
        
        [DataMemberAttribute()]
        public long startingStopEntityKey {
            get { return this.startingStopEntityKeyField; }
            set { this.startingStopEntityKeyField = value; }
        }
        
        [DataMemberAttribute(Order=3)]
        public long endingStopEntityKey {
            get { return this.endingStopEntityKeyField; }
            set { this.endingStopEntityKeyField = value; }
        }
        
        [DataMemberAttribute(Order=4)]
        public SequenceOptions options {
            get { return this.optionsField; }
            set { this.optionsField = value; }
        }
        
        [DataMemberAttribute(Order=5)]
        public RouteRetrievalOptions[] retrievalOptions {
            get { return this.retrievalOptionsField; }
            set { this.retrievalOptionsField = value; }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="SuggestRouteSequence", Namespace="http://fenrario.com/apex/")]
    public class SuggestRouteSequence : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private DomainInstance routeInstanceField;

        [OptionalField()]
        private SequenceOptions optionsDtoField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get { return this.contextField; }
            set { this.contextField = value; }
        }
        
        [DataMemberAttribute()]
        public DomainInstance routeInstance {
            get { return this.routeInstanceField; }
            set { this.routeInstanceField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public SequenceOptions optionsDto {
            get { return this.optionsDtoField; }
            set { this.optionsDtoField = value; }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="UnassignOrders", Namespace="http://fenrario.com/apex/")]
    public class UnassignOrders : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private DomainInstance[] orderEntityKeysField;

        [OptionalField()]
        private RemoveOrderOptions removeOrderOptionsField;

        [OptionalField()]
        private RouteRetrievalOptions[] retrievalOptionsField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get { return this.contextField; }
            set { this.contextField = value; }
        }
        
        [DataMemberAttribute()]
        public DomainInstance[] orderEntityKeys {
            get { return this.orderEntityKeysField; }
            set { this.orderEntityKeysField = value; }
        }
        
        [DataMemberAttribute()]
        public RemoveOrderOptions removeOrderOptions {
            get { return this.removeOrderOptionsField; }
            set { this.removeOrderOptionsField = value; }
        }
        
        [DataMemberAttribute()]
        public RouteRetrievalOptions[] retrievalOptions {
            get { return this.retrievalOptionsField; }
            set { this.retrievalOptionsField = value; }
        }
    }
}
