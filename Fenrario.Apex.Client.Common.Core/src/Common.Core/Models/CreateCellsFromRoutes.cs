namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContract(Name="CreateCellsFromRoutes", Namespace="http://fenrario.com/apex/")]
    public partial class CreateCellsFromRoutes : object, IExtensibleDataObject {
        
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private DomainInstance[] routeInstancesField;

        [OptionalField()]
        private CreateCellsFromRoutesOptions createCellsFromRoutesOptionsField;

        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the region context.
        /// </summary>
        [DataMember()]
        public RegionContext context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the route instances.
        /// </summary>
        [DataMember()]
        public DomainInstance[] routeInstances {
            get {
                return this.routeInstancesField;
            }
            set {
                this.routeInstancesField = value;
            }
        }

        /// <summary>
        /// Gets or sets createCellsFromRoutesOptions argument.
        /// </summary>
        [DataMember(Order=2)]
        public CreateCellsFromRoutesOptions createCellsFromRoutesOptions {
            get {
                return this.createCellsFromRoutesOptionsField;
            }
            set {
                this.createCellsFromRoutesOptionsField = value;
            }
        }
    }
}
