using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Correspondence", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class Correspondence : AggregateRootEntity
    {
        [OptionalField]
        private CorrespondenceAttachment[] AttachmentListField;
        [OptionalField]
        private string CorrespondencePriority_PriorityField;
        [OptionalField]
        private Guid GuidField;
        [OptionalField]
        private bool IsDraftField;
        [OptionalField]
        private CorrespondenceRecipientDescriptor[] RecipientDescriptorListField;
        [OptionalField]
        private CorrespondenceRecipientStatus[] RecipientStatusListField;
        [OptionalField]
        private long? RegionEntityKeyField;
        [OptionalField]
        private long? RouteEntityKeyField;
        [OptionalField]
        private CorrespondenceSenderStatus SenderStatusField;
        [OptionalField]
        private DateTime? SentTimeField;
        [OptionalField]
        private string TextField;

        [DataMember]
        public CorrespondenceAttachment[] AttachmentList
        {
            get => AttachmentListField;
            set => AttachmentListField = value;
        }

        [DataMember]
        public string CorrespondencePriority_Priority
        {
            get => CorrespondencePriority_PriorityField;
            set => CorrespondencePriority_PriorityField = value;
        }

        [DataMember]
        public Guid Guid
        {
            get => GuidField;
            set => GuidField = value;
        }

        [DataMember]
        public bool IsDraft
        {
            get => IsDraftField;
            set => IsDraftField = value;
        }

        [DataMember]
        public CorrespondenceRecipientDescriptor[] RecipientDescriptorList
        {
            get => RecipientDescriptorListField;
            set => RecipientDescriptorListField = value;
        }

        [DataMember]
        public CorrespondenceRecipientStatus[] RecipientStatusList
        {
            get => RecipientStatusListField;
            set => RecipientStatusListField = value;
        }

        [DataMember]
        public long? RegionEntityKey
        {
            get => RegionEntityKeyField;
            set => RegionEntityKeyField = value;
        }

        [DataMember]
        public long? RouteEntityKey
        {
            get => RouteEntityKeyField;
            set => RouteEntityKeyField = value;
        }

        [DataMember]
        public CorrespondenceSenderStatus SenderStatus
        {
            get => SenderStatusField;
            set => SenderStatusField = value;
        }

        [DataMember]
        public DateTime? SentTime
        {
            get => SentTimeField;
            set => SentTimeField = value;
        }

        [DataMember]
        public string Text
        {
            get => TextField;
            set => TextField = value;
        }

        [DataMember]
        public CorrespondencePriority Priority
        {
            get
            {
                Enum.TryParse(CorrespondencePriority_Priority, out CorrespondencePriority priority);
                return priority;
            }
            set => CorrespondencePriority_Priority = value.ToString();
        }
    }
}
