namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuggestTerritoryParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SuggestTerritoryParameters : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalField()]
        private bool AutoInsertField;

        [System.Runtime.Serialization.OptionalField()]
        private int MaxReturnedSuggestionsField;

        [System.Runtime.Serialization.OptionalField()]
        private string SuggestTerritoryGoal_GoalField;

        [System.Runtime.Serialization.OptionalField()]
        private string SuggestTerritoryIgnoreFlags_IgnoreFlagsField;

        [System.Runtime.Serialization.OptionalField()]
        private long[] TerritoryEntityKeysField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoInsert
        {
            get
            {
                return this.AutoInsertField;
            }
            set
            {
                this.AutoInsertField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxReturnedSuggestions
        {
            get
            {
                return this.MaxReturnedSuggestionsField;
            }
            set
            {
                this.MaxReturnedSuggestionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuggestTerritoryGoal_Goal
        {
            get
            {
                return this.SuggestTerritoryGoal_GoalField;
            }
            set
            {
                this.SuggestTerritoryGoal_GoalField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuggestTerritoryIgnoreFlags_IgnoreFlags
        {
            get
            {
                return this.SuggestTerritoryIgnoreFlags_IgnoreFlagsField;
            }
            set
            {
                this.SuggestTerritoryIgnoreFlags_IgnoreFlagsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] TerritoryEntityKeys
        {
            get
            {
                return this.TerritoryEntityKeysField;
            }
            set
            {
                this.TerritoryEntityKeysField = value;
            }
        }

        public static SuggestTerritoryIgnoreFlags GetDefaultIgnoreFlags()
        {
            return SuggestTerritoryIgnoreFlags.None;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuggestTerritoryGoal Goal
        {
            get
            {
                SuggestTerritoryGoal enumVar;
                System.Enum.TryParse(this.SuggestTerritoryGoal_Goal, out enumVar);
                return enumVar;
            }
            set
            {
                this.SuggestTerritoryGoal_Goal = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuggestTerritoryIgnoreFlags IgnoreFlags
        {
            get
            {
                SuggestTerritoryIgnoreFlags enumVar;
                System.Enum.TryParse(this.SuggestTerritoryIgnoreFlags_IgnoreFlags, out enumVar);
                return enumVar;
            }
            set
            {
                this.SuggestTerritoryIgnoreFlags_IgnoreFlags = value.ToString();
            }
        }

        public static IntegerValidationRule MaximumSuggestionsToReturnValidator = new IntegerValidationRule
        {
            MinValue = 1,
            MaxValue = 25,
            ValidatedProperty = ProjectResources.MaximumSuggestionsReturnedCaption
        };

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="SuggestTerritoryParameters.SuggestTerritoryGoal", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum SuggestTerritoryGoal
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Default = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Cost = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeWindow = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Unroute = 3,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            MinimizeWorkingTerritories = 4,
        }

        public static readonly SuggestTerritoryGoal SuggestTerritoryGoalDefault = SuggestTerritoryGoal.Default;

        public static readonly SuggestTerritoryGoal SuggestTerritoryGoalCost = SuggestTerritoryGoal.Cost;

        public static readonly SuggestTerritoryGoal SuggestTerritoryGoalTimeWindow = SuggestTerritoryGoal.TimeWindow;

        public static readonly SuggestTerritoryGoal SuggestTerritoryGoalUnrouted = SuggestTerritoryGoal.Unroute;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Flags()]
        [System.Runtime.Serialization.DataContractAttribute(Name="SuggestTerritoryParameters.SuggestTerritoryIgnoreFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum SuggestTerritoryIgnoreFlags : long
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTime = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxQuantity = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TerritoryLocationEquipmentTypeRestrictions = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TerritoryRequiredOrigin = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxStops = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RunningCap = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MustMakeTimeWindow = 64,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Priority = 128,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AllowedDeliveryDays = 256,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TimeOfDay = 512,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            VehicleRestriction = 1024,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaxTravelTime = 2048,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 4095,
        }

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsNone = SuggestTerritoryIgnoreFlags.None;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsMaxTime = SuggestTerritoryIgnoreFlags.MaxTime;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsMaxTravelTime = SuggestTerritoryIgnoreFlags.MaxTravelTime;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsMaxQuantity = SuggestTerritoryIgnoreFlags.MaxQuantity;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsTerritoryLocationEquipmentTypeRestriction = SuggestTerritoryIgnoreFlags.TerritoryLocationEquipmentTypeRestrictions;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsTerritoryRequiredOrigin = SuggestTerritoryIgnoreFlags.TerritoryRequiredOrigin;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsMaxStops = SuggestTerritoryIgnoreFlags.MaxStops;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsRunningCap = SuggestTerritoryIgnoreFlags.RunningCap;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsMustMakeTimeWindow = SuggestTerritoryIgnoreFlags.MustMakeTimeWindow;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsPriority = SuggestTerritoryIgnoreFlags.Priority;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsAllowedDeliveryDays = SuggestTerritoryIgnoreFlags.AllowedDeliveryDays;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsTimeOfDay = SuggestTerritoryIgnoreFlags.TimeOfDay;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsVehicleRestriction = SuggestTerritoryIgnoreFlags.VehicleRestriction;

        public static readonly SuggestTerritoryIgnoreFlags SuggestTerritoryIgnoreFlagsAll = SuggestTerritoryIgnoreFlags.All;
    }
}
