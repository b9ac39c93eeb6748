namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Fenrario.Apex.Client.Common.Core;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Base.Regional;
    using Fenrario.Base.SystemExtensions;
    using Fenrario.Base.TimeZone;
    
    
    /// <summary>
    /// Parameters used when importing Layover Locations
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LayoverLocationImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class LayoverLocationImportParameters : LocationImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeleteEquipmentTypeRestrictionsBeforeImportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportEquipmentTypeRestrictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LayoverLocationsFileField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteEquipmentTypeRestrictionsBeforeImport
        {
            get
            {
                return this.DeleteEquipmentTypeRestrictionsBeforeImportField;
            }
            set
            {
                this.DeleteEquipmentTypeRestrictionsBeforeImportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportEquipmentTypeRestrictions
        {
            get
            {
                return this.ImportEquipmentTypeRestrictionsField;
            }
            set
            {
                this.ImportEquipmentTypeRestrictionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LayoverLocationsFile
        {
            get
            {
                return this.LayoverLocationsFileField;
            }
            set
            {
                this.LayoverLocationsFileField = value;
            }
        }
    }

    /// <summary>
    /// Parameters used when importing Maintenance Locations
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaintenanceLocationImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class MaintenanceLocationImportParameters : LocationImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeleteEquipmentTypeRestrictionsBeforeImportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportEquipmentTypeRestrictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] MaintenanceLocationsFileField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteEquipmentTypeRestrictionsBeforeImport
        {
            get
            {
                return this.DeleteEquipmentTypeRestrictionsBeforeImportField;
            }
            set
            {
                this.DeleteEquipmentTypeRestrictionsBeforeImportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportEquipmentTypeRestrictions
        {
            get
            {
                return this.ImportEquipmentTypeRestrictionsField;
            }
            set
            {
                this.ImportEquipmentTypeRestrictionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] MaintenanceLocationsFile
        {
            get
            {
                return this.MaintenanceLocationsFileField;
            }
            set
            {
                this.MaintenanceLocationsFileField = value;
            }
        }
    }

    /// <summary>
    /// Parameters used when importing Landmark Locations
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LandmarkLocationImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class LandmarkLocationImportParameters : LocationImportParameters
    {
    }

    /// <summary>
    /// Parameters used when importing Orders
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class OrderImportParameters : OrderBaseImportParameters
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlterOrdersOnBuiltRoutesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderImportParameters.AddToRoute CombineWithExistingRoutesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ManagedByEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SessionEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlterOrdersOnBuiltRoutes
        {
            get
            {
                return this.AlterOrdersOnBuiltRoutesField;
            }
            set
            {
                this.AlterOrdersOnBuiltRoutesField = value;
            }
        }

        /// <summary>
        /// Set whether you want the import to combine orders with other orders on active or built routes
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderImportParameters.AddToRoute CombineWithExistingRoutes
        {
            get
            {
                return this.CombineWithExistingRoutesField;
            }
            set
            {
                this.CombineWithExistingRoutesField = value;
            }
        }

        /// <summary>
        /// The key of the Manage By entity, as reported by OrderManagedByProvider.IsManagedByEntityRequired, to assign to the newly imported orders
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ManagedByEntityKey
        {
            get
            {
                return this.ManagedByEntityKeyField;
            }
            set
            {
                this.ManagedByEntityKeyField = value;
            }
        }

        /// <summary>
        /// The API routing session to load the orders into
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SessionEntityKey
        {
            get
            {
                return this.SessionEntityKeyField;
            }
            set
            {
                this.SessionEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Establishes a default set of flags to be used when creating a flags container
        /// </summary>
        /// <returns>The flags for the container</returns>
        /// <remarks>Use the field with this name of this class as the initial value of the parameter PlaceImportedOrderIgnoreFlags,
        /// and modify from there as needed</remarks>
        public static PlaceImportedOrderIgnoreFlags GetDefaultIgnoreFlags()
        {
            return OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.None;
        }

        /// <summary>
        /// The default flag to be used when creating a flags container, to show no flags need be set
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsNone = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.None;

        /// <summary>
        /// Flag to enable update of MaxTime attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsMaxTime = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.MaxTime;

        /// <summary>
        /// Flag to enable update of MaxQuantity attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsMaxQuantity = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.MaxQuantity;

        /// <summary>
        /// Flag to enable update of TripMaxTime attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsTripMaxTime = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.TripMaxTime;

        /// <summary>
        /// Flag to enable update of RunningCap attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsRunningCap = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.RunningCap;

        /// <summary>
        /// Flag to enable update of MustMakeTimeWindow attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsMustMakeTimeWindow = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.MustMakeTimeWindow;

        /// <summary>
        /// Flag to enable update of PickupsAtEnd attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsPickupsAtEnd = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.PickupsAtEnd;

        /// <summary>
        /// Flag to enable update of ReloadCapThreshold attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsReloadCapThreshold = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.ReloadCapThreshold;

        /// <summary>
        /// Flag to enable update of Filter attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsFilter = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.Filter;

        /// <summary>
        /// Flag to enable update of TimeOfDay attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsTimeOfDay = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.TimeOfDay;

        /// <summary>
        /// Flag to enable update of VehicleRestriction attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsVehicleRestriction = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.VehicleRestriction;

        /// <summary>
        /// Flag to enable update of Template attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsTemplate = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.Template;

        /// <summary>
        /// Flag to enable update of MaxStops attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsMaxStops = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.MaxStops;

        /// <summary>
        /// Flag to enable update of MaxReloads attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsMaxReloads = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.MaxReloads;

        /// <summary>
        /// Flag to enable update of RequiredOrigin attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsRequiredOrigin = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.RequiredOrigin;

        /// <summary>
        /// Flag to enable update of LocationEquipmentTypeRestriction attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsLocationEquipmentTypeRestrictions = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.LocationEquipmentTypeRestrictions;

        /// <summary>
        /// Flag to enable update of CellBoundaries attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsCellBoundaries = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.CellBoundaries;

        /// <summary>
        /// Flag to enable update of PreferredRoute attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsPreferredRouteId = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.PreferredRouteId;

        /// <summary>
        /// Flag to enable update of LocationCellEquipmentTypeRestriction attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsCellEquipmentTypeRestrictions = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.CellEquipmentTypeRestrictions;

        /// <summary>
        /// Flag to enable update of Priority attribute
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsPriority = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.Priority;

        /// <summary>
        /// Flag to enable update of AllowedDeliveryDays, such as Monday, Friday, and Saturday
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsAllowedDeliveryDays = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.AllowedDeliveryDays;

        /// <summary>
        /// Flag to enable update of BeginEndDate attribute, such as 00:00 - 24:00
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsOrderBeginEndDate = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.OrderBeginEndDate;

        /// <summary>
        /// Flag to enable update of BeginDate attribute, such as 00:00
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsOrderBeginDate = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.OrderBeginDate;

        /// <summary>
        /// Flag to enable update of EndDate attribute, such as 24:00
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsOrderEndDate = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.OrderEndDate;

        /// <summary>
        /// Flag to enable the check of compartment capacities for ppo
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsCompartmentCapacity = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.CompartmentCapacity;

        /// <summary>
        /// Flag to enable the check of compartment exists for ppo
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsNoMatchingCompartment = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.NoMatchingCompartment;

        /// <summary>
        /// Flag to place orders ignoring location sales reps restrictions
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsLocationWorkerRestrictions = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.LocationWorkerRestrictions;

        /// <summary>
        /// Flag to place orders ignoring reload depot sku restrictions
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsReloadDepotSkuRestrictions = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.ReloadDepotSkuRestrictions;

        /// <summary>
        /// Flag to enable all update options
        /// </summary>
        public static readonly PlaceImportedOrderIgnoreFlags PlaceImportedOrderIgnoreFlagsAll = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.All;
        
        /// <summary>
        /// Applies to import for normal orders to request how to add to active or built routes
        /// </summary>
        [Flags]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OrderImportParameters.AddToRoute", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
        public enum AddToRoute
        {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Active = 1,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Built = 2,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 3,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            New = 4,
        }
    }

    /// <summary>
    /// Base class for ImportOrderParameters and ImportRecurringOrderParameters
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderBaseImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Impo" +
        "rt")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderImportParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecurringOrderImportParameters))]
    public class OrderBaseImportParameters : ImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlterManuallyEnteredOrdersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplyLocationSubstitutionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutomaticallyPrintSummaryReportToDefaultPrinterField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CoordinateFormat CoordinateFormatField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LineItemFileField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags RouteImportedOrderIgnoreFlagsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SaveOriginalOrderRecordsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkipCheckForExistingOrdersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TreatSKUFieldsAsCumulativeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TreatSelectorPAsPickupField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlterManuallyEnteredOrders
        {
            get
            {
                return this.AlterManuallyEnteredOrdersField;
            }
            set
            {
                this.AlterManuallyEnteredOrdersField = value;
            }
        }

        /// <summary>
        /// Enables the substitution of a location key by looking up the ServiceLocation by SalesRepKey and LocationNumber
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyLocationSubstitution
        {
            get
            {
                return this.ApplyLocationSubstitutionField;
            }
            set
            {
                this.ApplyLocationSubstitutionField = value;
            }
        }

        /// <summary>
        /// Instructs import service to automatically print a summary report to the default printer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutomaticallyPrintSummaryReportToDefaultPrinter
        {
            get
            {
                return this.AutomaticallyPrintSummaryReportToDefaultPrinterField;
            }
            set
            {
                this.AutomaticallyPrintSummaryReportToDefaultPrinterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CoordinateFormat CoordinateFormat
        {
            get
            {
                return this.CoordinateFormatField;
            }
            set
            {
                this.CoordinateFormatField = value;
            }
        }
        
        /// <summary>
        /// File containing extra information about orders and their line items
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LineItemFile
        {
            get
            {
                return this.LineItemFileField;
            }
            set
            {
                this.LineItemFileField = value;
            }
        }

        /// <summary>
        /// Enables control of what rules are applied to import when routing imported orders to the active routing session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags RouteImportedOrderIgnoreFlags
        {
            get
            {
                return this.RouteImportedOrderIgnoreFlagsField;
            }
            set
            {
                this.RouteImportedOrderIgnoreFlagsField = value;
            }
        }
        
        /// <summary>
        /// Enables import of original orders records whose OriginalOrderData is present
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaveOriginalOrderRecords
        {
            get
            {
                return this.SaveOriginalOrderRecordsField;
            }
            set
            {
                this.SaveOriginalOrderRecordsField = value;
            }
        }
        
        /// <summary>
        /// Disables the check for existing orders prior to import
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SkipCheckForExistingOrders
        {
            get
            {
                return this.SkipCheckForExistingOrdersField;
            }
            set
            {
                this.SkipCheckForExistingOrdersField = value;
            }
        }

        /// <summary>
        /// Only applies when the system is configured to import orders with delivery (L) with multiple 'D' sku columns.  By Default only the last 'D' column read in is used as the quantity when creating the delivery order.  Setting this to true will cause the delivery quantities for each 'D' column to be summed up and use as the quantity when creating the delivery order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TreatSKUFieldsAsCumulative
        {
            get
            {
                return this.TreatSKUFieldsAsCumulativeField;
            }
            set
            {
                this.TreatSKUFieldsAsCumulativeField = value;
            }
        }

        /// <summary>
        /// Only applies when the system is configured to import orders with delivery (L) with multiple 'D' sku columns and one or more of the 'D' columns has its SelectorCode populated with 'P'.  By Default only the last 'D' column read in is used as the quantity when creating the delivery order.  Setting this to true will cause the delivery quantities for 'D' columns with a SelectorCode = 'P' to be treated as a PickupOrder.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TreatSelectorPAsPickup
        {
            get
            {
                return this.TreatSelectorPAsPickupField;
            }
            set
            {
                this.TreatSelectorPAsPickupField = value;
            }
        }
        
        /// <summary>
        /// Flags to be used when making changes to orders during import
        /// </summary>
        [Flags]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
        public enum PlaceImportedOrderIgnoreFlags : long
        {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTime = 1L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxQuantity = 2L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Template = 4L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxStops = 8L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxReloads = 16L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RequiredOrigin = 32L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationEquipmentTypeRestrictions = 64L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellBoundaries = 128L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PreferredRouteId = 256L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellEquipmentTypeRestrictions = 1024L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TripMaxTime = 2048L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RunningCap = 4096L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MustMakeTimeWindow = 8192L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Priority = 16384L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PickupsAtEnd = 32768L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadCapThreshold = 65536L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AllowedDeliveryDays = 131072L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Filter = 262144L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeOfDay = 524288L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            VehicleRestriction = 1048576L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderBeginEndDate = 512L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderBeginDate = 2097152L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderEndDate = 4194304L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTravelTime = 8388608L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CompartmentCapacity = 16777216L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoMatchingCompartment = 33554432L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationWorkerRestrictions = 67108864L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadDepotSkuRestrictions = 134217728L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 2251799813684735L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreDisallowHandlingUnitIssue = 268435456L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreHandlingAndContainerIssues = 536870912L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreAdhoc = 1073741824L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreTimeWindowRestrictions = 2147483648L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreLocationCategoriesRestrictions = 4294967296L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreLocationCharacteristicRestrictions = 8589934592L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreLocationNoService = 17179869184L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreRouteArriveSkillRules = 34359738368L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreRouteDepartSkillRules = 68719476736L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreRouteTravelSkillRules = 137438953472L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreEmployeeSkillsRules = 274877906944L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IgnoreHazMatRestriction = 549755813888L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeliveryTruckCompatibility = 1099511627776L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReductionProcessingMax = 2199023255552L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PODMax = 4398046511104L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SignatureMax = 8796093022208L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Geofence = 17592186044416L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TemperatureRange = 35184372088832L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AttributeTypeRequired = 70368744177664L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AttributeMax = 140737488355328L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SKUMax = 281474976710656L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AuditFlags = 562949953421312L,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MileageTolerance = 1125899906842624L,
        }
    }

    /// <summary>
    /// Parameters for recurring orders.  Recurring Orders is a feature in Apex Edge.  
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurringOrderImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class RecurringOrderImportParameters : OrderBaseImportParameters
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateExistingRecurringOrdersOnlyField;

        /// <summary>
        /// The session key that the imported recurring orders will merge into.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SessionEntityKey
        {
            get
            {
                return this.SessionEntityKeyField;
            }
            set
            {
                this.SessionEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Updates existing recurring orders only, not normal orders
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateExistingRecurringOrdersOnly
        {
            get
            {
                return this.UpdateExistingRecurringOrdersOnlyField;
            }
            set
            {
                this.UpdateExistingRecurringOrdersOnlyField = value;
            }
        }
    }

    /// <summary>
    /// Parameters used when importing Onboard Data and updating Location information with work points
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnboardImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class OnboardImportParameters : ImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CoordinateFormat CoordinateFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OnboardDataProvider OnboardDataProviderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RoutingSessionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorldTimeZone TimeZoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateServiceLocationInformationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CoordinateFormat CoordinateFormat
        {
            get
            {
                return this.CoordinateFormatField;
            }
            set
            {
                this.CoordinateFormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OnboardDataProvider OnboardDataProvider
        {
            get
            {
                return this.OnboardDataProviderField;
            }
            set
            {
                this.OnboardDataProviderField = value;
            }
        }
        
        /// <summary>
        /// The API routing session to load the orders into
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RoutingSessionEntityKey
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone TimeZone
        {
            get
            {
                return this.TimeZoneField;
            }
            set
            {
                this.TimeZoneField = value;
            }
        }
        
        /// <summary>
        /// Set whether locations should be updated with Onboard information
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateServiceLocationInformation
        {
            get
            {
                return this.UpdateServiceLocationInformationField;
            }
            set
            {
                this.UpdateServiceLocationInformationField = value;
            }
        }
    }

    /// <summary>
    /// Parameters used when importing orders WITH routes, save the data on the route as a Built Solution
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutedSolutionImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import")]
    public class RoutedSolutionImportParameters : ImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CoordinateFormat CoordinateFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportRoutesInPlanPhaseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> MaximumRuntimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> MaximumTravelTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> PreferredRuntimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResequenceAutomaticallyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingSessionDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RoutingSessionEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CoordinateFormat CoordinateFormat
        {
            get
            {
                return this.CoordinateFormatField;
            }
            set
            {
                this.CoordinateFormatField = value;
            }
        }

        /// <summary>
        /// Indicates whether the imported routing solution is is loaded as Built Plans, or imported directly as built routes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportRoutesInPlanPhase
        {
            get
            {
                return this.ImportRoutesInPlanPhaseField;
            }
            set
            {
                this.ImportRoutesInPlanPhaseField = value;
            }
        }
        
        /// <summary>
        /// The maximum runtime of routes in hours:minutes:seconds format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MaximumRuntime
        {
            get
            {
                return this.MaximumRuntimeField;
            }
            set
            {
                this.MaximumRuntimeField = value;
            }
        }
        
        /// <summary>
        /// The maximum travel time of routes in hours:minutes:seconds format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MaximumTravelTime
        {
            get
            {
                return this.MaximumTravelTimeField;
            }
            set
            {
                this.MaximumTravelTimeField = value;
            }
        }
        
        /// <summary>
        /// The preferred runtime of routes in hours:minutes:seconds format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PreferredRuntime
        {
            get
            {
                return this.PreferredRuntimeField;
            }
            set
            {
                this.PreferredRuntimeField = value;
            }
        }
        
        /// <summary>
        /// Indicates whether a resequence should be performed on the routes after import.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResequenceAutomatically
        {
            get
            {
                return this.ResequenceAutomaticallyField;
            }
            set
            {
                this.ResequenceAutomaticallyField = value;
            }
        }
        
        /// <summary>
        /// The description to be used by the routing plan for the imported solution.  Note: There is a maximum length of 80.  Any characters beyond that will be truncated upon import.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// The API routing session to load the orders into. This is optional. If not provided, the orders will be loaded into an auto-created routing session. 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RoutingSessionEntityKey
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

    /// <summary>
    /// Parameters used when importing Travel Pairs
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelPairImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import" +
        "")]
    public class TravelPairImportParameters : ImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CoordinateFormat CoordinateFormatField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TravelPathCalculatorOptions TravelPathCalculatorOptionsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CoordinateFormat CoordinateFormat
        {
            get
            {
                return this.CoordinateFormatField;
            }
            set
            {
                this.CoordinateFormatField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelPathCalculatorOptions TravelPathCalculatorOptions
        {
            get
            {
                return this.TravelPathCalculatorOptionsField;
            }
            set
            {
                this.TravelPathCalculatorOptionsField = value;
            }
        }
    }

    /// <summary>
    /// Parameters used when importing OrderTrax Devices
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileDeviceImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import" +
        "")]
    public class MobileDeviceImportParameters : ImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreAuthenticateForOTNavField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreAuthenticateForOTNav
        {
            get
            {
                return this.PreAuthenticateForOTNavField;
            }
            set
            {
                this.PreAuthenticateForOTNavField = value;
            }
        }
    }

    /// <summary>
    /// Parameters used when importing Custom Forms
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomFormImportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Import" +
        "")]
    public class CustomFormImportParameters : ImportParameters
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long BusinessUnitKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessUnitKey
        {
            get
            {
                return this.BusinessUnitKeyField;
            }
            set
            {
                this.BusinessUnitKeyField = value;
            }
        }
    }
}
