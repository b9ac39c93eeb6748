using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "SuggestRouteParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.SuggestRoute")]
    public class SuggestRouteParameters: DataTransferObject
    {
        [OptionalField]
        private bool AutoInsertField;

        [OptionalField]
        private Nullable<long> DefaultRoutingSessionEntityKeyField;

        [OptionalField]
        private int MaxReturnedSuggestionsField;

        [OptionalField]
        private Nullable<TimeSpan> MinimumTravelTimeToConsiderBeforeNextStopField;

        [OptionalField]
        private long[] RouteEntityKeysField;

        [OptionalField]
        private SimpleExpressionBase RouteExpressionField;

        [OptionalField]
        private String SuggestIgnoreFlags_IgnoreFlagsField;

        [OptionalField]
        private String SuggestRouteGoal_GoalField;

        [OptionalField]
        private bool SuggestRoutesWithSameRoutingSessionField;

        [DataMember]
        public bool AutoInsert
        {
            get
            {
                return AutoInsertField;
            }
            set
            {
                AutoInsertField = value;
            }
        }

        [DataMember]
        public Nullable<long> DefaultRoutingSessionEntityKey
        {
            get
            {
                return DefaultRoutingSessionEntityKeyField;
            }
            set
            {
                DefaultRoutingSessionEntityKeyField = value;
            }
        }

        [DataMember]
        public int MaxReturnedSuggestions
        {
            get
            {
                return MaxReturnedSuggestionsField;
            }
            set
            {
                MaxReturnedSuggestionsField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> MinimumTravelTimeToConsiderBeforeNextStop
        {
            get
            {
                return MinimumTravelTimeToConsiderBeforeNextStopField;
            }
            set
            {
                MinimumTravelTimeToConsiderBeforeNextStopField = value;
            }
        }

        [DataMember]
        public long[] RouteEntityKeys
        {
            get
            {
                return RouteEntityKeysField;
            }
            set
            {
                RouteEntityKeysField = value;
            }
        }

        [DataMember]
        public SimpleExpressionBase RouteExpression
        {
            get
            {
                return RouteExpressionField;
            }
            set
            {
                RouteExpressionField = value;
            }
        }

        [DataMember]
        public String SuggestIgnoreFlags_IgnoreFlags
        {
            get
            {
                return SuggestIgnoreFlags_IgnoreFlagsField;
            }
            set
            {
                SuggestIgnoreFlags_IgnoreFlagsField = value;
            }
        }

        [DataMember]
        public String SuggestRouteGoal_Goal
        {
            get
            {
                return SuggestRouteGoal_GoalField;
            }
            set
            {
                SuggestRouteGoal_GoalField = value;
            }
        }

        [DataMember]
        public bool SuggestRoutesWithSameRoutingSession
        {
            get
            {
                return SuggestRoutesWithSameRoutingSessionField;
            }
            set
            {
                SuggestRoutesWithSameRoutingSessionField = value;
            }
        }

        public static SuggestIgnoreFlags GetDefaultIgnoreFlags()
        {
            return SuggestIgnoreFlags.None;
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Flags, DataContract(Name = "SuggestRouteParameters.SuggestIgnoreFlags", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.SuggestRoute")]
        public enum SuggestIgnoreFlags: long
        {
            [EnumMember]
            None = (long)0,

            [EnumMember]
            MaxTime = (long)1,

            [EnumMember]
            RouteMinimums = (long)2,

            [EnumMember]
            MaxQuantity = (long)4,

            [EnumMember]
            Template = (long)8,

            [EnumMember]
            ReloadAsLastStop = (long)16,

            [EnumMember]
            MaxStops = (long)32,

            [EnumMember]
            MaxReloads = (long)64,

            [EnumMember]
            RequiredOrigin = (long)128,

            [EnumMember]
            LocationEquipmentTypeRestrictions = (long)256,

            [EnumMember]
            CellBoundaries = (long)512,

            [EnumMember]
            PreferredRouteId = (long)1024,

            [EnumMember]
            OrderBeginEndDate = (long)2048,

            [EnumMember]
            CellEquipmentTypeRestrictions = (long)4096,

            [EnumMember]
            TripMaxTime = (long)8192,

            [EnumMember]
            TripMinimums = (long)16384,

            [EnumMember]
            RunningCap = (long)32768,

            [EnumMember]
            MustMakeTimeWindow = (long)65536,

            [EnumMember]
            Priority = (long)131072,

            [EnumMember]
            PickupsAtEnd = (long)262144,

            [EnumMember]
            ReloadCapThreshold = (long)2097152,

            [EnumMember]
            AllowedDeliveryDays = (long)4194304,

            [EnumMember]
            Filter = (long)8388608,

            [EnumMember]
            TimeOfDay = (long)16777216,

            [EnumMember]
            VehicleRestriction = (long)33554432,

            [EnumMember]
            WorkerRemainingHOSDutyTime = (long)67108864,

            [EnumMember]
            WorkerRemainingHOSDriveTime = (long)134217728,

            [EnumMember]
            OrderBeginDate = (long)268435456,

            [EnumMember]
            OrderEndDate = (long)536870912,

            [EnumMember]
            MaxTravelTime = (long)1073741824,

            [EnumMember]
            CompartmentCapacity = (long)2147483648,

            [EnumMember]
            NoMatchingCompartment = (long)4294967296,

            [EnumMember]
            LocationWorkerRestrictions = (long)8589934592,

            [EnumMember]
            ReloadDepotSkuRestrictions = (long)17179869184,

            [EnumMember]
            All = (long)281474975137791,

            [EnumMember]
            IgnoreCapacityByWeight = (long)34359738368,

            [EnumMember]
            IgnoreCapacityByVolume = (long)68719476736,

            [EnumMember]
            IgnoreCapacityByItemCount = (long)137438953472,

            [EnumMember]
            IgnoreRouteCrewPayroll = (long)274877906944,

            [EnumMember]
            IgnoreStopCount = (long)549755813888,

            [EnumMember]
            IgnoreValueCount = (long)1099511627776,

            [EnumMember]
            IgnoreCapacityByStops = (long)2199023255552,

            [EnumMember]
            IgnoreDeliveryStopLimit = (long)4398046511104,

            [EnumMember]
            IgnoreValueLimit = (long)8796093022208,

            [EnumMember]
            IgnorePickupStopLimit = (long)17592186044416,

            [EnumMember]
            IgnoreDistanceOrTimeDayLimit = (long)35184372088832,

            [EnumMember]
            IgnoreRouteEndTime = (long)70368744177664,

            [EnumMember]
            IgnoreOrderDate = (long)140737488355328,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "SuggestRouteParameters.SuggestRouteGoal", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.SuggestRoute")]
        public enum SuggestRouteGoal
        {
            [EnumMember]
            Default = 0,

            [EnumMember]
            Cost = 1,

            [EnumMember]
            TimeWindow = 2,

            [EnumMember]
            MinimizeTimeInWork = 3,
        }

        public static IntegerValidationRule MaximumRoutesToReturnValidator = new IntegerValidationRule
        {
            MinValue = 1,
            MaxValue = 50,
            ValidatedProperty = ProjectResources.MaximumNumberOfSuggestedRoutesCaption
        };

        public static TimeSpanValidationRule MinimumTravelTimeConsideredBeforeNextStopValidator = new TimeSpanValidationRule
        {
            AllowNullValue = false,
            ValidatedProperty = ProjectResources.MinTravelTimeConsideredBeforeNextStopCaption
        };

        public static readonly SuggestRouteGoal SuggestRouteGoalDefault = SuggestRouteGoal.Default;
        public static readonly SuggestRouteGoal SuggestRouteGoalCost = SuggestRouteGoal.Cost;
        public static readonly SuggestRouteGoal SuggestRouteGoalTimeWindow = SuggestRouteGoal.TimeWindow;

        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsNone = SuggestIgnoreFlags.None;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsMaxTime = SuggestIgnoreFlags.MaxTime;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsMaxTravelTime = SuggestIgnoreFlags.MaxTravelTime;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsRouteMinimums = SuggestIgnoreFlags.RouteMinimums;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsMaxQuantity = SuggestIgnoreFlags.MaxQuantity;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsTemplate = SuggestIgnoreFlags.Template;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsReloadAsLastStop = SuggestIgnoreFlags.ReloadAsLastStop;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsMaxStops = SuggestIgnoreFlags.MaxStops;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsMaxReloads = SuggestIgnoreFlags.MaxReloads;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsRequiredOrigin = SuggestIgnoreFlags.RequiredOrigin;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsLocationEquipmentTypeRestrictions = SuggestIgnoreFlags.LocationEquipmentTypeRestrictions;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsCellBoundaries = SuggestIgnoreFlags.CellBoundaries;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsPreferredRouteId = SuggestIgnoreFlags.PreferredRouteId;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsCellEquipmentTypeRestrictions = SuggestIgnoreFlags.CellEquipmentTypeRestrictions;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsTripMaxTime = SuggestIgnoreFlags.TripMaxTime;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsTripMinimums = SuggestIgnoreFlags.TripMinimums;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsRunningCap = SuggestIgnoreFlags.RunningCap;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsMustMakeTimeWindow = SuggestIgnoreFlags.MustMakeTimeWindow;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsPriority = SuggestIgnoreFlags.Priority;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsPickupsAtEnd = SuggestIgnoreFlags.PickupsAtEnd;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsReloadCapThreshold = SuggestIgnoreFlags.ReloadCapThreshold;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsAllowedDeliveryDays = SuggestIgnoreFlags.AllowedDeliveryDays;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsFilter = SuggestIgnoreFlags.Filter;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsTimeOfDay = SuggestIgnoreFlags.TimeOfDay;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsVehicleRestriction = SuggestIgnoreFlags.VehicleRestriction;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsOrderBeginEndDate = SuggestIgnoreFlags.OrderBeginEndDate;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsOrderBeginDate = SuggestIgnoreFlags.OrderBeginDate;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsOrderEndDate = SuggestIgnoreFlags.OrderEndDate;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsWorkerRemainingHOSDriveTime = SuggestIgnoreFlags.WorkerRemainingHOSDriveTime;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsWorkerRemainingHOSDutyTime = SuggestIgnoreFlags.WorkerRemainingHOSDutyTime;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsCompartmentCapacity = SuggestIgnoreFlags.CompartmentCapacity;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsNoMatchingCompartment = SuggestIgnoreFlags.NoMatchingCompartment;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsLocationWorkerRestrictions = SuggestIgnoreFlags.LocationWorkerRestrictions;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsReloadDepotSkuRestrictions = SuggestIgnoreFlags.ReloadDepotSkuRestrictions;
        public static readonly SuggestIgnoreFlags SuggestIgnoreFlagsAll = SuggestIgnoreFlags.All;

        /// <summary>
        /// Gets or sets what constraints should be ignored when calculating the suggested routes. If using this property
        /// (as opposed to the SuggestIgnoreFlags_IgnoreFlags property), the value must be a valid SuggestIgnoreFlags enum value.
        /// </summary>
        [DataMember]
        public SuggestIgnoreFlags IgnoreFlags
        {
            get
            {
                SuggestIgnoreFlags val;
                Enum.TryParse(SuggestIgnoreFlags_IgnoreFlags, out val);
                return val;
            }
            set { SuggestIgnoreFlags_IgnoreFlags = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets what criteria to resolve when comparing multiple suggested routes. If using this property
        /// (as opposed to the SuggestRouteGoal_Goal property), the value must be a valid SuggestRouteGoal enum value.
        /// </summary>
        [DataMember]
        public SuggestRouteGoal Goal
        {
            get
            {
                SuggestRouteGoal val;
                Enum.TryParse(SuggestRouteGoal_Goal, out val);
                return val;
            }
            set { SuggestRouteGoal_Goal = value.ToString(); }
        }

        public SuggestRouteParameters() : base() { }
    }
}
