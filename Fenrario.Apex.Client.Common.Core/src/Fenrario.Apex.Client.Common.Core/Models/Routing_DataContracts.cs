namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeAdjustmentOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeAdjustToConstantOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeAdjustByPercentageOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeRemoveAdjustmentOptions))]
    public partial class ServiceTimeAdjustmentOptions : DataTransferObject {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeAdjustToConstantOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCo" +
        "ntracts")]
    public partial class ServiceTimeAdjustToConstantOptions : ServiceTimeAdjustmentOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan AdjustToConstantValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AdjustToConstantValue {
            get {
                return this.AdjustToConstantValueField;
            }
            set {
                this.AdjustToConstantValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeAdjustByPercentageOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Da" +
        "taContracts")]
    public partial class ServiceTimeAdjustByPercentageOptions : ServiceTimeAdjustmentOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AdjustByPercentageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AdjustByPercentage {
            get {
                return this.AdjustByPercentageField;
            }
            set {
                this.AdjustByPercentageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeRemoveAdjustmentOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    public partial class ServiceTimeRemoveAdjustmentOptions : ServiceTimeAdjustmentOptions {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuggestRouteTemplateResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    public partial class SuggestRouteTemplateResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Suggestion[] SuggestionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Suggestion[] Suggestions {
            get {
                return this.SuggestionsField;
            }
            set {
                this.SuggestionsField = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="SuggestRouteTemplateResult.Suggestion", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
            "ataContracts")]
        public partial class Suggestion : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Distance DeltaDistanceField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private TemplatePlacement PlacementField;

            public RouteTemplate RouteTemplate {
                get
                {
                    return Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<RouteTemplate>(Placement.RouteTemplateInstance.EntityKey);
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Distance DeltaDistance {
                get {
                    return this.DeltaDistanceField;
                }
                set {
                    this.DeltaDistanceField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public TemplatePlacement Placement {
                get {
                    return this.PlacementField;
                }
                set {
                    this.PlacementField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemplatePlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCo" +
        "ntracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnStopTemplatePlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnRouteTemplatePlacement))]
    public partial class TemplatePlacement : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance RouteTemplateInstanceField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance RouteTemplateInstance {
            get {
                return this.RouteTemplateInstanceField;
            }
            set {
                this.RouteTemplateInstanceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnStopTemplatePlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    public partial class OnStopTemplatePlacement : TemplatePlacement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Position_PlaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopTemplateEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Position_Place {
            get {
                return this.Position_PlaceField;
            }
            set {
                this.Position_PlaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StopTemplateEntityKey {
            get {
                return this.StopTemplateEntityKeyField;
            }
            set {
                this.StopTemplateEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Position Place {
            get {
                Position val;
                Enum.TryParse(this.Position_Place, out val);
                return val;
            }
            set {
                this.Position_Place = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OnStopTemplatePlacement.Position", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Rou" +
            "ting.DataContracts")]
        public enum Position {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            After = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Before = 1,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnRouteTemplatePlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Rout" +
        "ing.DataContracts")]
    public partial class OnRouteTemplatePlacement : TemplatePlacement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Position_PlaceField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Position_Place {
            get {
                return this.Position_PlaceField;
            }
            set {
                this.Position_PlaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Position Place {
            get {
                Position val;
                Enum.TryParse(this.Position_Place, out val);
                return val;
            }
            set {
                this.Position_Place = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OnRouteTemplatePlacement.Position", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.S" +
            "erver.Services.Routing.DataContracts")]
        public enum Position {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            First = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Last = 1,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShortestPathCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Serv" +
        "ices.Routing.DataContracts")]
    public partial class ShortestPathCriteria : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate EndPointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate StartPointField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate EndPoint {
            get {
                return this.EndPointField;
            }
            set {
                this.EndPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate StartPoint {
            get {
                return this.StartPointField;
            }
            set {
                this.StartPointField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OptimizeOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Servic" +
        "es.Routing.Options")]
    public partial class OptimizeOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnoreFlags_RouteExceptionsToIgnoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptimizingGoal_GoalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnoreFlags_RouteExceptionsToIgnore {
            get {
                return this.IgnoreFlags_RouteExceptionsToIgnoreField;
            }
            set {
                this.IgnoreFlags_RouteExceptionsToIgnoreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OptimizingGoal_Goal {
            get {
                return this.OptimizingGoal_GoalField;
            }
            set {
                this.OptimizingGoal_GoalField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OptimizeOptions.IgnoreFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Se" +
            "rver.Services.Routing.Options")]
        public enum IgnoreFlags : long {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTime = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxQuantity = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Template = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadAsLastStop = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxStops = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RequiredOrigin = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationEquipmentTypeRestrictions = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellBoundaries = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PreferredRouteId = 256,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AllowedDeliveryDays = 512,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TripMaxTime = 1024,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RunningCap = 2048,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MustMakeTimeWindow = 4096,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Priority = 8192,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PickupsAtEnd = 16384,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadCapThreshold = 32768,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderBeginDate = 65536,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderEndDate = 131072,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTravelTime = 262144,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CompartmentCapacity = 524288,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoMatchingCompartment = 1048576,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationWorkerRestrictions = 2097152,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadDepotSkuRestrictions = 4194304,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 33554431,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServicePatternOrderBedDateMatch = 8388608,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServicePatternOrderDateMatch = 16777216,
        }

        public static readonly IgnoreFlags IgnoreFlagsNone = IgnoreFlags.None;
        public static readonly IgnoreFlags IgnoreFlagsMaxTime = IgnoreFlags.MaxTime;
        public static readonly IgnoreFlags IgnoreFlagsMaxTravelTime = IgnoreFlags.MaxTravelTime;
        public static readonly IgnoreFlags IgnoreFlagsMaxQuantity = IgnoreFlags.MaxQuantity;
        public static readonly IgnoreFlags IgnoreFlagsTemplate = IgnoreFlags.Template;
        public static readonly IgnoreFlags IgnoreFlagsReloadAsLastStop = IgnoreFlags.ReloadAsLastStop;
        public static readonly IgnoreFlags IgnoreFlagsMaxStops = IgnoreFlags.MaxStops;
        public static readonly IgnoreFlags IgnoreFlagsRequiredOrigin = IgnoreFlags.RequiredOrigin;
        public static readonly IgnoreFlags IgnoreFlagsLocationEquipmentTypeRestrictions = IgnoreFlags.LocationEquipmentTypeRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsCellBoundaries = IgnoreFlags.CellBoundaries;
        public static readonly IgnoreFlags IgnoreFlagsPreferredRouteId = IgnoreFlags.PreferredRouteId;
        public static readonly IgnoreFlags IgnoreFlagsTripMaxTime = IgnoreFlags.TripMaxTime;
        public static readonly IgnoreFlags IgnoreFlagsRunningCap = IgnoreFlags.RunningCap;
        public static readonly IgnoreFlags IgnoreFlagsMustMakeTimeWindow = IgnoreFlags.MustMakeTimeWindow;
        public static readonly IgnoreFlags IgnoreFlagsPriority = IgnoreFlags.Priority;
        public static readonly IgnoreFlags IgnoreFlagsPickupsAtEnd = IgnoreFlags.PickupsAtEnd;
        public static readonly IgnoreFlags IgnoreFlagsReloadCapThreshold = IgnoreFlags.ReloadCapThreshold;
        public static readonly IgnoreFlags IgnoreFlagsAllowedDeliveryDays = IgnoreFlags.AllowedDeliveryDays;
        public static readonly IgnoreFlags IgnoreFlagsOrderBeginDate = IgnoreFlags.OrderBeginDate;
        public static readonly IgnoreFlags IgnoreFlagsOrderEndDate = IgnoreFlags.OrderEndDate;
        public static readonly IgnoreFlags IgnoreFlagsCompartmentCapacity = IgnoreFlags.CompartmentCapacity;
        public static readonly IgnoreFlags IgnoreFlagsNoMatchingCompartment = IgnoreFlags.NoMatchingCompartment;
        public static readonly IgnoreFlags IgnoreFlagsLocationWorkerRestrictions = IgnoreFlags.LocationWorkerRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsReloadDepotSkuRestrictions = IgnoreFlags.ReloadDepotSkuRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsAll = IgnoreFlags.All;

        public static IgnoreFlags GetDefaultIgnoreFlags()
        {
            // Default Ignore flags don't include MaxQuantity
            return IgnoreFlags.None;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnoreFlags RouteExceptionsToIgnore {
            get {
                IgnoreFlags val;
                Enum.TryParse(this.IgnoreFlags_RouteExceptionsToIgnore, out val);
                return val;
            }
            set {
                this.IgnoreFlags_RouteExceptionsToIgnore = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OptimizingGoal Goal {
            get {
                OptimizingGoal val;
                Enum.TryParse(this.OptimizingGoal_Goal, out val);
                return val;
            }
            set {
                this.OptimizingGoal_Goal = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SequenceOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Servic" +
        "es.Routing.Options")]
    public partial class SequenceOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnoreFlags_RouteExceptionsToIgnoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SequenceByTripField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequencingGoal_GoalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnoreFlags_RouteExceptionsToIgnore {
            get {
                return this.IgnoreFlags_RouteExceptionsToIgnoreField;
            }
            set {
                this.IgnoreFlags_RouteExceptionsToIgnoreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SequenceByTrip {
            get {
                return this.SequenceByTripField;
            }
            set {
                this.SequenceByTripField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequencingGoal_Goal {
            get {
                return this.SequencingGoal_GoalField;
            }
            set {
                this.SequencingGoal_GoalField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.FlagsAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="SequenceOptions.IgnoreFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Se" +
            "rver.Services.Routing.Options")]
        public enum IgnoreFlags : long {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTime = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Template = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadAsLastStop = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RequiredOrigin = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationEquipmentTypeRestrictions = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CellBoundaries = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PickupsAtEnd = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TripMaxTime = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RunningCap = 256,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MustMakeTimeWindow = 512,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Priority = 1024,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTravelTime = 2048,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CompartmentCapacity = 4096,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoMatchingCompartment = 8192,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LocationWorkerRestrictions = 16384,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ReloadDepotSkuRestrictions = 32768,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 65535,
        }

        public static readonly IgnoreFlags IgnoreFlagsNone = IgnoreFlags.None;
        public static readonly IgnoreFlags IgnoreFlagsMaxTime = IgnoreFlags.MaxTime;
        public static readonly IgnoreFlags IgnoreFlagsMaxTravelTime = IgnoreFlags.MaxTravelTime;
        public static readonly IgnoreFlags IgnoreFlagsTemplate = IgnoreFlags.Template;
        public static readonly IgnoreFlags IgnoreFlagsReloadAsLastStop = IgnoreFlags.ReloadAsLastStop;
        public static readonly IgnoreFlags IgnoreFlagsRequiredOrigin = IgnoreFlags.RequiredOrigin;
        public static readonly IgnoreFlags IgnoreFlagsLocationEquipmentTypeRestrictions = IgnoreFlags.LocationEquipmentTypeRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsCellBoundaries = IgnoreFlags.CellBoundaries;
        public static readonly IgnoreFlags IgnoreFlagsTripMaxTime = IgnoreFlags.TripMaxTime;
        public static readonly IgnoreFlags IgnoreFlagsRunningCap = IgnoreFlags.RunningCap;
        public static readonly IgnoreFlags IgnoreFlagsMustMakeTimeWindow = IgnoreFlags.MustMakeTimeWindow;
        public static readonly IgnoreFlags IgnoreFlagsPriority = IgnoreFlags.Priority;
        public static readonly IgnoreFlags IgnoreFlagsPickupsAtEnd = IgnoreFlags.PickupsAtEnd;
        public static readonly IgnoreFlags IgnoreFlagsCompartmentCapacity = IgnoreFlags.CompartmentCapacity;
        public static readonly IgnoreFlags IgnoreFlagsNoMatchingCompartment = IgnoreFlags.NoMatchingCompartment;
        public static readonly IgnoreFlags IgnoreFlagsLocationWorkerRestrictions = IgnoreFlags.LocationWorkerRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsReloadDepotSkuRestrictions = IgnoreFlags.ReloadDepotSkuRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsAll = IgnoreFlags.All;

        public static IgnoreFlags GetDefaultIgnoreFlags()
        {
            return IgnoreFlags.MaxTime
                    |IgnoreFlags.MaxTravelTime
                    |IgnoreFlags.Template
                    |IgnoreFlags.RequiredOrigin
                    |IgnoreFlags.LocationEquipmentTypeRestrictions
                    |IgnoreFlags.CellBoundaries
                    |IgnoreFlags.CompartmentCapacity
                    |IgnoreFlags.NoMatchingCompartment
                    |IgnoreFlags.LocationWorkerRestrictions
                    |IgnoreFlags.ReloadDepotSkuRestrictions
                   ;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnoreFlags RouteExceptionsToIgnore {
            get {
                IgnoreFlags val;
                Enum.TryParse(this.IgnoreFlags_RouteExceptionsToIgnore, out val);
                return val;
            }
            set {
                this.IgnoreFlags_RouteExceptionsToIgnore = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SequencingGoal Goal {
            get {
                SequencingGoal val;
                Enum.TryParse(this.SequencingGoal_Goal, out val);
                return val;
            }
            set {
                this.SequencingGoal_Goal = value.ToString();
            }
        }
    }
}
