using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = "PassAttributes", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public partial class PassAttributes : DataTransferObject
    {

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "PassAttributes.ResourceAvailabilityMode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ResourceAvailabilityMode
        {
            [EnumMember]
            Simple,
            [EnumMember]
            Advanced
        }

        #region fields

        private DateTime? _start;

        private bool _updateActivePasses;


        #endregion

        #region Wrapping Functions

        [OptionalField]
        private TimeSpan AdjustStartEarlyField;
        [DataMember]
        public TimeSpan AdjustStartEarly
        {
            get
            {
                return AdjustStartEarlyField;
            }
            set
            {
                AdjustStartEarlyField = value;
            }
        }

        [OptionalField]
        private TimeSpan AdjustStartLateField;
        [DataMember]
        public TimeSpan AdjustStartLate
        {
            get
            {
                return AdjustStartLateField;
            }
            set
            {
                AdjustStartLateField = value;
            }
        }

        [OptionalField]
        private bool AdjustStartTimeField;
        [DataMember]
        public bool AdjustStartTime
        {
            get
            {
                return AdjustStartTimeField;
            }
            set
            {
                AdjustStartTimeField = value;
            }
        }

        [OptionalField]
        private bool AllConsideredSizesMustMeetMinRouteCapacityField;
        [DataMember]
        public bool AllConsideredSizesMustMeetMinRouteCapacity
        {
            get
            {
                return AllConsideredSizesMustMeetMinRouteCapacityField;
            }
            set
            {
                AllConsideredSizesMustMeetMinRouteCapacityField = value;
            }
        }

        [OptionalField]
        private bool AssignHelperField;
        [DataMember]
        public bool AssignHelper
        {
            get
            {
                return AssignHelperField;
            }
            set
            {
                AssignHelperField = value;
            }
        }

        [OptionalField]
        private BreakTemplate[] BreakTemplatesField;
        [DataMember]
        public BreakTemplate[] BreakTemplates
        {
            get
            {
                return BreakTemplatesField;
            }
            set
            {
                BreakTemplatesField = value;
            }
        }

        [OptionalField]
        private long? CellSetEntityKeyField;
        [DataMember]
        public long? CellSetEntityKey
        {
            get
            {
                return CellSetEntityKeyField;
            }
            set
            {
                CellSetEntityKeyField = value;
            }
        }

        [OptionalField]
        private bool ConsiderSize1Field;
        [DataMember]
        public bool ConsiderSize1
        {
            get
            {
                return ConsiderSize1Field;
            }
            set
            {
                ConsiderSize1Field = value;
            }
        }

        [OptionalField]
        private bool ConsiderSize2Field;
        [DataMember]
        public bool ConsiderSize2
        {
            get
            {
                return ConsiderSize2Field;
            }
            set
            {
                ConsiderSize2Field = value;
            }
        }

        [OptionalField]
        private bool ConsiderSize3Field;
        [DataMember]
        public bool ConsiderSize3
        {
            get
            {
                return ConsiderSize3Field;
            }
            set
            {
                ConsiderSize3Field = value;
            }
        }

        [OptionalField]
        private DepotEquipmentTypeQuantity[] DepotEquipmentTypeQuantitiesField;
        [DataMember]
        public DepotEquipmentTypeQuantity[] DepotEquipmentTypeQuantities
        {
            get
            {
                return DepotEquipmentTypeQuantitiesField;
            }
            set
            {
                DepotEquipmentTypeQuantitiesField = value;
            }
        }

        [OptionalField]
        private bool EnableCompartmentRoutingField;
        [DataMember]
        public bool EnableCompartmentRouting
        {
            get
            {
                return EnableCompartmentRoutingField;
            }
            set
            {
                EnableCompartmentRoutingField = value;
            }
        }

        [OptionalField]
        private bool EnforceRigidCellBoundariesField;
        [DataMember]
        public bool EnforceRigidCellBoundaries
        {
            get
            {
                return EnforceRigidCellBoundariesField;
            }
            set
            {
                EnforceRigidCellBoundariesField = value;
            }
        }

        [OptionalField]
        private SimpleExpressionBase FilterField;
        [DataMember]
        public SimpleExpressionBase Filter
        {
            get
            {
                return FilterField;
            }
            set
            {
                FilterField = value;
            }
        }

        [OptionalField]
        private bool IncludeServiceTimeInTimeWindowCalculationsField;
        [DataMember]
        public bool IncludeServiceTimeInTimeWindowCalculations
        {
            get
            {
                return IncludeServiceTimeInTimeWindowCalculationsField;
            }
            set
            {
                IncludeServiceTimeInTimeWindowCalculationsField = value;
            }
        }

        [OptionalField]
        private bool LastStopIsDestinationField;
        [DataMember]
        public bool LastStopIsDestination
        {
            get
            {
                return LastStopIsDestinationField;
            }
            set
            {
                LastStopIsDestinationField = value;
            }
        }

        [OptionalField]
        private string LoadAction_StartingLoadActionField;
        [DataMember]
        public string LoadAction_StartingLoadAction
        {
            get
            {
                return LoadAction_StartingLoadActionField;
            }
            set
            {
                LoadAction_StartingLoadActionField = value;
            }
        }

        [OptionalField]
        private int? MaxServiceStopsField;
        [DataMember]
        public int? MaxServiceStops
        {
            get
            {
                return MaxServiceStopsField;
            }
            set
            {
                MaxServiceStopsField = value;
            }
        }

        [OptionalField]
        private TimeSpan? MaxWaitTimeForTimeOfDayRestrictionField;
        [DataMember]
        public TimeSpan? MaxWaitTimeForTimeOfDayRestriction
        {
            get
            {
                return MaxWaitTimeForTimeOfDayRestrictionField;
            }
            set
            {
                MaxWaitTimeForTimeOfDayRestrictionField = value;
            }
        }

        [OptionalField]
        private TimeSpan? MaxWaitTimePerStopField;
        [DataMember]
        public TimeSpan? MaxWaitTimePerStop
        {
            get
            {
                return MaxWaitTimePerStopField;
            }
            set
            {
                MaxWaitTimePerStopField = value;
            }
        }

        [OptionalField]
        private TimeSpan MaximumRunTimeField;
        [DataMember]
        public TimeSpan MaximumRunTime
        {
            get
            {
                return MaximumRunTimeField;
            }
            set
            {
                MaximumRunTimeField = value;
            }
        }

        [OptionalField]
        private TimeSpan? MaximumTravelTimeField;
        [DataMember]
        public TimeSpan? MaximumTravelTime
        {
            get
            {
                return MaximumTravelTimeField;
            }
            set
            {
                MaximumTravelTimeField = value;
            }
        }

        [OptionalField]
        private double? MinimumPercentOfPreferredTimeField;
        [DataMember]
        public double? MinimumPercentOfPreferredTime
        {
            get
            {
                return MinimumPercentOfPreferredTimeField;
            }
            set
            {
                MinimumPercentOfPreferredTimeField = value;
            }
        }

        [OptionalField]
        private MultiDayRoutingOptions MultiDayRoutingOptionsField;
        [DataMember]
        public MultiDayRoutingOptions MultiDayRoutingOptions
        {
            get
            {
                return MultiDayRoutingOptionsField;
            }
            set
            {
                MultiDayRoutingOptionsField = value;
            }
        }

        [OptionalField]
        private bool MustMakeAllTimeWindowsField;
        [DataMember]
        public bool MustMakeAllTimeWindows
        {
            get
            {
                return MustMakeAllTimeWindowsField;
            }
            set
            {
                MustMakeAllTimeWindowsField = value;
            }
        }

        [OptionalField]
        private bool MustMeetAllRouteMinimumsField;
        [DataMember]
        public bool MustMeetAllRouteMinimums
        {
            get
            {
                return MustMeetAllRouteMinimumsField;
            }
            set
            {
                MustMeetAllRouteMinimumsField = value;
            }
        }

        [OptionalField]
        private bool OmitStemField;
        [DataMember]
        public bool OmitStem
        {
            get
            {
                return OmitStemField;
            }
            set
            {
                OmitStemField = value;
            }
        }

        [OptionalField]
        private bool OnlyRouteOrdersInCellsField;
        [DataMember]
        public bool OnlyRouteOrdersInCells
        {
            get
            {
                return OnlyRouteOrdersInCellsField;
            }
            set
            {
                OnlyRouteOrdersInCellsField = value;
            }
        }

        [OptionalField]
        private bool PickupsAtEndField;
        [DataMember]
        public bool PickupsAtEnd
        {
            get
            {
                return PickupsAtEndField;
            }
            set
            {
                PickupsAtEndField = value;
            }
        }

        [OptionalField]
        private TimeSpan PostRouteTimeField;
        [DataMember]
        public TimeSpan PostRouteTime
        {
            get
            {
                return PostRouteTimeField;
            }
            set
            {
                PostRouteTimeField = value;
            }
        }

        [OptionalField]
        private TimeSpan PreRouteTimeField;
        [DataMember]
        public TimeSpan PreRouteTime
        {
            get
            {
                return PreRouteTimeField;
            }
            set
            {
                PreRouteTimeField = value;
            }
        }

        [OptionalField]
        private TimeSpan PreferredRunTimeField;
        [DataMember]
        public TimeSpan PreferredRunTime
        {
            get
            {
                return PreferredRunTimeField;
            }
            set
            {
                PreferredRunTimeField = value;
            }
        }

        [OptionalField]
        private bool RecalculateBreaksAfterRouteCreationField;
        [DataMember]
        public bool RecalculateBreaksAfterRouteCreation
        {
            get
            {
                return RecalculateBreaksAfterRouteCreationField;
            }
            set
            {
                RecalculateBreaksAfterRouteCreationField = value;
            }
        }

        [OptionalField]
        private ReloadOptions ReloadOptionsField;
        [DataMember]
        public ReloadOptions ReloadOptions
        {
            get
            {
                return ReloadOptionsField;
            }
            set
            {
                ReloadOptionsField = value;
            }
        }

        [OptionalField]
        private string ResourceAvailabilityMode_ResourceModeField;
        [DataMember]
        public string ResourceAvailabilityMode_ResourceMode
        {
            get
            {
                return ResourceAvailabilityMode_ResourceModeField;
            }
            set
            {
                ResourceAvailabilityMode_ResourceModeField = value;
            }
        }

        [OptionalField]
        private string RouteIdentifierSeedField;
        [DataMember]
        public string RouteIdentifierSeed
        {
            get
            {
                return RouteIdentifierSeedField;
            }
            set
            {
                RouteIdentifierSeedField = value;
            }
        }

        [OptionalField]
        private double? RouteMinimumPercentOfCapacityField;
        [DataMember]
        public double? RouteMinimumPercentOfCapacity
        {
            get
            {
                return RouteMinimumPercentOfCapacityField;
            }
            set
            {
                RouteMinimumPercentOfCapacityField = value;
            }
        }

        [OptionalField]
        private bool ShouldUseAllResourcesField;
        [DataMember]
        public bool ShouldUseAllResources
        {
            get
            {
                return ShouldUseAllResourcesField;
            }
            set
            {
                ShouldUseAllResourcesField = value;
            }
        }

        [OptionalField]
        private string StartTimeField;
        [DataMember]
        public string StartTime
        {
            get
            {
                return StartTimeField;
            }
            set
            {
                StartTimeField = value;
            }
        }

        [OptionalField]
        private bool UseEquipmentTypeUsageOrderingField;
        [DataMember]
        public bool UseEquipmentTypeUsageOrdering
        {
            get
            {
                return UseEquipmentTypeUsageOrderingField;
            }
            set
            {
                UseEquipmentTypeUsageOrderingField = value;
            }
        }

        [OptionalField]
        private bool WaitToMakeTimeWindowsField;
        [DataMember]
        public bool WaitToMakeTimeWindows
        {
            get
            {
                return WaitToMakeTimeWindowsField;
            }
            set
            {
                WaitToMakeTimeWindowsField = value;
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Parses the StartTime string into a DateTime
        /// </summary>
        public DateTime? Start
        {
            get
            {
                _start = DateTimeTool.XsdTimeToDateTime(StartTime);
                return _start;
            }
            set
            {
                if (Start != value)
                {
                    _start = value;
                    StartTime = DateTimeTool.DateTimeToXsdTime(value);
                }
            }
        }

        public string StartTimeString
        {
            get { return Start == null ? null : DateTimeTool.DateTimeToHour(Start); }
        }

        public CellSet CellSet
        {
            get { return EntityLookupTool.LookupEntityByKey<CellSet>(CellSetEntityKey, false, false); }
            set { CellSetEntityKey = value == null ? (long?)null : value.EntityKey; }
        }

        public bool UpdateActivePasses
        {
            get { return _updateActivePasses; }
            set { _updateActivePasses = value; }
        }
        #endregion

        #region Wrapped DataMembers

        [DataMember]
        public LoadAction StartingLoadAction
        {
            get
            {
                LoadAction result;
                Enum.TryParse(LoadAction_StartingLoadAction, out result);
                return result;
            }
            set
            {
                LoadAction_StartingLoadAction = value.ToString();
            }
        }

        [DataMember]
        public ResourceAvailabilityMode ResourceMode
        {
            get
            {
                ResourceAvailabilityMode result;
                Enum.TryParse(ResourceAvailabilityMode_ResourceMode, out result);
                return result;
            }
            set
            {
                ResourceAvailabilityMode_ResourceMode = value.ToString();
            }
        }
        #endregion
    }
}
