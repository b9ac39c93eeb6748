using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "UpdateDailyRoutesJobParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.UpdateDailyRoutes")]
    [Serializable]
    public class UpdateDailyRoutesJobParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject
    {
        [OptionalField]
        private bool AddNewDailyOrdersField;

        [OptionalField]
        private bool AllowUpdatingOrdersWithZeroQtysField;

        [OptionalField]
        private System.Nullable<System.DateTime> CascadeStartDateField;

        [OptionalField]
        private bool ClearSessionsPriorToUpdateField;

        [OptionalField]
        private bool CopyOrdersForAllPlanningSessionWeeksField;

        [OptionalField]
        private bool CreateSingleSessionField;

        [OptionalField]
        private long DestinationSessionEntityKeyField;

        [OptionalField]
        private bool IncludeUnassignedAndUnroutedOrdersField;

        [OptionalField]
        private bool MoveToDispatchField;

        [OptionalField]
        private string OrderIdentifierPrefixField;

        [OptionalField]
        private System.Collections.Generic.Dictionary<long, Color> RouteColorsField;

        [OptionalField]
        private long[] RouteKeysField;

        [OptionalField]
        private string SessionDescriptionField;

        [OptionalField]
        private long SourceSessionEntityKeyField;

        [OptionalField]
        private bool UpdateExistingDailyOrdersField;

        [OptionalField]
        private bool UseLocationIdentifierForDailyOrdersField;

        [OptionalField]
        private System.DateTime WeekStartDateField;

        [DataMember()]
        public bool AddNewDailyOrders
        {
            get
            {
                return this.AddNewDailyOrdersField;
            }
            set
            {
                this.AddNewDailyOrdersField = value;
            }
        }

        [DataMember()]
        public bool AllowUpdatingOrdersWithZeroQtys
        {
            get
            {
                return this.AllowUpdatingOrdersWithZeroQtysField;
            }
            set
            {
                this.AllowUpdatingOrdersWithZeroQtysField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.DateTime> CascadeStartDate
        {
            get
            {
                return this.CascadeStartDateField;
            }
            set
            {
                this.CascadeStartDateField = value;
            }
        }

        [DataMember()]
        public bool ClearSessionsPriorToUpdate
        {
            get
            {
                return this.ClearSessionsPriorToUpdateField;
            }
            set
            {
                this.ClearSessionsPriorToUpdateField = value;
            }
        }

        [DataMember()]
        public bool CopyOrdersForAllPlanningSessionWeeks
        {
            get
            {
                return this.CopyOrdersForAllPlanningSessionWeeksField;
            }
            set
            {
                this.CopyOrdersForAllPlanningSessionWeeksField = value;
            }
        }

        [DataMember()]
        public bool CreateSingleSession
        {
            get
            {
                return this.CreateSingleSessionField;
            }
            set
            {
                this.CreateSingleSessionField = value;
            }
        }

        [DataMember()]
        public long DestinationSessionEntityKey
        {
            get
            {
                return this.DestinationSessionEntityKeyField;
            }
            set
            {
                this.DestinationSessionEntityKeyField = value;
            }
        }

        [DataMember()]
        public bool IncludeUnassignedAndUnroutedOrders
        {
            get
            {
                return this.IncludeUnassignedAndUnroutedOrdersField;
            }
            set
            {
                this.IncludeUnassignedAndUnroutedOrdersField = value;
            }
        }

        [DataMember()]
        public bool MoveToDispatch
        {
            get
            {
                return this.MoveToDispatchField;
            }
            set
            {
                this.MoveToDispatchField = value;
            }
        }

        [DataMember()]
        public string OrderIdentifierPrefix
        {
            get
            {
                return this.OrderIdentifierPrefixField;
            }
            set
            {
                this.OrderIdentifierPrefixField = value;
            }
        }

        [DataMember()]
        public System.Collections.Generic.Dictionary<long, Color> RouteColors
        {
            get
            {
                return this.RouteColorsField;
            }
            set
            {
                this.RouteColorsField = value;
            }
        }

        [DataMember()]
        public long[] RouteKeys
        {
            get
            {
                return this.RouteKeysField;
            }
            set
            {
                this.RouteKeysField = value;
            }
        }

        [DataMember()]
        public string SessionDescription
        {
            get
            {
                return this.SessionDescriptionField;
            }
            set
            {
                this.SessionDescriptionField = value;
            }
        }

        [DataMember()]
        public long SourceSessionEntityKey
        {
            get
            {
                return this.SourceSessionEntityKeyField;
            }
            set
            {
                this.SourceSessionEntityKeyField = value;
            }
        }

        [DataMember()]
        public bool UpdateExistingDailyOrders
        {
            get
            {
                return this.UpdateExistingDailyOrdersField;
            }
            set
            {
                this.UpdateExistingDailyOrdersField = value;
            }
        }

        [DataMember()]
        public bool UseLocationIdentifierForDailyOrders
        {
            get
            {
                return this.UseLocationIdentifierForDailyOrdersField;
            }
            set
            {
                this.UseLocationIdentifierForDailyOrdersField = value;
            }
        }

        [DataMember()]
        public System.DateTime WeekStartDate
        {
            get
            {
                return this.WeekStartDateField;
            }
            set
            {
                this.WeekStartDateField = value;
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "SaveSessionAsJobParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.SaveSessionAs")]
    [Serializable]
    public class SaveSessionAsJobParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject
    {
        [OptionalField]
        private bool ActiveRoutesField;

        [OptionalField]
        private bool ArchivedRoutesField;

        [OptionalField]
        private bool BuiltRoutesField;

        [OptionalField]
        private DepotEquipment[] DepotEquipmentField;

        [OptionalField]
        private bool DispatchedRoutesField;

        [OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags RoutingSessionBusinessWeekField;

        [OptionalField]
        private Depot RoutingSessionDepotField;

        [OptionalField]
        private string RoutingSessionDescriptionField;

        [OptionalField]
        private long RoutingSessionEntityKeyField;

        [OptionalField]
        private bool RoutingSessionHasBusinessWeekOverrideField;

        [OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.SessionMode RoutingSessionModeField;

        [OptionalField]
        private int RoutingSessionNumberOfTimeUnitsField;

        [OptionalField]
        private string RoutingSessionStartDateField;

        [OptionalField]
        private bool UnassignAllOrdersField;

        [OptionalField]
        private bool UnassignedOrdersField;

        [OptionalField]
        private bool UseEquipmentOrderingField;

        [OptionalField]
        private bool UseSessionResourceField;

        [DataMember()]
        public bool ActiveRoutes
        {
            get
            {
                return this.ActiveRoutesField;
            }
            set
            {
                this.ActiveRoutesField = value;
            }
        }

        [DataMember()]
        public bool ArchivedRoutes
        {
            get
            {
                return this.ArchivedRoutesField;
            }
            set
            {
                this.ArchivedRoutesField = value;
            }
        }

        [DataMember()]
        public bool BuiltRoutes
        {
            get
            {
                return this.BuiltRoutesField;
            }
            set
            {
                this.BuiltRoutesField = value;
            }
        }

        [DataMember()]
        public DepotEquipment[] DepotEquipment
        {
            get
            {
                return this.DepotEquipmentField;
            }
            set
            {
                this.DepotEquipmentField = value;
            }
        }

        [DataMember()]
        public bool DispatchedRoutes
        {
            get
            {
                return this.DispatchedRoutesField;
            }
            set
            {
                this.DispatchedRoutesField = value;
            }
        }

        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags RoutingSessionBusinessWeek
        {
            get
            {
                return this.RoutingSessionBusinessWeekField;
            }
            set
            {
                this.RoutingSessionBusinessWeekField = value;
            }
        }

        [DataMember()]
        public Depot RoutingSessionDepot
        {
            get
            {
                return this.RoutingSessionDepotField;
            }
            set
            {
                this.RoutingSessionDepotField = value;
            }
        }

        [DataMember()]
        public string RoutingSessionDescription
        {
            get
            {
                return this.RoutingSessionDescriptionField;
            }
            set
            {
                this.RoutingSessionDescriptionField = value;
            }
        }

        [DataMember()]
        public long RoutingSessionEntityKey
        {
            get
            {
                return this.RoutingSessionEntityKeyField;
            }
            set
            {
                this.RoutingSessionEntityKeyField = value;
            }
        }

        [DataMember()]
        public bool RoutingSessionHasBusinessWeekOverride
        {
            get
            {
                return this.RoutingSessionHasBusinessWeekOverrideField;
            }
            set
            {
                this.RoutingSessionHasBusinessWeekOverrideField = value;
            }
        }

        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.SessionMode RoutingSessionMode
        {
            get
            {
                return this.RoutingSessionModeField;
            }
            set
            {
                this.RoutingSessionModeField = value;
            }
        }

        [DataMember()]
        public int RoutingSessionNumberOfTimeUnits
        {
            get
            {
                return this.RoutingSessionNumberOfTimeUnitsField;
            }
            set
            {
                this.RoutingSessionNumberOfTimeUnitsField = value;
            }
        }

        [DataMember()]
        public string RoutingSessionStartDate
        {
            get
            {
                return this.RoutingSessionStartDateField;
            }
            set
            {
                this.RoutingSessionStartDateField = value;
            }
        }

        [DataMember()]
        public bool UnassignAllOrders
        {
            get
            {
                return this.UnassignAllOrdersField;
            }
            set
            {
                this.UnassignAllOrdersField = value;
            }
        }

        [DataMember()]
        public bool UnassignedOrders
        {
            get
            {
                return this.UnassignedOrdersField;
            }
            set
            {
                this.UnassignedOrdersField = value;
            }
        }

        [DataMember()]
        public bool UseEquipmentOrdering
        {
            get
            {
                return this.UseEquipmentOrderingField;
            }
            set
            {
                this.UseEquipmentOrderingField = value;
            }
        }

        [DataMember()]
        public bool UseSessionResource
        {
            get
            {
                return this.UseSessionResourceField;
            }
            set
            {
                this.UseSessionResourceField = value;
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "PrepareForNextDayJobParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.PrepareForNextDay")]
    [Serializable]
    public class PrepareForNextDayJobParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject
    {
        [OptionalField]
        private bool IncludeUnroutedOrdersInRollForwardField;

        [OptionalField]
        private bool OnlyConsiderCurrentDayRoutesForRollingSessionField;

        [OptionalField]
        private string RoutingSessionDescriptionField;

        [OptionalField]
        private long RoutingSessionEntityKeyField;

        [DataMember()]
        public bool IncludeUnroutedOrdersInRollForward
        {
            get
            {
                return this.IncludeUnroutedOrdersInRollForwardField;
            }
            set
            {
                this.IncludeUnroutedOrdersInRollForwardField = value;
            }
        }

        [DataMember()]
        public bool OnlyConsiderCurrentDayRoutesForRollingSession
        {
            get
            {
                return this.OnlyConsiderCurrentDayRoutesForRollingSessionField;
            }
            set
            {
                this.OnlyConsiderCurrentDayRoutesForRollingSessionField = value;
            }
        }

        [DataMember()]
        public string RoutingSessionDescription
        {
            get
            {
                return this.RoutingSessionDescriptionField;
            }
            set
            {
                this.RoutingSessionDescriptionField = value;
            }
        }

        [DataMember()]
        public long RoutingSessionEntityKey
        {
            get
            {
                return this.RoutingSessionEntityKeyField;
            }
            set
            {
                this.RoutingSessionEntityKeyField = value;
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "LoginAdminResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class LoginAdminResult : object, IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private AdminUserSession AdminUserSessionField;

        [OptionalField]
        private AdminUser UserField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember()]
        public AdminUserSession AdminUserSession
        {
            get
            {
                return this.AdminUserSessionField;
            }
            set
            {
                this.AdminUserSessionField = value;
            }
        }

        [DataMember()]
        public AdminUser User
        {
            get
            {
                return this.UserField;
            }
            set
            {
                this.UserField = value;
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough()]
    [DataContract(Name = "ComplianceAlert", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class ComplianceAlert : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntity
    {
        [OptionalField]
        private string AlertTypeOptions_AlertTypeField;

        [OptionalField]
        private System.Nullable<long> ComplianceAlertQuavitecSidField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string EmailSubjectField;

        [OptionalField]
        private long[] EquipmentEntityKeysField;

        [OptionalField]
        private string FrequencyOptions_FrequencyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsEnabledField;

        [OptionalField]
        private string NotesField;

        [OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.ComplianceAlertParameter[] OptionsField;

        [OptionalField]
        private string PriorityOptions_PriorityField;

        [OptionalField]
        private long[] UserEntityKeysField;

        [OptionalField]
        private long[] UserResourceGroupEntityKeysField;

        [OptionalField]
        private long[] VehicleResourceGroupEntityKeysField;

        [OptionalField]
        private long[] WorkerEntityKeysField;

        [OptionalField]
        private long[] WorkerResourceGroupEntityKeysField;

        [DataMember()]
        public string AlertTypeOptions_AlertType
        {
            get
            {
                return this.AlertTypeOptions_AlertTypeField;
            }
            set
            {
                this.AlertTypeOptions_AlertTypeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<long> ComplianceAlertQuavitecSid
        {
            get
            {
                return this.ComplianceAlertQuavitecSidField;
            }
            set
            {
                this.ComplianceAlertQuavitecSidField = value;
            }
        }

        [DataMember()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [DataMember()]
        public string EmailSubject
        {
            get
            {
                return this.EmailSubjectField;
            }
            set
            {
                this.EmailSubjectField = value;
            }
        }

        [DataMember()]
        public long[] EquipmentEntityKeys
        {
            get
            {
                return this.EquipmentEntityKeysField;
            }
            set
            {
                this.EquipmentEntityKeysField = value;
            }
        }

        [DataMember()]
        public string FrequencyOptions_Frequency
        {
            get
            {
                return this.FrequencyOptions_FrequencyField;
            }
            set
            {
                this.FrequencyOptions_FrequencyField = value;
            }
        }

        [DataMember()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }

        [DataMember()]
        public bool IsEnabled
        {
            get
            {
                return this.IsEnabledField;
            }
            set
            {
                this.IsEnabledField = value;
            }
        }

        [DataMember()]
        public string Notes
        {
            get
            {
                return this.NotesField;
            }
            set
            {
                this.NotesField = value;
            }
        }

        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.ComplianceAlertParameter[] Options
        {
            get
            {
                return this.OptionsField;
            }
            set
            {
                this.OptionsField = value;
            }
        }

        [DataMember()]
        public string PriorityOptions_Priority
        {
            get
            {
                return this.PriorityOptions_PriorityField;
            }
            set
            {
                this.PriorityOptions_PriorityField = value;
            }
        }

        [DataMember()]
        public long[] UserEntityKeys
        {
            get
            {
                return this.UserEntityKeysField;
            }
            set
            {
                this.UserEntityKeysField = value;
            }
        }

        [DataMember()]
        public long[] UserResourceGroupEntityKeys
        {
            get
            {
                return this.UserResourceGroupEntityKeysField;
            }
            set
            {
                this.UserResourceGroupEntityKeysField = value;
            }
        }

        [DataMember()]
        public long[] VehicleResourceGroupEntityKeys
        {
            get
            {
                return this.VehicleResourceGroupEntityKeysField;
            }
            set
            {
                this.VehicleResourceGroupEntityKeysField = value;
            }
        }

        [DataMember()]
        public long[] WorkerEntityKeys
        {
            get
            {
                return this.WorkerEntityKeysField;
            }
            set
            {
                this.WorkerEntityKeysField = value;
            }
        }

        [DataMember()]
        public long[] WorkerResourceGroupEntityKeys
        {
            get
            {
                return this.WorkerResourceGroupEntityKeysField;
            }
            set
            {
                this.WorkerResourceGroupEntityKeysField = value;
            }
        }
        
        [DataMember()]
        public AlertTypeOptions AlertType
        {
            get
            {
                AlertTypeOptions result;
                Enum.TryParse<AlertTypeOptions>(AlertTypeOptions_AlertType, out result);
                return result;
            }
            set
            {
                AlertTypeOptions_AlertType = value.ToString();
            }
        }

        [DataMember()]
        public FrequencyOptions Frequency
        {
            get
            {
                FrequencyOptions result;
                Enum.TryParse<FrequencyOptions>(FrequencyOptions_Frequency, out result);
                return result;
            }
            set
            {
                FrequencyOptions_Frequency = value.ToString();
            }
        }

        [DataMember()]
        public PriorityOptions Priority
        {
            get
            {
                PriorityOptions result;
                Enum.TryParse<PriorityOptions>(PriorityOptions_Priority, out result);
                return result;
            }
            set
            {
                PriorityOptions_Priority = value.ToString();
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ComplianceAlert.AlertTypeOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum AlertTypeOptions
        {

            [EnumMember()]
            Hos16HourBigDayDeclared = 0,

            [EnumMember()]
            HosViolations = 1,

            [EnumMember()]
            MobileLogEdit = 2,

            [EnumMember()]
            DriverRejectionOfAssignedUva = 3,

            [EnumMember()]
            DriverRejectionOfPendingEdits = 4,

            [EnumMember()]
            HosLowDriveTime = 5,

            [EnumMember()]
            HosLowDutyTime = 6,

            [EnumMember()]
            DvirInspectionFailure = 7,

            [EnumMember()]
            UnassignedVehicleActivity = 8,

            [EnumMember()]
            AdverseWeather = 9,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ComplianceAlert.AssetType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum AssetType
        {

            [EnumMember()]
            Unspecified = 0,

            [EnumMember()]
            Vehicle = 1,

            [EnumMember()]
            Trailer = 2,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ComplianceAlert.FrequencyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum FrequencyOptions
        {

            [EnumMember()]
            OnDemand = 0,

            [EnumMember()]
            EveryOneHour = 1,

            [EnumMember()]
            EveryTwoHours = 2,

            [EnumMember()]
            EveryFourHours = 3,

            [EnumMember()]
            EveryEightHours = 4,

            [EnumMember()]
            Daily = 5,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ComplianceAlert.HosLowRemainingDriveTime", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum HosLowRemainingDriveTime
        {

            [EnumMember()]
            Unspecified = 0,

            [EnumMember()]
            DurationMinutes15 = 15,

            [EnumMember()]
            DurationMinutes30 = 30,

            [EnumMember()]
            DurationMinutes60 = 60,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ComplianceAlert.HosLowRemainingDutyTime", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum HosLowRemainingDutyTime
        {

            [EnumMember()]
            Unspecified = 0,

            [EnumMember()]
            DurationMinutes30 = 30,

            [EnumMember()]
            DurationMinutes60 = 60,

            [EnumMember()]
            All = 90,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ComplianceAlert.PriorityOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum PriorityOptions
        {

            [EnumMember()]
            Normal = 0,

            [EnumMember()]
            Low = 1,

            [EnumMember()]
            High = 2,
        }
    }
}
