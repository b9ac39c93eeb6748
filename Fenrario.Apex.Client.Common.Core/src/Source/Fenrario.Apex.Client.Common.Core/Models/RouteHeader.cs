#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Linq;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteHeader", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RouteHeader : object, System.Runtime.Serialization.IExtensibleDataObject {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartDateField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }

        /// <summary>
        /// Copies the key, identifier and description of a given <paramref name="route"/>.
        /// </summary>
        /// <param name="route">The <see cref="Route"/> to read from.</param>
        public RouteHeader(Route route)
        {
            EntityKey = route.EntityKey;
            Identifier = route.Identifier;
            Description = route.Description;
        }
    }
}

#pragma warning restore 1591
