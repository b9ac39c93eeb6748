using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RouteWorker", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RouteWorker : DomainEntity
    {
        [OptionalField]
        private int IndexField;
        [OptionalField]
        private string MobileApplicationType_WorkerMobileApplicationTypeField;
        [OptionalField]
        private string WorkerContactNumberField;
        [OptionalField]
        private string WorkerCountryISO2AbbrField;
        [OptionalField]
        private bool WorkerEnableAutoArriveDepartField;
        [OptionalField]
        private long WorkerEntityKeyField;
        [OptionalField]
        private WorkerHosStatus WorkerHosStatusField;
        [OptionalField]
        private string WorkerIdentifierField;
        [OptionalField]
        private WorkerMobileCredentials WorkerMobileCredentialsField;
        [OptionalField]
        private PersonName WorkerNameField;
        [OptionalField]
        private Guid? WorkerBelbemexOneGuidField;
        [OptionalField]
        private string WorkerQuavitecDriverIdField;
        [OptionalField]
        private long? WorkerQuavitecDriverSidField;

        [DataMember]
        public int Index
        {
            get { return IndexField; }
            set { IndexField = value; }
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
        public string WorkerCountryISO2Abbr
        {
            get { return WorkerCountryISO2AbbrField; }
            set { WorkerCountryISO2AbbrField = value; }
        }

        [DataMember]
        public bool WorkerEnableAutoArriveDepart
        {
            get { return WorkerEnableAutoArriveDepartField; }
            set { WorkerEnableAutoArriveDepartField = value; }
        }

        [DataMember]
        public long WorkerEntityKey
        {
            get { return WorkerEntityKeyField; }
            set { WorkerEntityKeyField = value; }
        }

        [DataMember]
        public WorkerHosStatus WorkerHosStatus
        {
            get { return WorkerHosStatusField; }
            set { WorkerHosStatusField = value; }
        }

        [DataMember]
        public string WorkerIdentifier
        {
            get { return WorkerIdentifierField; }
            set { WorkerIdentifierField = value; }
        }

        [DataMember]
        public WorkerMobileCredentials WorkerMobileCredentials
        {
            get { return WorkerMobileCredentialsField; }
            set { WorkerMobileCredentialsField = value; }
        }

        [DataMember]
        public PersonName WorkerName
        {
            get { return WorkerNameField; }
            set { WorkerNameField = value; }
        }

        [DataMember]
        public Guid? WorkerBelbemexOneGuid
        {
            get { return WorkerBelbemexOneGuidField; }
            set { WorkerBelbemexOneGuidField = value; }
        }

        [DataMember]
        public string WorkerQuavitecDriverId
        {
            get { return WorkerQuavitecDriverIdField; }
            set { WorkerQuavitecDriverIdField = value; }
        }

        [DataMember]
        public long? WorkerQuavitecDriverSid
        {
            get { return WorkerQuavitecDriverSidField; }
            set { WorkerQuavitecDriverSidField = value; }
        }

        [DataMember]
        public MobileApplicationType WorkerMobileApplicationType
        {
            get
            {
                MobileApplicationType applicationType;
                Enum.TryParse<MobileApplicationType>(MobileApplicationType_WorkerMobileApplicationType, out applicationType);
                return applicationType;
            }
            set { MobileApplicationType_WorkerMobileApplicationType = value.ToString(); }
        }

        public override bool Equals(object obj)
        {
            var that = obj as RouteWorker;
            if (that == null)
            {
                return false;
            }

            return WorkerEntityKey == that.WorkerEntityKey;
        }

        public override int GetHashCode()
        {
            return WorkerEntityKey.GetHashCode();
        }
    }
}
