using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CorrespondenceView", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class CorrespondenceView : DataTransferObject
    {
        [OptionalField]
        private CorrespondenceAttachment[] AttachmentListField;

        [OptionalField]
        private string CorrespondencePriority_PriorityField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private Guid GuidField;

        [OptionalField]
        private bool IsOutboundField;

        [OptionalField]
        private bool IsTrashField;

        [OptionalField]
        private DateTime? ReadTimeField;

        [OptionalField]
        private DateTime? ReceivedTimeField;

        [OptionalField]
        private long? RegionEntityKeyField;

        [OptionalField]
        private long? RouteEntityKeyField;

        [OptionalField]
        private Correspondent SenderField;

        [OptionalField]
        private DateTime? SentTimeField;

        [OptionalField]
        private string TextField;

        [DataMember]
        public CorrespondenceAttachment[] AttachmentList
        {
            get { return AttachmentListField; }
            set { AttachmentListField = value; }
        }

        [DataMember]
        public string CorrespondencePriority_Priority
        {
            get { return CorrespondencePriority_PriorityField; }
            set { CorrespondencePriority_PriorityField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public Guid Guid
        {
            get { return GuidField; }
            set { GuidField = value; }
        }

        [DataMember]
        public bool IsOutbound
        {
            get { return IsOutboundField; }
            set { IsOutboundField = value; }
        }

        [DataMember]
        public bool IsTrash
        {
            get { return IsTrashField; }
            set { IsTrashField = value; }
        }

        [DataMember]
        public DateTime? ReadTime
        {
            get { return ReadTimeField; }
            set { ReadTimeField = value; }
        }

        [DataMember]
        public DateTime? ReceivedTime
        {
            get { return ReceivedTimeField; }
            set { ReceivedTimeField = value; }
        }

        [DataMember]
        public long? RegionEntityKey
        {
            get { return RegionEntityKeyField; }
            set { RegionEntityKeyField = value; }
        }

        [DataMember]
        public long? RouteEntityKey
        {
            get { return RouteEntityKeyField; }
            set { RouteEntityKeyField = value; }
        }

        [DataMember]
        public Correspondent Sender
        {
            get { return SenderField; }
            set { SenderField = value; }
        }

        [DataMember]
        public DateTime? SentTime
        {
            get { return SentTimeField; }
            set { SentTimeField = value; }
        }

        [DataMember]
        public string Text
        {
            get { return TextField; }
            set { TextField = value; }
        }

        [DataMember]
        public CorrespondencePriority Priority
        {
            get
            {
                Enum.TryParse(CorrespondencePriority_Priority, out CorrespondencePriority val);
                return val;
            }

            set
            {
                CorrespondencePriority_Priority = value.ToString();
            }
        }
    }
}
