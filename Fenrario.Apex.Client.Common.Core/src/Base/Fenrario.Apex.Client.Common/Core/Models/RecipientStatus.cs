using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RecipientStatus", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class RecipientStatus : AggregateRootEntity
    {
        [OptionalField]
        private string CustomerDescriptionField;
        [OptionalField]
        private long CustomerEntityKeyField;
        [OptionalField]
        private string CustomerIdentifierField;
        [OptionalField]
        private DateTime DeliveryStatusTimeField;
        [OptionalField]
        private string FailureDetailField;
        [OptionalField]
        private DateTime LastSentTimeField;
        [OptionalField]
        private string RecipientField;
        [OptionalField]
        private string SenderField;
        [OptionalField]
        private bool ShouldSendMessageField;
        [OptionalField]
        private string Source_SourceField;
        [OptionalField]
        private string StatusType_DeliveryStatusField;
        [OptionalField]
        private string SubjectField;

        [DataMember]
        public string CustomerDescription
        {
            get => CustomerDescriptionField;
            set => CustomerDescriptionField = value;
        }

        [DataMember]
        public long CustomerEntityKey
        {
            get => CustomerEntityKeyField;
            set => CustomerEntityKeyField = value;
        }

        [DataMember]
        public string CustomerIdentifier
        {
            get => CustomerIdentifierField;
            set => CustomerIdentifierField = value;
        }

        [DataMember]
        public DateTime DeliveryStatusTime
        {
            get => DeliveryStatusTimeField;
            set => DeliveryStatusTimeField = value;
        }

        [DataMember]
        public string FailureDetail
        {
            get => FailureDetailField;
            set => FailureDetailField = value;
        }

        [DataMember]
        public DateTime LastSentTime
        {
            get => LastSentTimeField;
            set => LastSentTimeField = value;
        }

        [DataMember]
        public string Recipient
        {
            get => RecipientField;
            set => RecipientField = value;
        }

        [DataMember]
        public string Sender
        {
            get => SenderField;
            set => SenderField = value;
        }

        [DataMember]
        public bool ShouldSendMessage
        {
            get => ShouldSendMessageField;
            set => ShouldSendMessageField = value;
        }

        [DataMember]
        public string Source_Source
        {
            get => Source_SourceField;
            set => Source_SourceField = value;
        }

        [DataMember]
        public string StatusType_DeliveryStatus
        {
            get => StatusType_DeliveryStatusField;
            set => StatusType_DeliveryStatusField = value;
        }

        [DataMember]
        public string Subject
        {
            get => SubjectField;
            set => SubjectField = value;
        }

        [DataMember]
        public Source Source
        {
            get
            {
                Enum.TryParse(Source_Source, out Source source);
                return source;
            }
            set => Source_Source = value.ToString();
        }

        [DataMember]
        public StatusType DeliveryStatus
        {
            get
            {
                Enum.TryParse(StatusType_DeliveryStatus, out StatusType deliveryStatus);
                return deliveryStatus;
            }
            set => StatusType_DeliveryStatus = value.ToString();
        }
    }
}
