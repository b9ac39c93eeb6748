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
    [DataContract(Name = "EquipmentDropHookEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class EquipmentDropHookEvent : AggregateRootEntity
    {
        [OptionalField]
        private string DropHookEventType_EventTypeField;
        [OptionalField]
        private long? EquipmentEntityKeyField;
        [OptionalField]
        private bool IsEmptyField;
        [OptionalField]
        private long RouteEntityKeyField;
        [OptionalField]
        private long? StopEntityKeyField;
        [OptionalField]
        private DateTime TimestampField;
        [OptionalField]
        private string TrailerIdentifierField;

        [DataMember]
        public string DropHookEventType_EventType
        {
            get => DropHookEventType_EventTypeField;
            set => DropHookEventType_EventTypeField = value;
        }

        [DataMember]
        public long? EquipmentEntityKey
        {
            get => EquipmentEntityKeyField;
            set => EquipmentEntityKeyField = value;
        }

        [DataMember]
        public bool IsEmpty
        {
            get => IsEmptyField;
            set => IsEmptyField = value;
        }

        [DataMember]
        public long RouteEntityKey
        {
            get => RouteEntityKeyField;
            set => RouteEntityKeyField = value;
        }

        [DataMember]
        public long? StopEntityKey
        {
            get => StopEntityKeyField;
            set => StopEntityKeyField = value;
        }

        [DataMember]
        public DateTime Timestamp
        {
            get => TimestampField;
            set => TimestampField = value;
        }

        [DataMember]
        public string TrailerIdentifier
        {
            get => TrailerIdentifierField;
            set => TrailerIdentifierField = value;
        }

        [DataMember]
        public DropHookEventType EventType
        {
            get
            {
                Enum.TryParse(DropHookEventType_EventType, out DropHookEventType type);
                return type;
            }
            set => DropHookEventType_EventType = value.ToString();
        }

    }
}
