using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="UnlockOrdersForStops", Namespace="http://fenrario.com/apex/")]
    [Serializable()]
    public class UnlockOrdersForStops : object, IExtensibleDataObject {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private RegionContext regionContextField;
        
        [OptionalFieldAttribute()]
        private DomainInstance owningRouteInstanceField;
        
        [OptionalFieldAttribute()]
        private long[] stopEntityKeysField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute()]
        public RegionContext regionContext {
            get {
                return this.regionContextField;
            }
            set {
                this.regionContextField = value;
            }
        }

        [DataMemberAttribute(Order=1)]
        public DomainInstance owningRouteInstance {
            get {
                return this.owningRouteInstanceField;
            }
            set {
                this.owningRouteInstanceField = value;
            }
        }
        
        [DataMemberAttribute(Order=2)]
        public long[] stopEntityKeys {
            get {
                return this.stopEntityKeysField;
            }
            set {
                this.stopEntityKeysField = value;
            }
        }
    }
}
