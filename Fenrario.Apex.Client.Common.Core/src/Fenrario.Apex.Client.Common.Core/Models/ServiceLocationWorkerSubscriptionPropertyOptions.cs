namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies the options for including properties when retrieving instances of the ServiceLocationWorkerSubscription class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationWorkerSubscriptionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ServiceLocationWorkerSubscriptionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LocationEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerEntityKeyField;
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the LocationEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationWorkerSubscription class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationEntityKey {
            get {
                return this.LocationEntityKeyField;
            }
            set {
                this.LocationEntityKeyField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the Worker for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationWorkerSubscription class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Worker {
            get {
                return this.WorkerField;
            }
            set {
                this.WorkerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the WorkerEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationWorkerSubscription class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
    }
}
