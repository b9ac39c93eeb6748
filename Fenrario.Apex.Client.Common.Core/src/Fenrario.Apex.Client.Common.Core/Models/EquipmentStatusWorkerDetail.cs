namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>Details of the worker assigned to a piece of equipment.</summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentStatusWorkerDetail", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class EquipmentStatusWorkerDetail : DataTransferObject
    {
        [OptionalField]
        private WorkerHosStatus HosStatusField;

        [OptionalField]
        private string MobileApplicationType_WorkerMobileApplicationTypeField;

        [OptionalField]
        private string WorkerContactNumberField;

        [OptionalField]
        private long WorkerEntityKeyField;

        [OptionalField]
        private string WorkerIdentifierField;

        [OptionalField]
        private PersonName WorkerNameField;

        [OptionalField]
        private string QuavitecDriverIdField;

        [OptionalField]
        private long? QuavitecDriverSidField;

        [DataMember]
        public WorkerHosStatus HosStatus
        {
            get { return HosStatusField; }
            set { HosStatusField = value; }
        }

        [DataMember]
        public string MobileApplicationType_WorkerMobileApplicationType
        {
            get { return MobileApplicationType_WorkerMobileApplicationTypeField; }
            set { MobileApplicationType_WorkerMobileApplicationTypeField = value; }
        }

        [DataMember]
        public string WorkerContactNumber
        {
            get { return WorkerContactNumberField; }
            set { WorkerContactNumberField = value; }
        }

        [DataMember]
        public long WorkerEntityKey
        {
            get { return WorkerEntityKeyField; }
            set { WorkerEntityKeyField = value; }
        }

        [DataMember]
        public string WorkerIdentifier
        {
            get { return WorkerIdentifierField; }
            set { WorkerIdentifierField = value; }
        }

        [DataMember]
        public PersonName WorkerName
        {
            get { return WorkerNameField; }
            set { WorkerNameField = value; }
        }

        [DataMember]
        public string QuavitecDriverId
        {
            get { return QuavitecDriverIdField; }
            set { QuavitecDriverIdField = value; }
        }

        [DataMember]
        public long? QuavitecDriverSid
        {
            get { return QuavitecDriverSidField; }
            set { QuavitecDriverSidField = value; }
        }

        [DataMember]
        public MobileApplicationType WorkerMobileApplicationType
        {
            get
            {
                MobileApplicationType parsed;
                Enum.TryParse<MobileApplicationType>(MobileApplicationType_WorkerMobileApplicationType, out parsed);
                return parsed;
            }
            set { MobileApplicationType_WorkerMobileApplicationType = value.ToString(); }
        }

        public EquipmentStatusWorkerDetail()
        {
        }
    }
}
