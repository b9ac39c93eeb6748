using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="GetOrdersIdentifierResults", Namespace="http://routing.example/apex/")]
    public class GetOrdersIdentifierResults : IExtensibleDataObject {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private long routingSessionPkeyField;
        
        [OptionalFieldAttribute()]
        private int pageSizeField;
        
        [OptionalFieldAttribute()]
        private int pageIndexField;
        
        /// <remarks/>
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute()]
        public long routingSessionPkey {
            get {
                return this.routingSessionPkeyField;
            }
            set {
                this.routingSessionPkeyField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute(Order=1)]
        public int pageSize {
            get {
                return this.pageSizeField;
            }
            set {
                this.pageSizeField = value;
            }
        }
        
        /// <remarks/>
        [DataMemberAttribute(Order=2)]
        public int pageIndex {
            get {
                return this.pageIndexField;
            }
            set {
                this.pageIndexField = value;
            }
        }
    }
}
