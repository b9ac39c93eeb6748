using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CorrespondenceRecipientStatus", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class CorrespondenceRecipientStatus : AggregateRootEntity
    {
        [OptionalField]
        private long CorrespondenceEntityKeyField;
        [OptionalField]
        private string DisplayNameField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private bool IsTrashField;
        [OptionalField]
        private DateTime? ReadTimeField;
        [OptionalField]
        private DateTime? ReceivedTimeField;
        [OptionalField]
        private long? WorkerEntityKeyField;

        [DataMember]
        public long CorrespondenceEntityKey
        {
            get => CorrespondenceEntityKeyField;
            set => CorrespondenceEntityKeyField = value;
        }

        [DataMember]
        public string DisplayName
        {
            get => DisplayNameField;
            set => DisplayNameField = value;
        }

        [DataMember]
        public bool IsDeleted
        {
            get => IsDeletedField;
            set => IsDeletedField = value;
        }

        [DataMember]
        public bool IsTrash
        {
            get => IsTrashField;
            set => IsTrashField = value;
        }

        [DataMember]
        public DateTime? ReadTime
        {
            get => ReadTimeField;
            set => ReadTimeField = value;
        }

        [DataMember]
        public DateTime? ReceivedTime
        {
            get => ReceivedTimeField;
            set => ReceivedTimeField = value;
        }

        [DataMember]
        public long? WorkerEntityKey
        {
            get => WorkerEntityKeyField;
            set => WorkerEntityKeyField = value;
        }
    }
}
