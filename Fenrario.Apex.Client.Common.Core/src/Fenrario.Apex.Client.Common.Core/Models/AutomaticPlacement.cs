#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AutomaticPlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnTerritoryAutomaticPlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnRouteAutomaticPlacement))]
    [System.SerializableAttribute()]
    public class AutomaticPlacement : DataTransferObject
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutomaticPlacementGoal_GoalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnoreFlags_RouteExceptionsToIgnoreField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance RouteInstanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldForcePlacementField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutomaticPlacementGoal_Goal
        {
            get
            {
                return this.AutomaticPlacementGoal_GoalField;
            }
            set
            {
                this.AutomaticPlacementGoal_GoalField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnoreFlags_RouteExceptionsToIgnore
        {
            get
            {
                return this.IgnoreFlags_RouteExceptionsToIgnoreField;
            }
            set
            {
                this.IgnoreFlags_RouteExceptionsToIgnoreField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance RouteInstance
        {
            get
            {
                return this.RouteInstanceField;
            }
            set
            {
                this.RouteInstanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldForcePlacement
        {
            get
            {
                return this.ShouldForcePlacementField;
            }
            set
            {
                this.ShouldForcePlacementField = value;
            }
        }

        public static AutomaticPlacement.IgnoreFlags GetDefaultIgnoreFlags()
        {
            return IgnoreFlags.MaxTime | IgnoreFlags.MaxTravelTime | IgnoreFlags.Template | IgnoreFlags.RequiredOrigin | IgnoreFlags.LocationEquipmentTypeRestrictions | IgnoreFlags.CellBoundaries | IgnoreFlags.CompartmentCapacity | IgnoreFlags.NoMatchingCompartment | IgnoreFlags.ReloadDepotSkuRestrictions;
        }

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsNone = AutomaticPlacement.IgnoreFlags.None;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsMaxTime = AutomaticPlacement.IgnoreFlags.MaxTime;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsMaxTravelTime = AutomaticPlacement.IgnoreFlags.MaxTravelTime;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsTemplate = AutomaticPlacement.IgnoreFlags.Template;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsReloadAsLastStop = AutomaticPlacement.IgnoreFlags.ReloadAsLastStop;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsRequiredOrigin = AutomaticPlacement.IgnoreFlags.RequiredOrigin;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsLocationEquipmentTypeRestrictions = AutomaticPlacement.IgnoreFlags.LocationEquipmentTypeRestrictions;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsCellBoundaries = AutomaticPlacement.IgnoreFlags.CellBoundaries;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsTripMaxTime = AutomaticPlacement.IgnoreFlags.TripMaxTime;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsRunningCap = AutomaticPlacement.IgnoreFlags.RunningCap;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsMustMakeTimeWindow = AutomaticPlacement.IgnoreFlags.MustMakeTimeWindow;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsPriority = AutomaticPlacement.IgnoreFlags.Priority;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsPickupsAtEnd = AutomaticPlacement.IgnoreFlags.PickupsAtEnd;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsReloadCapThreshold = AutomaticPlacement.IgnoreFlags.ReloadCapThreshold;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsOrderBeginDate = AutomaticPlacement.IgnoreFlags.OrderBeginDate;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsOrderEndDate = AutomaticPlacement.IgnoreFlags.OrderEndDate;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsCompartmentCapacity = AutomaticPlacement.IgnoreFlags.CompartmentCapacity;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsNoMatchingCompartment = AutomaticPlacement.IgnoreFlags.NoMatchingCompartment;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsLocationWorkerRestrictions = AutomaticPlacement.IgnoreFlags.LocationWorkerRestrictions;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsReloadDepotSkuRestrictions = AutomaticPlacement.IgnoreFlags.ReloadDepotSkuRestrictions;

        public static readonly AutomaticPlacement.IgnoreFlags IgnoreFlagsAll = AutomaticPlacement.IgnoreFlags.All;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AutomaticPlacementGoal Goal
        {
            get
            {
                AutomaticPlacementGoal result;
                System.Enum.TryParse(this.AutomaticPlacementGoal_Goal, out result);
                return result;
            }
            set
            {
                AutomaticPlacementGoal_Goal = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnoreFlags RouteExceptionsToIgnore
        {
            get
            {
                IgnoreFlags result;
                System.Enum.TryParse(this.IgnoreFlags_RouteExceptionsToIgnore, out result);
                return result;
            }
            set
            {
                IgnoreFlags_RouteExceptionsToIgnore = value.ToString();
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="AutomaticPlacement.AutomaticPlacementGoal", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Rou" +
            "ting.DataContracts")]
        public enum AutomaticPlacementGoal
        {
            [System.Runtime.Serialization.EnumMember()]
            Default = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            Cost = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            TimeWindow = 2,

            [System.Runtime.Serialization.EnumMember()]
            BestPosition = 3,
            
            [System.Runtime.Serialization.EnumMember()]
            Pass = 4,

            [System.Runtime.Serialization.EnumMember()]
            MinimizeDeliveryTime = 5,

            [System.Runtime.Serialization.EnumMember()]
            CostDeviation = 6,
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="AutomaticPlacement.IgnoreFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Rou" +
            "ting.DataContracts")]
        public enum IgnoreFlags : long
        {
            [System.Runtime.Serialization.EnumMember()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            MaxTime = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            Template = 2,
            
            [System.Runtime.Serialization.EnumMember()]
            ReloadAsLastStop = 4,
            
            [System.Runtime.Serialization.EnumMember()]
            RequiredOrigin = 8,
            
            [System.Runtime.Serialization.EnumMember()]
            LocationEquipmentTypeRestrictions = 16,
            
            [System.Runtime.Serialization.EnumMember()]
            CellBoundaries = 32,
            
            [System.Runtime.Serialization.EnumMember()]
            ReloadCapThreshold = 64,
            
            [System.Runtime.Serialization.EnumMember()]
            TripMaxTime = 128,
            
            [System.Runtime.Serialization.EnumMember()]
            RunningCap = 256,
            
            [System.Runtime.Serialization.EnumMember()]
            MustMakeTimeWindow = 512,
            
            [System.Runtime.Serialization.EnumMember()]
            Priority = 1024,
            
            [System.Runtime.Serialization.EnumMember()]
            PickupsAtEnd = 2048,
            
            [System.Runtime.Serialization.EnumMember()]
            OrderBeginDate = 4096,
            
            [System.Runtime.Serialization.EnumMember()]
            OrderEndDate = 8192,
            
            [System.Runtime.Serialization.EnumMember()]
            MaxTravelTime = 16384,
            
            [System.Runtime.Serialization.EnumMember()]
            CompartmentCapacity = 32768,
            
            [System.Runtime.Serialization.EnumMember()]
            NoMatchingCompartment = 65536,
            
            [System.Runtime.Serialization.EnumMember()]
            LocationWorkerRestrictions = 131072,
            
            [System.Runtime.Serialization.EnumMember()]
            ReloadDepotSkuRestrictions = 262144,
            
            [System.Runtime.Serialization.EnumMember()]
            All = 17179869183,
            
            [System.Runtime.Serialization.EnumMember()]
            MaxStopSequence = 524288,
            
            [System.Runtime.Serialization.EnumMember()]
            MaxVolume = 1048576,
            
            [System.Runtime.Serialization.EnumMember()]
            MaxWeight = 2097152,
            
            [System.Runtime.Serialization.EnumMember()]
            EarliestServiceTime = 4194304,
            
            [System.Runtime.Serialization.EnumMember()]
            LatestServiceTime = 8388608,
            
            [System.Runtime.Serialization.EnumMember()]
            NonServicedDayTime = 16777216,
            
            [System.Runtime.Serialization.EnumMember()]
            StopDuration = 33554432,
            
            [System.Runtime.Serialization.EnumMember()]
            RestrictionZone = 67108864,
            
            [System.Runtime.Serialization.EnumMember()]
            ReturnViolation = 134217728,
            
            [System.Runtime.Serialization.EnumMember()]
            OutOfWindowTime = 268435456,
            
            [System.Runtime.Serialization.EnumMember()]
            MaxDrivingTime = 536870912,
            
            [System.Runtime.Serialization.EnumMember()]
            TimeWarpCapacity = 1073741824,
            
            [System.Runtime.Serialization.EnumMember()]
            StopTypeRestriction = 2147483648,
            
            [System.Runtime.Serialization.EnumMember()]
            IncompatibleServicePattern = 4294967296,
            
            [System.Runtime.Serialization.EnumMember()]
            ServicePatternsOutsideEffectiveDateRange = 8589934592,
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnTerritoryAutomaticPlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts")]
    [System.SerializableAttribute()]
    public class OnTerritoryAutomaticPlacement : AutomaticPlacement
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MoveRecurringOrderOptions MoveRecurringOrderOptionsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MoveRecurringOrderOptions MoveRecurringOrderOptions
        {
            get
            {
                return this.MoveRecurringOrderOptionsField;
            }
            set
            {
                this.MoveRecurringOrderOptionsField = value;
            }
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnRouteAutomaticPlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts")]
    [System.SerializableAttribute()]
    public class OnRouteAutomaticPlacement : AutomaticPlacement
    {
    }
}
#pragma warning restore 1591
