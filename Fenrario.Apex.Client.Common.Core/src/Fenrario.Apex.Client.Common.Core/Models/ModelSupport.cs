namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SendOrdersParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class SendOrdersParameters : IExtensibleDataObject
    {
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SendOrdersParameters.SendOrdersTimeZoneOption", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum SendOrdersTimeZoneOption
        {
            [System.Runtime.Serialization.EnumMember]
            UseLocationTimeZone = 0,

            [System.Runtime.Serialization.EnumMember]
            UseSpecifiedTimeZone = 1,

            [System.Runtime.Serialization.EnumMember]
            OrderRegionTimeZone = 2,

            [System.Runtime.Serialization.EnumMember]
            UseRegionSettings = 3,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SendOrdersParameters.StopNumberFormat", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum StopNumberFormat
        {
            [System.Runtime.Serialization.EnumMember]
            Stop = 0,

            [System.Runtime.Serialization.EnumMember]
            Order = 1,

            [System.Runtime.Serialization.EnumMember]
            Location = 2,

            [System.Runtime.Serialization.EnumMember]
            PointOfOrderCollection = 3,

            [System.Runtime.Serialization.EnumMember]
            PlanAssigned = 4,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SendOrdersParameters.VariableServiceTimeFormat", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum VariableServiceTimeFormat
        {
            [System.Runtime.Serialization.EnumMember]
            Minutes = 0,

            [System.Runtime.Serialization.EnumMember]
            TenthsofMinutes = 1,

            [System.Runtime.Serialization.EnumMember]
            HundrethsofMinutes = 2,

            [System.Runtime.Serialization.EnumMember]
            ThousandthsofMinutes = 3,

            [System.Runtime.Serialization.EnumMember]
            TenThousandthsofMinutes = 4,

            [System.Runtime.Serialization.EnumMember]
            HundredThousandthsofMinutes = 5,

            [System.Runtime.Serialization.EnumMember]
            MillionthsofMinutes = 6,
        }

        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private SimpleExpressionBase ExpressionField;

        [OptionalField]
        private bool IncludeFieldNamesAsFirstRowField;

        [OptionalField]
        private bool IncludeNonServiceableStopsField;

        [OptionalField]
        private bool IncludeOrdersThatWereNotImportedField;

        [OptionalField]
        private bool IncludeOriginalOrderRecordsInOutputField;

        [OptionalField]
        private CoordinateFormat LatLongFormatField;

        [OptionalField]
        private int? LatLongPrecisionField;

        [OptionalField]
        private bool LockOrdersField;

        [OptionalField]
        private DomainInstance[] RoutesField;

        [OptionalField]
        private string SendOrdersTimeZoneOption_TimeZoneOptionField;

        [OptionalField]
        private bool SkipExportFileGenerationField;

        [OptionalField]
        private string StopNumberFormat_AssignStopNumbersByField;

        [OptionalField]
        private EntitySendOrderTemplate TemplateField;

        [OptionalField]
        private bool UseLatLonSuffixField;

        [OptionalField]
        private string VariableServiceTimeFormat_ServiceTimeFormatField;

        [OptionalField]
        private string WorldTimeZone_TimeZoneField;

        public static readonly SendOrdersTimeZoneOption SendOrdersTimeZoneOptionUseLocationTimeZone =
            SendOrdersTimeZoneOption.UseLocationTimeZone;
        public static readonly SendOrdersTimeZoneOption SendOrdersTimeZoneOptionUseSpecifiedTimeZone =
            SendOrdersTimeZoneOption.UseSpecifiedTimeZone;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public SimpleExpressionBase Expression
        {
            get => this.ExpressionField;
            set => this.ExpressionField = value;
        }

        [DataMember]
        public bool IncludeFieldNamesAsFirstRow
        {
            get => this.IncludeFieldNamesAsFirstRowField;
            set => this.IncludeFieldNamesAsFirstRowField = value;
        }

        [DataMember]
        public bool IncludeNonServiceableStops
        {
            get => this.IncludeNonServiceableStopsField;
            set => this.IncludeNonServiceableStopsField = value;
        }

        [DataMember]
        public bool IncludeOrdersThatWereNotImported
        {
            get => this.IncludeOrdersThatWereNotImportedField;
            set => this.IncludeOrdersThatWereNotImportedField = value;
        }

        [DataMember]
        public bool IncludeOriginalOrderRecordsInOutput
        {
            get => this.IncludeOriginalOrderRecordsInOutputField;
            set => this.IncludeOriginalOrderRecordsInOutputField = value;
        }

        [DataMember]
        public CoordinateFormat LatLongFormat
        {
            get => this.LatLongFormatField;
            set => this.LatLongFormatField = value;
        }

        [DataMember]
        public int? LatLongPrecision
        {
            get => this.LatLongPrecisionField;
            set => this.LatLongPrecisionField = value;
        }

        [DataMember]
        public bool LockOrders
        {
            get => this.LockOrdersField;
            set => this.LockOrdersField = value;
        }

        [DataMember]
        public DomainInstance[] Routes
        {
            get => this.RoutesField;
            set => this.RoutesField = value;
        }

        [DataMember]
        public string SendOrdersTimeZoneOption_TimeZoneOption
        {
            get => this.SendOrdersTimeZoneOption_TimeZoneOptionField;
            set => this.SendOrdersTimeZoneOption_TimeZoneOptionField = value;
        }

        [DataMember]
        public bool SkipExportFileGeneration
        {
            get => this.SkipExportFileGenerationField;
            set => this.SkipExportFileGenerationField = value;
        }

        [DataMember]
        public string StopNumberFormat_AssignStopNumbersBy
        {
            get => this.StopNumberFormat_AssignStopNumbersByField;
            set => this.StopNumberFormat_AssignStopNumbersByField = value;
        }

        [DataMember]
        public EntitySendOrderTemplate Template
        {
            get => this.TemplateField;
            set => this.TemplateField = value;
        }

        [DataMember]
        public bool UseLatLonSuffix
        {
            get => this.UseLatLonSuffixField;
            set => this.UseLatLonSuffixField = value;
        }

        [DataMember]
        public string VariableServiceTimeFormat_ServiceTimeFormat
        {
            get => this.VariableServiceTimeFormat_ServiceTimeFormatField;
            set => this.VariableServiceTimeFormat_ServiceTimeFormatField = value;
        }

        [DataMember]
        public string WorldTimeZone_TimeZone
        {
            get => this.WorldTimeZone_TimeZoneField;
            set => this.WorldTimeZone_TimeZoneField = value;
        }

        [DataMember]
        public SendOrdersTimeZoneOption TimeZoneOption
        {
            get
            {
                Enum.TryParse(this.SendOrdersTimeZoneOption_TimeZoneOption, out SendOrdersTimeZoneOption option);
                return option;
            }

            set => this.SendOrdersTimeZoneOption_TimeZoneOption = value.ToString();
        }

        [DataMember]
        public StopNumberFormat AssignStopNumbersBy
        {
            get
            {
                Enum.TryParse(this.StopNumberFormat_AssignStopNumbersBy, out StopNumberFormat format);
                return format;
            }

            set => this.StopNumberFormat_AssignStopNumbersBy = value.ToString();
        }

        [DataMember]
        public VariableServiceTimeFormat ServiceTimeFormat
        {
            get
            {
                Enum.TryParse(this.VariableServiceTimeFormat_ServiceTimeFormat, out VariableServiceTimeFormat format);
                return format;
            }

            set => this.VariableServiceTimeFormat_ServiceTimeFormat = value.ToString();
        }

        [DataMember]
        public WorldTimeZone TimeZone
        {
            get
            {
                Enum.TryParse(this.WorldTimeZone_TimeZone, out WorldTimeZone timeZone);
                return timeZone;
            }

            set => this.WorldTimeZone_TimeZone = value.ToString();
        }
    }


    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SendOrdersResults", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class SendOrdersResults : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private SendOrdersPropertyResult[] ErrorsField;

        [OptionalField]
        private byte[] FileField;

        [OptionalField]
        private LockOrderResults LockOrderErrorsField;

        [OptionalField]
        private long[] RouteKeyListField;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public SendOrdersPropertyResult[] Errors
        {
            get => this.ErrorsField;
            set => this.ErrorsField = value;
        }

        [DataMember]
        public byte[] File
        {
            get => this.FileField;
            set => this.FileField = value;
        }

        [DataMember]
        public LockOrderResults LockOrderErrors
        {
            get => this.LockOrderErrorsField;
            set => this.LockOrderErrorsField = value;
        }

        [DataMember]
        public long[] RouteKeyList
        {
            get => this.RouteKeyListField;
            set => this.RouteKeyListField = value;
        }

        public ErrorCode ErrorCode { get; set; }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RouteRetrievalOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Options")]
    public class RouteRetrievalOptions : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private PropertyInclusionMode InclusionModeField;

        [OptionalField]
        private RoutePropertyOptions PropertyOptionsField;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public long EntityKey
        {
            get => this.EntityKeyField;
            set => this.EntityKeyField = value;
        }

        [DataMember]
        public PropertyInclusionMode InclusionMode
        {
            get => this.InclusionModeField;
            set => this.InclusionModeField = value;
        }

        [DataMember]
        public RoutePropertyOptions PropertyOptions
        {
            get => this.PropertyOptionsField;
            set => this.PropertyOptionsField = value;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DepotPlannerOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Options")]
    public class DepotPlannerOptions : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private bool AssignOriginDepotField;

        [OptionalField]
        private long[] DepotEntityKeysField;

        [OptionalField]
        private string DepotPlannerCalculationMode_CalculationModeField;

        [OptionalField]
        private long? EquipmentTypeEntityKeyField;

        [OptionalField]
        private long SessionEntityKeyField;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public bool AssignOriginDepot
        {
            get => this.AssignOriginDepotField;
            set => this.AssignOriginDepotField = value;
        }

        [DataMember]
        public long[] DepotEntityKeys
        {
            get => this.DepotEntityKeysField;
            set => this.DepotEntityKeysField = value;
        }

        [DataMember]
        public string DepotPlannerCalculationMode_CalculationMode
        {
            get => this.DepotPlannerCalculationMode_CalculationModeField;
            set => this.DepotPlannerCalculationMode_CalculationModeField = value;
        }

        [DataMember]
        public long? EquipmentTypeEntityKey
        {
            get => this.EquipmentTypeEntityKeyField;
            set => this.EquipmentTypeEntityKeyField = value;
        }

        [DataMember]
        public long SessionEntityKey
        {
            get => this.SessionEntityKeyField;
            set => this.SessionEntityKeyField = value;
        }

        [DataMember]
        public DepotPlannerCalculationMode CalculationMode
        {
            get
            {
                Enum.TryParse(this.DepotPlannerCalculationMode_CalculationMode, out DepotPlannerCalculationMode option);
                return option;
            }

            set => this.DepotPlannerCalculationMode_CalculationMode = value.ToString();
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    [KnownType(typeof(LocationImportParameters))]
    [KnownType(typeof(DepotImportParameters))]
    [KnownType(typeof(ServiceLocationImportParameters))]
    [KnownType(typeof(LayoverLocationImportParameters))]
    [KnownType(typeof(MaintenanceLocationImportParameters))]
    [KnownType(typeof(LandmarkLocationImportParameters))]
    [KnownType(typeof(OrderBaseImportParameters))]
    [KnownType(typeof(OrderImportParameters))]
    [KnownType(typeof(RecurringOrderImportParameters))]
    [KnownType(typeof(OnboardImportParameters))]
    [KnownType(typeof(RoutedSolutionImportParameters))]
    [KnownType(typeof(TravelPairImportParameters))]
    [KnownType(typeof(MobileDeviceImportParameters))]
    [KnownType(typeof(CustomFormImportParameters))]
    public class ImportParameters : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private byte[] FileField;

        [OptionalField]
        private string FileNameField;

        [OptionalField]
        private long? ImportTemplateEntityKeyField;

        [OptionalField]
        private string ImportTypeNameField;

        [OptionalField]
        private string[] SupportedFileTypesField;

        [OptionalField]
        private long? TransferTemplateSetEntityKeyField;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public byte[] File
        {
            get => this.FileField;
            set => this.FileField = value;
        }

        [DataMember]
        public string FileName
        {
            get => this.FileNameField;
            set => this.FileNameField = value;
        }

        [DataMember]
        public long? ImportTemplateEntityKey
        {
            get => this.ImportTemplateEntityKeyField;
            set => this.ImportTemplateEntityKeyField = value;
        }

        [DataMember]
        public string ImportTypeName
        {
            get => this.ImportTypeNameField;
            set => this.ImportTypeNameField = value;
        }

        [DataMember]
        public string[] SupportedFileTypes
        {
            get => this.SupportedFileTypesField;
            set => this.SupportedFileTypesField = value;
        }

        [DataMember]
        public long? TransferTemplateSetEntityKey
        {
            get => this.TransferTemplateSetEntityKeyField;
            set => this.TransferTemplateSetEntityKeyField = value;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LocationImportParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    [KnownType(typeof(DepotImportParameters))]
    [KnownType(typeof(ServiceLocationImportParameters))]
    [KnownType(typeof(LayoverLocationImportParameters))]
    [KnownType(typeof(MaintenanceLocationImportParameters))]
    [KnownType(typeof(LandmarkLocationImportParameters))]
    public class LocationImportParameters : ImportParameters
    {
        [OptionalField]
        private CoordinateFormat CoordinateFormatField;

        [OptionalField]
        private bool DeleteRecordsWithOnlyIdSpecifiedField;

        [OptionalField]
        private bool DoNotGeocodeField;

        [OptionalField]
        private bool TreatServiceWindowOverridesCumulativeField;

        [OptionalField]
        private bool UpdateExistingServiceLocationOnlyField;

        [DataMember]
        public CoordinateFormat CoordinateFormat
        {
            get => this.CoordinateFormatField;
            set => this.CoordinateFormatField = value;
        }

        [DataMember]
        public bool DeleteRecordsWithOnlyIdSpecified
        {
            get => this.DeleteRecordsWithOnlyIdSpecifiedField;
            set => this.DeleteRecordsWithOnlyIdSpecifiedField = value;
        }

        [DataMember]
        public bool DoNotGeocode
        {
            get => this.DoNotGeocodeField;
            set => this.DoNotGeocodeField = value;
        }

        [DataMember]
        public bool TreatServiceWindowOverridesCumulative
        {
            get => this.TreatServiceWindowOverridesCumulativeField;
            set => this.TreatServiceWindowOverridesCumulativeField = value;
        }

        [DataMember]
        public bool UpdateExistingServiceLocationOnly
        {
            get => this.UpdateExistingServiceLocationOnlyField;
            set => this.UpdateExistingServiceLocationOnlyField = value;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DepotImportParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class DepotImportParameters : LocationImportParameters
    {
        [OptionalField]
        private bool DeleteDepotSKUsBeforeImportField;

        [OptionalField]
        private byte[] DepotSKUsFileField;

        [OptionalField]
        private bool ImportDepotSKUsField;

        [DataMember]
        public bool DeleteDepotSKUsBeforeImport
        {
            get => this.DeleteDepotSKUsBeforeImportField;
            set => this.DeleteDepotSKUsBeforeImportField = value;
        }

        [DataMember]
        public byte[] DepotSKUsFile
        {
            get => this.DepotSKUsFileField;
            set => this.DepotSKUsFileField = value;
        }

        [DataMember]
        public bool ImportDepotSKUs
        {
            get => this.ImportDepotSKUsField;
            set => this.ImportDepotSKUsField = value;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceLocationImportParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class ServiceLocationImportParameters : LocationImportParameters
    {
        [OptionalField]
        private bool DeleteEquipmentTypeRestrictionsBeforeImportField;

        [OptionalField]
        private bool ImportEquipmentTypeRestrictionsField;

        [OptionalField]
        private byte[] ServiceLocationsFileField;

        [DataMember]
        public bool DeleteEquipmentTypeRestrictionsBeforeImport
        {
            get => this.DeleteEquipmentTypeRestrictionsBeforeImportField;
            set => this.DeleteEquipmentTypeRestrictionsBeforeImportField = value;
        }

        [DataMember]
        public bool ImportEquipmentTypeRestrictions
        {
            get => this.ImportEquipmentTypeRestrictionsField;
            set => this.ImportEquipmentTypeRestrictionsField = value;
        }

        [DataMember]
        public byte[] ServiceLocationsFile
        {
            get => this.ServiceLocationsFileField;
            set => this.ServiceLocationsFileField = value;
        }
    }
}
