using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    [KnownType(typeof(ActiveAlertRecipientSearchResult))]
    [KnownType(typeof(EquipmentSearchResult))]
    [KnownType(typeof(LocationSearchResult))]
    [KnownType(typeof(MaintenanceLocationSearchResult))]
    [KnownType(typeof(DepotSearchResult))]
    [KnownType(typeof(LayoverLocationSearchResult))]
    [KnownType(typeof(ServiceLocationSearchResult))]
    [KnownType(typeof(OrderSearchResult))]
    [KnownType(typeof(PackageTypeSearchResult))]
    [KnownType(typeof(RouteSearchResult))]
    [KnownType(typeof(RouteTemplateSearchResult))]
    [KnownType(typeof(ServiceableStopSearchResult))]
    [KnownType(typeof(ServiceableStopTemplateSearchResult))]
    [KnownType(typeof(SharingUserGroupSearchResult))]
    [KnownType(typeof(SkuSearchResult))]
    [KnownType(typeof(TelematicsDeviceSearchResult))]
    [KnownType(typeof(UnassignedOrderGroupSearchResult))]
    [KnownType(typeof(UserSearchResult))]
    [KnownType(typeof(WorkerSearchResult))]
    public partial class SearchResult : DataTransferObject
    {
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ActiveAlertRecipientSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class ActiveAlertRecipientSearchResult : SearchResult
    {
        [OptionalField]
        private string CountryISO2AbbrField;

        [OptionalField]
        private string EmailAddressField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private PersonName NameField;

        [OptionalField]
        private string PhoneNumberField;

        [OptionalField]
        private long VersionField;

        [OptionalField]
        private Worker WorkerField;

        [DataMember]
        public string CountryISO2Abbr
        {
            get { return CountryISO2AbbrField; }
            set { CountryISO2AbbrField = value; }
        }

        [DataMember]
        public string EmailAddress
        {
            get { return EmailAddressField; }
            set { EmailAddressField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public PersonName Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember]
        public string PhoneNumber
        {
            get { return PhoneNumberField; }
            set { PhoneNumberField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }

        [DataMember]
        public Worker Worker
        {
            get { return WorkerField; }
            set { WorkerField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class EquipmentSearchResult : SearchResult
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string EquipmentTypeDescriptionField;

        [OptionalField]
        private string EquipmentTypeIdentifierField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private long VersionField;

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string EquipmentTypeDescription
        {
            get { return EquipmentTypeDescriptionField; }
            set { EquipmentTypeDescriptionField = value; }
        }

        [DataMember]
        public string EquipmentTypeIdentifier
        {
            get { return EquipmentTypeIdentifierField; }
            set { EquipmentTypeIdentifierField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LocationSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    [KnownType(typeof(MaintenanceLocationSearchResult))]
    [KnownType(typeof(DepotSearchResult))]
    [KnownType(typeof(LayoverLocationSearchResult))]
    [KnownType(typeof(ServiceLocationSearchResult))]
    public partial class LocationSearchResult : SearchResult
    {
        [OptionalField]
        private Address AddressField;

        [OptionalField]
        private PersonName AlternateContactField;

        [OptionalField]
        private PersonName ContactField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private string PhoneNumberField;

        [OptionalField]
        private long VersionField;

        [DataMember]
        public Address Address
        {
            get { return AddressField; }
            set { AddressField = value; }
        }

        [DataMember]
        public PersonName AlternateContact
        {
            get { return AlternateContactField; }
            set { AlternateContactField = value; }
        }

        [DataMember]
        public PersonName Contact
        {
            get { return ContactField; }
            set { ContactField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public string PhoneNumber
        {
            get { return PhoneNumberField; }
            set { PhoneNumberField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DepotSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class DepotSearchResult : LocationSearchResult
    {
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LayoverLocationSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class LayoverLocationSearchResult : LocationSearchResult
    {
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceLocationSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class ServiceLocationSearchResult : LocationSearchResult
    {
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OrderSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class OrderSearchResult : SearchResult
    {
        [OptionalField]
        private string BeginDateField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private string OrderState_StateField;

        [OptionalField]
        private Task[] TasksField;

        [OptionalField]
        private long VersionField;

        [DataMember]
        public string BeginDate
        {
            get { return BeginDateField; }
            set { BeginDateField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public string OrderState_State
        {
            get { return OrderState_StateField; }
            set { OrderState_StateField = value; }
        }

        [DataMember]
        public Task[] Tasks
        {
            get { return TasksField; }
            set { TasksField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PackageTypeSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class PackageTypeSearchResult : SearchResult
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private long VersionField;

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RouteSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class RouteSearchResult : SearchResult
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private string RoutePhase_PhaseField;

        [OptionalField]
        private long RoutingSessionEntityKeyField;

        [OptionalField]
        private DateTime StartTimeField;

        [OptionalField]
        private long VersionField;

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public string RoutePhase_Phase
        {
            get { return RoutePhase_PhaseField; }
            set { RoutePhase_PhaseField = value; }
        }

        [DataMember]
        public long RoutingSessionEntityKey
        {
            get { return RoutingSessionEntityKeyField; }
            set { RoutingSessionEntityKeyField = value; }
        }

        [DataMember]
        public DateTime StartTime
        {
            get { return StartTimeField; }
            set { StartTimeField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RouteTemplateSearchResult", Namespace = "http://contracts.example/apex/DataContracts/")]
    public partial class RouteTemplateSearchResult : SearchResult
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private long VersionField;

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public long Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }
    }
}
