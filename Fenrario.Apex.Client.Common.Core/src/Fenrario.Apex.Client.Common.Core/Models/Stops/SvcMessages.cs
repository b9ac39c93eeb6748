using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="RemoveStops", Namespace="http://fenrario.com/apex/")]
    public class RemoveStops : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private RouteStopInstances[] stopsField;

        [OptionalField()]
        private RemoveStopOptions removeStopOptionsField;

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
        public RouteStopInstances[] stops {
            get { return this.stopsField; }
            set { this.stopsField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public RemoveStopOptions removeStopOptions {
            get { return this.removeStopOptionsField; }
            set { this.removeStopOptionsField = value; }
        }
        
        [DataMemberAttribute(Order=3)]
        public RouteRetrievalOptions[] retrievalOptions {
            get { return this.retrievalOptionsField; }
            set { this.retrievalOptionsField = value; }
        }
    }
}
