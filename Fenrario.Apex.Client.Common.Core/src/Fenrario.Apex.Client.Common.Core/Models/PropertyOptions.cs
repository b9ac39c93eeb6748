namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Foundation;

    /// <summary>
    /// PassAttributesPropertyOptions
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "PassAttributesPropertyOptions")]
    public class PassAttributesPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool AdjustStartEarlyField;

        [OptionalField]
        private bool AdjustStartLateField;

        [OptionalField]
        private bool AdjustStartTimeField;

        [OptionalField]
        private bool AllConsideredSizesMustMeetMinRouteCapacityField;

        [OptionalField]
        private bool AssignHelperField;

        [OptionalField]
        private bool BreakTemplatesField;

        [OptionalField]
        private BreakTemplatePropertyOptions BreakTemplatesOptionsField;

        [OptionalField]
        private bool CellSetEntityKeyField;

        [OptionalField]
        private bool ConsiderSize1Field;

        [OptionalField]
        private bool ConsiderSize2Field;

        [OptionalField]
        private bool ConsiderSize3Field;

        [OptionalField]
        private bool DepotEquipmentTypeQuantitiesField;

        [OptionalField]
        private bool EnableCompartmentRoutingField;

        [OptionalField]
        private bool EnforceRigidCellBoundariesField;

        [OptionalField]
        private bool FiltersField;

        [OptionalField]
        private bool IncludeServiceTimeInTimeWindowCalculationsField;

        [OptionalField]
        private bool LastStopIsDestinationField;

        [OptionalField]
        private bool LoadAction_StartingLoadActionField;

        [OptionalField]
        private bool MaxServiceStopsField;

        [OptionalField]
        private bool MaxWaitTimeForTimeOfDayRestrictionField;

        [OptionalField]
        private bool MaxWaitTimePerStopField;

        [OptionalField]
        private bool MaximumRunTimeField;

        [OptionalField]
        private bool MaximumTravelTimeField;

        [OptionalField]
        private bool MinimumPercentOfPreferredTimeField;

        [OptionalField]
        private bool MultiDayRoutingOptionsField;

        [OptionalField]
        private MultiDayRoutingOptionsPropertyOptions MultiDayRoutingOptionsOptionsField;

        [OptionalField]
        private bool MustMakeAllTimeWindowsField;

        [OptionalField]
        private bool MustMeetAllRouteMinimumsField;

        [OptionalField]
        private bool OmitStemField;

        [OptionalField]
        private bool OnlyRouteOrdersInCellsField;

        [OptionalField]
        private bool PickupsAtEndField;

        [OptionalField]
        private bool PostRouteTimeField;

        [OptionalField]
        private bool PreRouteTimeField;

        [OptionalField]
        private bool PreferredRunTimeField;

        [OptionalField]
        private bool RecalculateBreaksAfterRouteCreationField;

        [OptionalField]
        private bool ReloadOptionsField;

        [OptionalField]
        private ReloadOptionsPropertyOptions ReloadOptionsOptionsField;

        [OptionalField]
        private bool ResourceAvailabilityMode_ResourceModeField;

        [OptionalField]
        private bool RouteIdentifierSeedField;

        [OptionalField]
        private bool RouteMinimumPercentOfCapacityField;

        [OptionalField]
        private bool ShouldUseAllResourcesField;

        [OptionalField]
        private bool StartTimeField;

        [OptionalField]
        private bool UseEquipmentTypeUsageOrderingField;

        [OptionalField]
        private bool WaitToMakeTimeWindowsField;

        /// <summary>
        /// Gets or sets AdjustStartEarly
        /// </summary>
        [DataMember]
        public bool AdjustStartEarly
        {
            get { return AdjustStartEarlyField; }
            set { this.AdjustStartEarlyField = value; }
        }

        /// <summary>
        /// Gets or sets AdjustStartLate
        /// </summary>
        [DataMember]
        public bool AdjustStartLate
        {
            get { return AdjustStartLateField; }
            set { this.AdjustStartLateField = value; }
        }

        /// <summary>
        /// Gets or sets AdjustStartTime
        /// </summary>
        [DataMember]
        public bool AdjustStartTime
        {
            get { return AdjustStartTimeField; }
            set { this.AdjustStartTimeField = value; }
        }

        /// <summary>
        /// Gets or sets AllConsideredSizesMustMeetMinRouteCapacity
        /// </summary>
        [DataMember]
        public bool AllConsideredSizesMustMeetMinRouteCapacity
        {
            get { return AllConsideredSizesMustMeetMinRouteCapacityField; }
            set { this.AllConsideredSizesMustMeetMinRouteCapacityField = value; }
        }

        /// <summary>
        /// Gets or sets AssignHelper
        /// </summary>
        [DataMember]
        public bool AssignHelper
        {
            get { return AssignHelperField; }
            set { this.AssignHelperField = value; }
        }

        /// <summary>
        /// Gets or sets BreakTemplates
        /// </summary>
        [DataMember]
        public bool BreakTemplates
        {
            get { return BreakTemplatesField; }
            set { this.BreakTemplatesField = value; }
        }

        /// <summary>
        /// Gets or sets BreakTemplatesOptions
        /// </summary>
        [DataMember]
        public BreakTemplatePropertyOptions BreakTemplatesOptions
        {
            get { return BreakTemplatesOptionsField; }
            set { this.BreakTemplatesOptionsField = value; }
        }

        /// <summary>
        /// Gets or sets CellSetEntityKey
        /// </summary>
        [DataMember]
        public bool CellSetEntityKey
        {
            get { return CellSetEntityKeyField; }
            set { this.CellSetEntityKeyField = value; }
        }

        /// <summary>
        /// Gets or sets ConsiderSize1
        /// </summary>
        [DataMember]
        public bool ConsiderSize1
        {
            get { return ConsiderSize1Field; }
            set { this.ConsiderSize1Field = value; }
        }

        /// <summary>
        /// Gets or sets ConsiderSize2
        /// </summary>
        [DataMember]
        public bool ConsiderSize2
        {
            get { return ConsiderSize2Field; }
            set { this.ConsiderSize2Field = value; }
        }

        /// <summary>
        /// Gets or sets ConsiderSize3
        /// </summary>
        [DataMember]
        public bool ConsiderSize3
        {
            get { return ConsiderSize3Field; }
            set { this.ConsiderSize3Field = value; }
        }

        /// <summary>
        /// Gets or sets DepotEquipmentTypeQuantities
        /// </summary>
        [DataMember]
        public bool DepotEquipmentTypeQuantities
        {
            get { return DepotEquipmentTypeQuantitiesField; }
            set { this.DepotEquipmentTypeQuantitiesField = value; }
        }

        /// <summary>
        /// Gets or sets EnableCompartmentRouting
        /// </summary>
        [DataMember]
        public bool EnableCompartmentRouting
        {
            get { return EnableCompartmentRoutingField; }
            set { this.EnableCompartmentRoutingField = value; }
        }

        /// <summary>
        /// Gets or sets EnforceRigidCellBoundaries
        /// </summary>
        [DataMember]
        public bool EnforceRigidCellBoundaries
        {
            get { return EnforceRigidCellBoundariesField; }
            set { this.EnforceRigidCellBoundariesField = value; }
        }

        /// <summary>
        /// Gets or sets Filters
        /// </summary>
        [DataMember]
        public bool Filters
        {
            get { return FiltersField; }
            set { this.FiltersField = value; }
        }

        /// <summary>
        /// Gets or sets IncludeServiceTimeInTimeWindowCalculations
        /// </summary>
        [DataMember]
        public bool IncludeServiceTimeInTimeWindowCalculations
        {
            get { return IncludeServiceTimeInTimeWindowCalculationsField; }
            set { this.IncludeServiceTimeInTimeWindowCalculationsField = value; }
        }

        /// <summary>
        /// Gets or sets LastStopIsDestination
        /// </summary>
        [DataMember]
        public bool LastStopIsDestination
        {
            get { return LastStopIsDestinationField; }
            set { this.LastStopIsDestinationField = value; }
        }

        /// <summary>
        /// Gets or sets LoadAction_StartingLoadAction
        /// </summary>
        [DataMember]
        public bool LoadAction_StartingLoadAction
        {
            get { return LoadAction_StartingLoadActionField; }
            set { this.LoadAction_StartingLoadActionField = value; }
        }

        /// <summary>
        /// Gets or sets MaxServiceStops
        /// </summary>
        [DataMember]
        public bool MaxServiceStops
        {
            get { return MaxServiceStopsField; }
            set { this.MaxServiceStopsField = value; }
        }

        /// <summary>
        /// Gets or sets MaxWaitTimeForTimeOfDayRestriction
        /// </summary>
        [DataMember]
        public bool MaxWaitTimeForTimeOfDayRestriction
        {
            get { return MaxWaitTimeForTimeOfDayRestrictionField; }
            set { this.MaxWaitTimeForTimeOfDayRestrictionField = value; }
        }

        /// <summary>
        /// Gets or sets MaxWaitTimePerStop
        /// </summary>
        [DataMember]
        public bool MaxWaitTimePerStop
        {
            get { return MaxWaitTimePerStopField; }
            set { this.MaxWaitTimePerStopField = value; }
        }

        /// <summary>
        /// Gets or sets MaximumRunTime
        /// </summary>
        [DataMember]
        public bool MaximumRunTime
        {
            get { return MaximumRunTimeField; }
            set { this.MaximumRunTimeField = value; }
        }

        /// <summary>
        /// Gets or sets MaximumTravelTime
        /// </summary>
        [DataMember]
        public bool MaximumTravelTime
        {
            get { return MaximumTravelTimeField; }
            set { this.MaximumTravelTimeField = value; }
        }

        /// <summary>
        /// Gets or sets MinimumPercentOfPreferredTime
        /// </summary>
        [DataMember]
        public bool MinimumPercentOfPreferredTime
        {
            get { return MinimumPercentOfPreferredTimeField; }
            set { this.MinimumPercentOfPreferredTimeField = value; }
        }

        /// <summary>
        /// Gets or sets MultiDayRoutingOptions
        /// </summary>
        [DataMember]
        public bool MultiDayRoutingOptions
        {
            get { return MultiDayRoutingOptionsField; }
            set { this.MultiDayRoutingOptionsField = value; }
        }

        /// <summary>
        /// Gets or sets MultiDayRoutingOptionsOptions
        /// </summary>
        [DataMember]
        public MultiDayRoutingOptionsPropertyOptions MultiDayRoutingOptionsOptions
        {
            get { return MultiDayRoutingOptionsOptionsField; }
            set { this.MultiDayRoutingOptionsOptionsField = value; }
        }

        /// <summary>
        /// Gets or sets MustMakeAllTimeWindows
        /// </summary>
        [DataMember]
        public bool MustMakeAllTimeWindows
        {
            get { return MustMakeAllTimeWindowsField; }
            set { this.MustMakeAllTimeWindowsField = value; }
        }

        /// <summary>
        /// Gets or sets MustMeetAllRouteMinimums
        /// </summary>
        [DataMember]
        public bool MustMeetAllRouteMinimums
        {
            get { return MustMeetAllRouteMinimumsField; }
            set { this.MustMeetAllRouteMinimumsField = value; }
        }

        /// <summary>
        /// Gets or sets OmitStem
        /// </summary>
        [DataMember]
        public bool OmitStem
        {
            get { return OmitStemField; }
            set { this.OmitStemField = value; }
        }

        /// <summary>
        /// Gets or sets OnlyRouteOrdersInCells
        /// </summary>
        [DataMember]
        public bool OnlyRouteOrdersInCells
        {
            get { return OnlyRouteOrdersInCellsField; }
            set { this.OnlyRouteOrdersInCellsField = value; }
        }

        /// <summary>
        /// Gets or sets PickupsAtEnd
        /// </summary>
        [DataMember]
        public bool PickupsAtEnd
        {
            get { return PickupsAtEndField; }
            set { this.PickupsAtEndField = value; }
        }

        /// <summary>
        /// Gets or sets PostRouteTime
        /// </summary>
        [DataMember]
        public bool PostRouteTime
        {
            get { return PostRouteTimeField; }
            set { this.PostRouteTimeField = value; }
        }

        /// <summary>
        /// Gets or sets PreRouteTime
        /// </summary>
        [DataMember]
        public bool PreRouteTime
        {
            get { return PreRouteTimeField; }
            set { this.PreRouteTimeField = value; }
        }

        /// <summary>
        /// Gets or sets PreferredRunTime
        /// </summary>
        [DataMember]
        public bool PreferredRunTime
        {
            get { return PreferredRunTimeField; }
            set { this.PreferredRunTimeField = value; }
        }

        /// <summary>
        /// Gets or sets RecalculateBreaksAfterRouteCreation
        /// </summary>
        [DataMember]
        public bool RecalculateBreaksAfterRouteCreation
        {
            get { return RecalculateBreaksAfterRouteCreationField; }
            set { this.RecalculateBreaksAfterRouteCreationField = value; }
        }

        /// <summary>
        /// Gets or sets ReloadOptions
        /// </summary>
        [DataMember]
        public bool ReloadOptions
        {
            get { return ReloadOptionsField; }
            set { this.ReloadOptionsField = value; }
        }

        /// <summary>
        /// Gets or sets ReloadOptionsOptions
        /// </summary>
        [DataMember]
        public ReloadOptionsPropertyOptions ReloadOptionsOptions
        {
            get { return ReloadOptionsOptionsField; }
            set { this.ReloadOptionsOptionsField = value; }
        }

        /// <summary>
        /// Gets or sets ResourceAvailabilityMode_ResourceMode
        /// </summary>
        [DataMember]
        public bool ResourceAvailabilityMode_ResourceMode
        {
            get { return ResourceAvailabilityMode_ResourceModeField; }
            set { this.ResourceAvailabilityMode_ResourceModeField = value; }
        }

        /// <summary>
        /// Gets or sets RouteIdentifierSeed
        /// </summary>
        [DataMember]
        public bool RouteIdentifierSeed
        {
            get { return RouteIdentifierSeedField; }
            set { this.RouteIdentifierSeedField = value; }
        }

        /// <summary>
        /// Gets or sets RouteMinimumPercentOfCapacity
        /// </summary>
        [DataMember]
        public bool RouteMinimumPercentOfCapacity
        {
            get { return RouteMinimumPercentOfCapacityField; }
            set { this.RouteMinimumPercentOfCapacityField = value; }
        }

        /// <summary>
        /// Gets or sets ShouldUseAllResources
        /// </summary>
        [DataMember]
        public bool ShouldUseAllResources
        {
            get { return ShouldUseAllResourcesField; }
            set { this.ShouldUseAllResourcesField = value; }
        }

        /// <summary>
        /// Gets or sets StartTime
        /// </summary>
        [DataMember]
        public bool StartTime
        {
            get { return StartTimeField; }
            set { this.StartTimeField = value; }
        }

        /// <summary>
        /// Gets or sets UseEquipmentTypeUsageOrdering
        /// </summary>
        [DataMember]
        public bool UseEquipmentTypeUsageOrdering
        {
            get { return UseEquipmentTypeUsageOrderingField; }
            set { this.UseEquipmentTypeUsageOrderingField = value; }
        }

        /// <summary>
        /// Gets or sets WaitToMakeTimeWindows
        /// </summary>
        [DataMember]
        public bool WaitToMakeTimeWindows
        {
            get { return WaitToMakeTimeWindowsField; }
            set { this.WaitToMakeTimeWindowsField = value; }
        }

        /// <summary>
        /// Gets or sets StartingLoadAction
        /// </summary>
        [DataMember]
        public bool StartingLoadAction
        {
            get { return LoadAction_StartingLoadAction; }
            set { this.LoadAction_StartingLoadAction = value; }
        }

        /// <summary>
        /// Gets or sets ResourceMode
        /// </summary>
        [DataMember]
        public bool ResourceMode
        {
            get { return ResourceAvailabilityMode_ResourceMode; }
            set { this.ResourceAvailabilityMode_ResourceMode = value; }
        }
    }

    /// <summary>
    /// MultiDayRoutingOptionsPropertyOptions
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "MultiDayRoutingOptionsPropertyOptions")]
    public class MultiDayRoutingOptionsPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool DepartureField;

        [OptionalField]
        private bool MaximumLayoverDurationField;

        [OptionalField]
        private bool MinimumLayoverDurationField;

        [OptionalField]
        private bool MultiDayIsPaidField;

        [OptionalField]
        private bool MultiDayMaxLayoversField;

        [OptionalField]
        private bool MultiDayRoutingIsEnabledField;

        [OptionalField]
        private bool RecalculateLayoversAfterRouteCreationField;

        [OptionalField]
        private bool UseIndeterminateLocationField;

        [OptionalField]
        private bool UseLayoverLocationsField;

        /// <summary>
        /// Gets or sets Departure
        /// </summary>
        [DataMember]
        public bool Departure
        {
            get { return DepartureField; }
            set { this.DepartureField = value; }
        }

        /// <summary>
        /// Gets or sets MaximumLayoverDuration
        /// </summary>
        [DataMember]
        public bool MaximumLayoverDuration
        {
            get { return MaximumLayoverDurationField; }
            set { this.MaximumLayoverDurationField = value; }
        }

        /// <summary>
        /// Gets or sets MinimumLayoverDuration
        /// </summary>
        [DataMember]
        public bool MinimumLayoverDuration
        {
            get { return MinimumLayoverDurationField; }
            set { this.MinimumLayoverDurationField = value; }
        }

        /// <summary>
        /// Gets or sets MultiDayIsPaid
        /// </summary>
        [DataMember]
        public bool MultiDayIsPaid
        {
            get { return MultiDayIsPaidField; }
            set { this.MultiDayIsPaidField = value; }
        }

        /// <summary>
        /// Gets or sets MultiDayMaxLayovers
        /// </summary>
        [DataMember]
        public bool MultiDayMaxLayovers
        {
            get { return MultiDayMaxLayoversField; }
            set { this.MultiDayMaxLayoversField = value; }
        }

        /// <summary>
        /// Gets or sets MultiDayRoutingIsEnabled
        /// </summary>
        [DataMember]
        public bool MultiDayRoutingIsEnabled
        {
            get { return MultiDayRoutingIsEnabledField; }
            set { this.MultiDayRoutingIsEnabledField = value; }
        }

        /// <summary>
        /// Gets or sets RecalculateLayoversAfterRouteCreation
        /// </summary>
        [DataMember]
        public bool RecalculateLayoversAfterRouteCreation
        {
            get { return RecalculateLayoversAfterRouteCreationField; }
            set { this.RecalculateLayoversAfterRouteCreationField = value; }
        }

        /// <summary>
        /// Gets or sets UseIndeterminateLocation
        /// </summary>
        [DataMember]
        public bool UseIndeterminateLocation
        {
            get { return UseIndeterminateLocationField; }
            set { this.UseIndeterminateLocationField = value; }
        }

        /// <summary>
        /// Gets or sets UseLayoverLocations
        /// </summary>
        [DataMember]
        public bool UseLayoverLocations
        {
            get { return UseLayoverLocationsField; }
            set { this.UseLayoverLocationsField = value; }
        }
    }

    /// <summary>
    /// DailyPassPropertyOptions
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "DailyPassPropertyOptions")]
    public class DailyPassPropertyOptions : PassPropertyOptions
    {
        [OptionalField]
        private bool DailyAttributesField;

        [OptionalField]
        private DailyPassAttributesPropertyOptions DailyAttributesOptionsField;

        /// <summary>
        /// Gets or sets DailyAttributes
        /// </summary>
        [DataMember]
        public bool DailyAttributes
        {
            get { return DailyAttributesField; }
            set { this.DailyAttributesField = value; }
        }

        /// <summary>
        /// Gets or sets DailyAttributesOptions
        /// </summary>
        [DataMember]
        public DailyPassAttributesPropertyOptions DailyAttributesOptions
        {
            get { return DailyAttributesOptionsField; }
            set { this.DailyAttributesOptionsField = value; }
        }
    }

    /// <summary>
    /// DailyPassAttributesPropertyOptions
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "DailyPassAttributesPropertyOptions")]
    public class DailyPassAttributesPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool AutoGenerateOrdersField;

        [OptionalField]
        private bool EnforceRouteTemplatesField;

        [OptionalField]
        private bool GoalsField;

        [OptionalField]
        private DailyRoutingGoalsPropertyOptions GoalsOptionsField;

        [OptionalField]
        private bool OnlyCreateRoutesFromTemplatesField;

        [OptionalField]
        private bool RouteTemplateSetEntityKeysField;

        [OptionalField]
        private bool UpdateActivePassesField;

        [OptionalField]
        private bool VisualRouteClusteringField;

        [OptionalField]
        private bool WeeklyRoutingBalanceDaysField;

        /// <summary>
        /// Gets or sets AutoGenerateOrders
        /// </summary>
        [DataMember]
        public bool AutoGenerateOrders
        {
            get { return AutoGenerateOrdersField; }
            set { this.AutoGenerateOrdersField = value; }
        }

        /// <summary>
        /// Gets or sets EnforceRouteTemplates
        /// </summary>
        [DataMember]
        public bool EnforceRouteTemplates
        {
            get { return EnforceRouteTemplatesField; }
            set { this.EnforceRouteTemplatesField = value; }
        }

        /// <summary>
        /// Gets or sets Goals
        /// </summary>
        [DataMember]
        public bool Goals
        {
            get { return GoalsField; }
            set { this.GoalsField = value; }
        }

        /// <summary>
        /// Gets or sets GoalsOptions
        /// </summary>
        [DataMember]
        public DailyRoutingGoalsPropertyOptions GoalsOptions
        {
            get { return GoalsOptionsField; }
            set { this.GoalsOptionsField = value; }
        }

        /// <summary>
        /// Gets or sets OnlyCreateRoutesFromTemplates
        /// </summary>
        [DataMember]
        public bool OnlyCreateRoutesFromTemplates
        {
            get { return OnlyCreateRoutesFromTemplatesField; }
            set { this.OnlyCreateRoutesFromTemplatesField = value; }
        }

        /// <summary>
        /// Gets or sets RouteTemplateSetEntityKeys
        /// </summary>
        [DataMember]
        public bool RouteTemplateSetEntityKeys
        {
            get { return RouteTemplateSetEntityKeysField; }
            set { this.RouteTemplateSetEntityKeysField = value; }
        }

        /// <summary>
        /// Gets or sets UpdateActivePasses
        /// </summary>
        [DataMember]
        public bool UpdateActivePasses
        {
            get { return UpdateActivePassesField; }
            set { this.UpdateActivePassesField = value; }
        }

        /// <summary>
        /// Gets or sets VisualRouteClustering
        /// </summary>
        [DataMember]
        public bool VisualRouteClustering
        {
            get { return VisualRouteClusteringField; }
            set { this.VisualRouteClusteringField = value; }
        }

        /// <summary>
        /// Gets or sets WeeklyRoutingBalanceDays
        /// </summary>
        [DataMember]
        public bool WeeklyRoutingBalanceDays
        {
            get { return WeeklyRoutingBalanceDaysField; }
            set { this.WeeklyRoutingBalanceDaysField = value; }
        }
    }

    /// <summary>
    /// DailyRoutingGoalsPropertyOptions
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "DailyRoutingGoalsPropertyOptions")]
    public class DailyRoutingGoalsPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool BasicGoalsMissedTimeWindowFactorField;

        [OptionalField]
        private bool BasicGoalsRunTimeBalanceFactorField;

        [OptionalField]
        private bool CellBoundariesFactorField;

        [OptionalField]
        private bool MissedTimeWindowEarlyFactorField;

        [OptionalField]
        private bool MissedTimeWindowLateFactorField;

        [OptionalField]
        private bool PreferredRunTimeFactorField;

        [OptionalField]
        private bool QuantityBalanceFactorField;

        [OptionalField]
        private bool RouteClusteringFactorField;

        [OptionalField]
        private bool RouteTemplateFactorField;

        [OptionalField]
        private bool RunTimeBalanceFactorField;

        [OptionalField]
        private bool UseAdvancedGoalsField;

        /// <summary>
        /// Gets or sets BasicGoalsMissedTimeWindowFactor
        /// </summary>
        [DataMember]
        public bool BasicGoalsMissedTimeWindowFactor
        {
            get { return BasicGoalsMissedTimeWindowFactorField; }
            set { this.BasicGoalsMissedTimeWindowFactorField = value; }
        }

        /// <summary>
        /// Gets or sets BasicGoalsRunTimeBalanceFactor
        /// </summary>
        [DataMember]
        public bool BasicGoalsRunTimeBalanceFactor
        {
            get { return BasicGoalsRunTimeBalanceFactorField; }
            set { this.BasicGoalsRunTimeBalanceFactorField = value; }
        }

        /// <summary>
        /// Gets or sets CellBoundariesFactor
        /// </summary>
        [DataMember]
        public bool CellBoundariesFactor
        {
            get { return CellBoundariesFactorField; }
            set { this.CellBoundariesFactorField = value; }
        }

        /// <summary>
        /// Gets or sets MissedTimeWindowEarlyFactor
        /// </summary>
        [DataMember]
        public bool MissedTimeWindowEarlyFactor
        {
            get { return MissedTimeWindowEarlyFactorField; }
            set { this.MissedTimeWindowEarlyFactorField = value; }
        }

        /// <summary>
        /// Gets or sets MissedTimeWindowLateFactor
        /// </summary>
        [DataMember]
        public bool MissedTimeWindowLateFactor
        {
            get { return MissedTimeWindowLateFactorField; }
            set { this.MissedTimeWindowLateFactorField = value; }
        }

        /// <summary>
        /// Gets or sets PreferredRunTimeFactor
        /// </summary>
        [DataMember]
        public bool PreferredRunTimeFactor
        {
            get { return PreferredRunTimeFactorField; }
            set { this.PreferredRunTimeFactorField = value; }
        }

        /// <summary>
        /// Gets or sets QuantityBalanceFactor
        /// </summary>
        [DataMember]
        public bool QuantityBalanceFactor
        {
            get { return QuantityBalanceFactorField; }
            set { this.QuantityBalanceFactorField = value; }
        }

        /// <summary>
        /// Gets or sets RouteClusteringFactor
        /// </summary>
        [DataMember]
        public bool RouteClusteringFactor
        {
            get { return RouteClusteringFactorField; }
            set { this.RouteClusteringFactorField = value; }
        }

        /// <summary>
        /// Gets or sets RouteTemplateFactor
        /// </summary>
        [DataMember]
        public bool RouteTemplateFactor
        {
            get { return RouteTemplateFactorField; }
            set { this.RouteTemplateFactorField = value; }
        }

        /// <summary>
        /// Gets or sets RunTimeBalanceFactor
        /// </summary>
        [DataMember]
        public bool RunTimeBalanceFactor
        {
            get { return RunTimeBalanceFactorField; }
            set { this.RunTimeBalanceFactorField = value; }
        }

        /// <summary>
        /// Gets or sets UseAdvancedGoals
        /// </summary>
        [DataMember]
        public bool UseAdvancedGoals
        {
            get { return UseAdvancedGoalsField; }
            set { this.UseAdvancedGoalsField = value; }
        }
    }

    /// <summary>
    /// StrategicPassPropertyOptions
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.AssignDaysPassPropertyOptions))]
    [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesPassPropertyOptions))]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "StrategicPassPropertyOptions")]
    public class StrategicPassPropertyOptions : PassPropertyOptions
    {
        [OptionalField]
        private bool StrategicAttributesField;

        [OptionalField]
        private StrategicPassAttributesPropertyOptions StrategicAttributesOptionsField;

        /// <summary>
        /// Gets or sets StrategicAttributes
        /// </summary>
        [DataMember]
        public bool StrategicAttributes
        {
            get { return StrategicAttributesField; }
            set { this.StrategicAttributesField = value; }
        }

        /// <summary>
        /// Gets or sets StrategicAttributesOptions
        /// </summary>
        [DataMember]
        public StrategicPassAttributesPropertyOptions StrategicAttributesOptions
        {
            get { return StrategicAttributesOptionsField; }
            set { this.StrategicAttributesOptionsField = value; }
        }
    }
}
