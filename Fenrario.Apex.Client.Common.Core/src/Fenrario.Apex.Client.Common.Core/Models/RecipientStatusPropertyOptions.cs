namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies the options for including properties when retrieving instances of the RecipientStatus class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecipientStatusPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RecipientStatusPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerDescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerIdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool DeliveryStatusTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool FailureDetailField;

        [System.Runtime.Serialization.OptionalField()]
        private bool LastSentTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SenderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShouldSendMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool Source_SourceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool StatusType_DeliveryStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SubjectField;
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the CustomerDescription for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerDescription {
            get {
                return this.CustomerDescriptionField;
            }
            set {
                this.CustomerDescriptionField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the CustomerEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the CustomerIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerIdentifier {
            get {
                return this.CustomerIdentifierField;
            }
            set {
                this.CustomerIdentifierField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the DeliveryStatusTime for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryStatusTime {
            get {
                return this.DeliveryStatusTimeField;
            }
            set {
                this.DeliveryStatusTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the FailureDetail for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailureDetail {
            get {
                return this.FailureDetailField;
            }
            set {
                this.FailureDetailField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the LastSentTime for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastSentTime {
            get {
                return this.LastSentTimeField;
            }
            set {
                this.LastSentTimeField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the Recipient for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Recipient {
            get {
                return this.RecipientField;
            }
            set {
                this.RecipientField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the Sender for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sender {
            get {
                return this.SenderField;
            }
            set {
                this.SenderField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the ShouldSendMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldSendMessage {
            get {
                return this.ShouldSendMessageField;
            }
            set {
                this.ShouldSendMessageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the Source_Source for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Source_Source {
            get {
                return this.Source_SourceField;
            }
            set {
                this.Source_SourceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the StatusType_DeliveryStatus for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StatusType_DeliveryStatus {
            get {
                return this.StatusType_DeliveryStatusField;
            }
            set {
                this.StatusType_DeliveryStatusField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the Subject for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Subject {
            get {
                return this.SubjectField;
            }
            set {
                this.SubjectField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the Source for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Source {
            get {
                return this.Source_Source;
            }
            set {
                this.Source_Source = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the DeliveryStatus for instances of the Fenrario.Apex.Client.Common.Core.Models.RecipientStatus class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryStatus {
            get {
                return this.StatusType_DeliveryStatus;
            }
            set {
                this.StatusType_DeliveryStatus = value;
            }
        }
    }
}
