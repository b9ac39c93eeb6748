using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents an <see cref="OrderBase"/> that is recurring on a schedule.
    /// </summary>
    /// <id>442497BE-367D-4501-A3DB-d6cba9e45b7611</id>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://datacontracts.example/apex/DataContracts/", Name = "RecurringOrder")]
    public class RecurringOrder : OrderBase, IEntityTypeAttributesAware, IOrderContainer, IDescribableEntity
    {
        /// <summary>
        /// Returns the attributes for the entity RecurringOrder.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
                                                                          {
                                                                              TitlePlural = ProjectResources.RecurringOrderEntityTitlePlural,
                                                                              TitleSingular = ProjectResources.RecurringOrderEntityTitleSingular,
                                                                              IconImageSmall = ProjectResources.RecurringOrderIconImage,
                                                                              ImportIconImage = ProjectResources.RecurringOrderImportIconImage,
                                                                              FunctionalGroup = EntityFunctionalGroup.Planning,
                                                                              HasPermissions = true,
                                                                              HasImportOptions = true,
                                                                              IsCacheable = false
                                                                          };

        /// <summary>
        /// Supports property validation on Session.
        /// </summary>
        public static RequiredValidationRule SessionValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.StrategicRoutingSessionEntityTitleSingular };

        /// <summary>
        /// Supports property validation on Territory.
        /// </summary>
        public static RequiredValidationRule TerritoryValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.TerritoryTitleSingular };

        /// <summary>
        /// Supports property validation on ServicePatternSet.
        /// </summary>
        public static RequiredValidationRule ServicePatternSetValidator = new RequiredValidationRule { Required = false, ValidatedProperty = ProjectResources.ServicePatternSetEntityTitleSingular };

        /// <summary>
        /// Supports property validation on PreviousDays.
        /// </summary>
        public static RequiredValidationRule PreviousDaysValidator = new RequiredValidationRule { Required = false, ValidatedProperty = ProjectResources.PreviousDaysTitle };

        /// <summary>
        /// Supports property validation on PreviousWeek.
        /// </summary>
        public static IntegerValidationRule PreviousWeekValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.PreviousWeekTitle, MinValue = 0, MaxValue = StrategicRoutingSession.CycleWeeksMaximum };

        /// <summary>
        /// Supports property validation on PreviousTerritoryId.
        /// </summary>
        public static IdentifierValidationRule PreviousTerritoryIdValidator = new IdentifierValidationRule { Required = false };

        /// <summary>
        /// Supports property validation on PreviousOriginId.
        /// </summary>
        public static IdentifierValidationRule PreviousOriginIdValidator = new IdentifierValidationRule { Required = false };

        /// <summary>
        /// Supports property validation on NumberOfDaysToShift.
        /// </summary>
        public static IntegerValidationRule NumberOfDaysToShiftValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.NumberOfDaysToShiftTitle, MinValue = 0, MaxValue = 7 };

        /// <summary>
        /// Supports property validation on AnchorDaysRange.
        /// </summary>
        public static IntegerValidationRule AnchorDaysRangeValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.AnchorDaysRangeTitle, MinValue = 0, MaxValue = 6 };

        /// <summary>
        /// Supports property validation on AnchorWeeksRange.
        /// </summary>
        public static IntegerValidationRule AnchorWeeksRangeValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.AnchorWeeksRangeTitle, MinValue = 0, MaxValue = StrategicRoutingSession.CycleWeeksMaximum - 1 };

        /// <summary>
        /// Supports property validation on EstimatedNumberOfStops.
        /// </summary>
        public static IntegerValidationRule EstimatedNumberOfStopsValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.EstimatedNumberOfStopsTitle, MinValue = 0, MaxValue = Int32.MaxValue };

        /// <summary>
        /// Supports property validation on EstimatedServiceTime.
        /// </summary>
        public static FixedServiceTimeValidationRule EstimatedServiceTimeValidator = new FixedServiceTimeValidationRule { ValidatedProperty = ProjectResources.FixedServiceTimeTitle };

        /// <summary>
        /// Supports property validation on TerritoryIdentifiers.
        /// </summary>
        public static IdentifierValidationRule TerritoryIdentifiersValidator = new IdentifierValidationRule { MaxLength = 32 };

        /// <summary>
        /// Supports property validation on TerritoryDescriptions.
        /// </summary>
        public static IdentifierValidationRule TerritoryDescriptionsValidator = new IdentifierValidationRule { MaxLength = 128 };

        /// <summary>
        /// Supports property validation on Distance.
        /// </summary>
        public static DistanceValidationRule DistanceValidator = new DistanceValidationRule();

        [OptionalField]
        private int AnchorDaysRangeField;

        [OptionalField]
        private bool AnchorDaysWrapField;

        [OptionalField]
        private int AnchorWeeksRangeField;

        [OptionalField]
        private bool AnchorWeeksWrapField;

        [OptionalField]
        private long? CurrentServicePatternEntityKeyField;

        [OptionalField]
        private int CycleNumberOfTimeUnitsField;

        [OptionalField]
        private string DayOfWeekFlags_PreviousDaysField;

        [OptionalField]
        private int EstimatedNumberOfStopsField;

        [OptionalField]
        private TimeSpan EstimatedServiceTimeField;

        [OptionalField]
        private bool IsConsideredForAssignDaysField;

        [OptionalField]
        private int MaxDaysServiceGapField;

        [OptionalField]
        private int MinDaysServiceGapField;

        [OptionalField]
        private int NumberOfDaysToShiftField;

        [OptionalField]
        private OrderOpenCloseDetail[] OpenCloseDetailsField;

        [OptionalField]
        private string PreviousDeliveryWeeksField;

        [OptionalField]
        private string PreviousOriginIdField;

        [OptionalField]
        private string PreviousTerritoryIdsField;

        [OptionalField]
        private string PreviousVisitDateField;

        [OptionalField]
        private int PreviousWeekField;

        [OptionalField]
        private long? ServicePatternSetEntityKeyField;

        [OptionalField]
        private OrderServiceWindowDetail[] ServiceWindowDetailsField;

        [OptionalField]
        private string SessionDateField;

        [OptionalField]
        private long SessionEntityKeyField;

        [OptionalField]
        private bool ShouldConsiderPreviousVisitField;

        [OptionalField]
        private bool ShouldUseAnchorDaysField;

        [OptionalField]
        private bool ShouldUseAnchorWeeksField;

        [OptionalField]
        private long[] TerritoryEntityKeysField;

        [OptionalField]
        private string TimeUnit_CycleTimeUnitTypeField;

        private int _startDayIndex;
        private int _calculatedNumberOfStops;
        private StrategicRoutingSession _routingSession;
        private ServiceLocation _serviceLocation;
        private List<int> _deliveryWeeks;
        private DayOfWeekFlags _deliveryDays;
        private string _preferredRouteId;
        private Distance _distanceFromOrigin;
        private Distance _previousDistanceFromOrigin;
        private TimeSpan? _previousTravelTimeFromOrigin;
        private TimeSpan? _travelTimeFromOrigin;

        /// <summary>
        /// Creates a new empty instance of the RecurringOrder.
        /// </summary>
        public RecurringOrder()
        {
            DeliveryWeeks = new List<int>();
            IsConsideredForAssignDays = true;
        }

        /// <summary>
        /// Creates a new instance of the RecurringOrder with the specified RecurringOrder template.
        /// </summary>
        /// <param name="order">The RecurringOrder to copy.</param>
        public RecurringOrder(RecurringOrder order) : base(order)
        {
            AnchorDaysRange = order.AnchorDaysRange;
            AnchorDaysWrap = order.AnchorDaysWrap;
            AnchorWeeksRange = order.AnchorWeeksRange;
            AnchorWeeksWrap = order.AnchorWeeksWrap;
            CurrentServicePatternEntityKey = order.CurrentServicePatternEntityKey;
            CycleNumberOfTimeUnits = order.CycleNumberOfTimeUnits;
            PreviousDays = order.PreviousDays;
            IsConsideredForAssignDays = order.IsConsideredForAssignDays;
            MaxDaysServiceGap = order.MaxDaysServiceGap;
            MinDaysServiceGap = order.MinDaysServiceGap;
            NumberOfDaysToShift = order.NumberOfDaysToShift;
            PreviousVisitDate = order.PreviousVisitDate;
            PreviousWeek = order.PreviousWeek;
            PreviousDeliveryWeeks = order.PreviousDeliveryWeeks;
            ServicePatternSetEntityKey = order.ServicePatternSetEntityKey;
            SessionEntityKey = order.SessionEntityKey;
            ShouldConsiderPreviousVisit = order.ShouldConsiderPreviousVisit;
            ShouldUseAnchorDays = order.ShouldUseAnchorDays;
            ShouldUseAnchorWeeks = order.ShouldUseAnchorWeeks;
            TerritoryEntityKeys = order.TerritoryEntityKeys;
            TimeUnit_CycleTimeUnitType = order.TimeUnit_CycleTimeUnitType;
            EstimatedNumberOfStops = order.EstimatedNumberOfStops;
            EstimatedServiceTime = order.EstimatedServiceTime;
            DeliveryDays = order.DeliveryDays;
            DeliveryWeeks = order.DeliveryWeeks ?? new List<int>();
            PreviousOriginId = order.PreviousOriginId;
            PreviousTerritoryIds = order.PreviousTerritoryIds;
            OpenCloseDetails = order.OpenCloseDetails;
            ServiceWindowDetails = order.ServiceWindowDetails;
            ServiceLocation = order.ServiceLocation;
            StartDateTime = DateTime.MinValue;
            StopValueMatrix = null;
        }

        /// <summary>
        /// Gets or sets the service pattern associated with the order.
        /// </summary>
        /// <id>74E7594A-EAC9-49b4-B36E-29B2D05DAE93</id>
        public ServicePattern CurrentServicePattern
        {
            get { return EntityLookupTool.LookupEntityByKey<ServicePattern>(CurrentServicePatternEntityKey); }
            set
            {
                CurrentServicePatternEntityKey = value != null ? value.EntityKey : (long?)null;
                RaisePropertyChanged("CurrentServicePattern");
            }
        }

        /// <summary>
        /// Gets or sets the service pattern set associated with the order.
        /// </summary>
        /// <id>E0BE186B-FA35-4d6b-B190-1EF421BD3C0E</id>
        public ServicePatternSet ServicePatternSet
        {
            get { return EntityLookupTool.LookupEntityByKey<ServicePatternSet>(ServicePatternSetEntityKeyField); }
            set
            {
                ServicePatternSetEntityKeyField = value != null ? value.EntityKey : (long?)null;
                RaisePropertyChanged("ServicePatternSet");
            }
        }

        /// <summary>
        /// Gets or sets the session associated with the order.
        /// </summary>
        /// <id>C20F6CDB-8418-4e0c-97CD-0FE44926F524</id>
        public StrategicRoutingSession Session
        {
            get
            {
                //Try to look up the entity only when not populated before.
                if (_routingSession == null)
                {
                    _routingSession = EntityLookupTool.LookupEntityByKey<StrategicRoutingSession>(SessionEntityKey);
                }

                return _routingSession;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                _routingSession = value;
                SessionEntityKey = _routingSession.EntityKey;
                RaisePropertyChanged("Session");
            }
        }

        /// <summary>
        /// Gets start time of this order.
        /// </summary>
        /// <id>EB4B848A-92B4-49a7-BC9D-0E0B31C74A33</id>
        public DateTime? OpenTime
        {
            get
            {
                if (OpenCloseDetails != null
                    && OpenCloseDetails.Length > 0
                    && OpenCloseDetails.First().DailyTimePeriod.Start.HasValue)
                {
                    return OpenCloseDetails.First().DailyTimePeriod.Start;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets start time of this order.
        /// </summary>
        public string OpenTimeString
        {
            get { return OpenTime != null ? OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat) : null; }
        }

        /// <summary>
        /// Gets display name of the order type.
        /// </summary>
        public string LocalizedOrderType
        {
            get { return Type.ToLocalizedString(); }
        }

        /// <summary>
        /// Gets close time of this order.
        /// </summary>
        /// <id>EB4B848A-92B4-49a7-BC9D-0E0B31C74A33</id>
        public DateTime? CloseTime
        {
            get
            {
                if (OpenCloseDetails != null
                    && OpenCloseDetails.Length > 0
                    && OpenCloseDetails.First().DailyTimePeriod.End.HasValue)
                {
                    return OpenCloseDetails.First().DailyTimePeriod.End;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets close time of this order.
        /// </summary>
        public string CloseTimeString
        {
            get { return CloseTime != null ? CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat) : null; }
        }

        /// <summary>
        /// Gets collection of all the time window open times. Time window index order is preserved.
        /// </summary>
        public IEnumerable<DateTime?> TimeWindowOpenTimes
        {
            get
            {
                if (ServiceWindowDetails != null
                    && ServiceWindowDetails.Length > 0)
                {
                    return ServiceWindowDetails.Select(detail => detail.DailyTimePeriod.Start);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets collection of all the time window close times. Time window index order is preserved.
        /// </summary>
        public IEnumerable<DateTime?> TimeWindowCloseTimes
        {
            get
            {
                if (ServiceWindowDetails != null
                    && ServiceWindowDetails.Length > 0)
                {
                    return ServiceWindowDetails.Select(detail => detail.DailyTimePeriod.End);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets time window 1 open time.
        /// </summary>
        /// <id>EB4B848A-92B4-49a7-BC9D-0E0B31C74A33</id>
        public DateTime? TimeWindow1OpenTime
        {
            get
            {
                if (ServiceWindowDetails != null
                    && ServiceWindowDetails.Length > 0
                    && ServiceWindowDetails.First().DailyTimePeriod.Start.HasValue)
                {
                    return ServiceWindowDetails.First().DailyTimePeriod.Start;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets time window 1 open time.
        /// </summary>
        public string TimeWindow1OpenTimeString
        {
            get { return TimeWindow1OpenTime != null ? TimeWindow1OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat) : null; }
        }

        /// <summary>
        /// Gets time window 1 close time.
        /// </summary>
        /// <id>EB4B848A-92B4-49a7-BC9D-0E0B31C74A33</id>
        public DateTime? TimeWindow1CloseTime
        {
            get
            {
                if (ServiceWindowDetails != null
                    && ServiceWindowDetails.Length > 0
                    && ServiceWindowDetails.First().DailyTimePeriod.End.HasValue)
                {
                    return ServiceWindowDetails.First().DailyTimePeriod.End;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets time window close time.
        /// </summary>
        public string TimeWindow1CloseTimeString
        {
            get { return TimeWindow1CloseTime != null ? TimeWindow1CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat) : null; }
        }

        /// <summary>
        /// Gets time window 2 open time.
        /// </summary>
        /// <id>EB4B848A-92B4-49a7-BC9D-0E0B31C74A33</id>
        public DateTime? TimeWindow2OpenTime
        {
            get
            {
                if (ServiceWindowDetails != null
                    && ServiceWindowDetails.Length > 1
                    && ServiceWindowDetails[1].DailyTimePeriod.Start.HasValue)
                {
                    return ServiceWindowDetails[1].DailyTimePeriod.Start;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets time window open time.
        /// </summary>
        public string TimeWindow2OpenTimeString
        {
            get { return TimeWindow2OpenTime != null ? TimeWindow2OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat) : null; }
        }

        /// <summary>
        /// Gets time window 2 close time.
        /// </summary>
        /// <id>EB4B848A-92B4-49a7-BC9D-0E0B31C74A33</id>
        public DateTime? TimeWindow2CloseTime
        {
            get
            {
                if (ServiceWindowDetails != null
                    && ServiceWindowDetails.Length > 1
                    && ServiceWindowDetails[1].DailyTimePeriod.End.HasValue)
                {
                    return ServiceWindowDetails[1].DailyTimePeriod.End;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets time window close time.
        /// </summary>
        public string TimeWindow2CloseTimeString
        {
            get { return TimeWindow2CloseTime != null ? TimeWindow2CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat) : null; }
        }

        /// <summary>
        /// Gets order type suitable for UI operations.
        /// </summary>
        public ClientOrderType ClientType
        {
            get
            {
                switch (Type)
                {
                    case OrderType.Delivery:
                    case OrderType.Pickup:
                    case OrderType.DeliveryAndPickup:
                        return ClientOrderType.Simple;
                    case OrderType.Transfer:
                        return ClientOrderType.Transfer;
                    case OrderType.None:
                        return ClientOrderType.None;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Controls the anchor days range as represented in the client.
        /// </summary>
        public int? ClientAnchorDaysRange
        {
            get { return ShouldUseAnchorDays ? AnchorDaysRange : (int?)null; }
            set {
                if (!value.HasValue)
                {
                    ShouldUseAnchorDays = false;
                    return;
                }

                ShouldUseAnchorDays = true;
                AnchorDaysRange = value.Value;
            }
        }

        /// <summary>
        /// Controls the anchor weeks range as represented in the client.
        /// </summary>
        public int? ClientAnchorWeeksRange
        {
            get { return ShouldUseAnchorWeeks ? AnchorWeeksRange : (int?)null; }
            set {
                if (!value.HasValue)
                {
                    ShouldUseAnchorWeeks = false;
                    return;
                }

                ShouldUseAnchorWeeks = true;
                AnchorWeeksRange = value.Value;
            }
        }

        /// <summary>
        /// Gets or sets a list of territories related to the order.
        /// </summary>
        public List<Territory> Territories { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="DateTime"/> this order occurs, i.e. the start time of the first stop in the first route
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Gets or sets the index representing the day of the week this order first occurs.
        /// </summary>
        public int? StartDayIndex
        {
            get
            {
                if (_startDayIndex > 0)
                    return _startDayIndex;

                if (Routes != null && Routes.Any())
                {
                    StartDateTime = Routes.Min(r => r.DisplayedRegionStartTime);
                    _startDayIndex = Convert.ToInt32(StartDateTime.DayOfWeek);

                    if (_startDayIndex == 0)
                        _startDayIndex = 7;

                    return _startDayIndex;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the day of the week this order first occurs.
        /// </summary>
        public string StartDayString
        {
            get
            {
                if (!StartDayIndex.HasValue)
                    return string.Empty;

                if (StartDayIndex == 7)
                    return ((DayOfWeek)0).ToString();

                return ((DayOfWeek)StartDayIndex).ToString();
            }
        }

        /// <summary>
        /// Gets or sets the index representing the day of the week this order first occurs. Sunday = 1
        /// </summary>
        public int? StartDayIndexSundayBased
        {
            get
            {
                if(!StartDayIndex.HasValue)
                    return null;

                if (StartDayIndex == 7)
                    return 1;

                if(StartDayIndex.HasValue)
                    return StartDayIndex.Value + 1;

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the number of times this order is to be serviced within a single day
        /// i.e. TPP number of Time Units within a Pattern
        /// </summary>
        public int? DailyFrequency
        {
            get
            {
                if (CurrentServicePattern != null && CurrentServicePattern.PatternType == ServicePatternType.TimePeriod)
                    return CurrentServicePattern.NumberOfTimeUnitsInPatternProperty;

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the week of the pattern this order first occurs
        /// </summary>
        public int StartWeekIndex { get; set; }

        /// <summary>
        /// Gets the number of times this order is to be serviced within a certain cycle length
        /// </summary>
        public int? WeeklyFrequency
        {
            get
            {
                if (CurrentServicePattern != null)
                {
                    // Get the weekly frequency based on pattern type
                    switch (CurrentServicePattern.PatternType)
                    {
                        case ServicePatternType.WeekMatrix:
                            return CurrentServicePattern.NumberOfWeeksInPatternProperty;
                        default:
                            return 1;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the column number in the stop/connection matrix
        /// </summary>
        public int DaySequence { get; set; }

        /// <summary>
        /// Indicates the days on which this order is delivered
        /// </summary>
        public DayOfWeekFlags DeliveryDays
        {
            get { return _deliveryDays; }
            set
            {
                if (value != _deliveryDays)
                    _deliveryDays = value;
            }
        }

        /// <summary>
        /// Gets the DaysRunOn property as a binary field
        /// </summary>
        public string DeliveryDaysBinary
        {
            get
            {
                var days = new StringBuilder("0000000");

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Monday))
                {
                    days[0] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Tuesday))
                {
                    days[1] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Wednesday))
                {
                    days[2] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Thursday))
                {
                    days[3] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Friday))
                {
                    days[4] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Saturday))
                {
                    days[5] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Sunday))
                {
                    days[6] = '1';
                }

                return days.ToString();
            }
        }

        /// <summary>
        /// Gets the DaysRunOn property as a binary field, Sunday based
        /// </summary>
        public string DeliveryDaysBinarySundayBased
        {
            get
            {
                var days = new StringBuilder("0000000");

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Sunday))
                {
                    days[0] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Monday))
                {
                    days[1] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Tuesday))
                {
                    days[2] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Wednesday))
                {
                    days[3] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Thursday))
                {
                    days[4] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Friday))
                {
                    days[5] = '1';
                }

                if (DeliveryDays.HasFlag(DayOfWeekFlags.Saturday))
                {
                    days[6] = '1';
                }

                return days.ToString();
            }
        }

        /// <summary>
        /// Gets the PreviousDays property as a binary field
        /// </summary>
        public string PreviousDaysBinary
        {
            get
            {
                var days = new StringBuilder("0000000");

                if (PreviousDays.HasFlag(DayOfWeekFlags.Monday))
                {
                    days[0] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Tuesday))
                {
                    days[1] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Wednesday))
                {
                    days[2] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Thursday))
                {
                    days[3] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Friday))
                {
                    days[4] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Saturday))
                {
                    days[5] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Sunday))
                {
                    days[6] = '1';
                }

                return days.ToString();
            }
        }

        /// <summary>
        /// Gets the previous DaysRunOn property as a binary field, Sunday based
        /// </summary>
        public string PreviousDaysBinarySundayBased
        {
            get
            {
                var days = new StringBuilder("0000000");

                if (PreviousDays.HasFlag(DayOfWeekFlags.Sunday))
                {
                    days[0] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Monday))
                {
                    days[1] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Tuesday))
                {
                    days[2] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Wednesday))
                {
                    days[3] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Thursday))
                {
                    days[4] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Friday))
                {
                    days[5] = '1';
                }

                if (PreviousDays.HasFlag(DayOfWeekFlags.Saturday))
                {
                    days[6] = '1';
                }

                return days.ToString();
            }

        }

        /// <summary>
        /// Adds a territory time unit number to the order collection.
        /// </summary>
        /// <param name="timeUnitNumber"></param>
        public void AddTerritoryTimeUnitNumber(int timeUnitNumber)
        {
            if (_deliveryWeeks == null) {
                _deliveryWeeks = new List<int>();
            }

            // If no time unit numbers exit, just add the single time unit number
            if (!_deliveryWeeks.Any())
            {
                _deliveryWeeks.Add(timeUnitNumber);
                StartWeekIndex = timeUnitNumber;
                return;
            }

            // Get the nearest upcomming week
            var nextWeek = _deliveryWeeks.FirstOrDefault(dw => dw > timeUnitNumber);

            // If a later week exists insert before it, otherwise add to the end of the list
            if(nextWeek > 0)
            {
                _deliveryWeeks.Insert(_deliveryWeeks.IndexOf(nextWeek), timeUnitNumber);
                
            }
            else
            {
                _deliveryWeeks.Add(timeUnitNumber);
            }

            // If we need the look-up of the Start Time Unit Number, determine it here
            if (timeUnitNumber < StartWeekIndex)
                StartWeekIndex = timeUnitNumber;
        }

        /// <summary>
        /// Gets or sets the collection of cycle (time unit as referred in Apex) index numbers applicable to this recurring order (stop).
        /// </summary>
        /// <remarks>
        /// Always returns data in ascending numerical order since the server sends it in this order anyway.
        /// </remarks>
        public List<int> DeliveryWeeks
        {
            get
            {
                if (_deliveryWeeks == null) {
                    _deliveryWeeks = new List<int>();
                }
                return _deliveryWeeks.OrderBy(i => i).ToList();
            }
            set
            {
                if (!ReferenceEquals(value, _deliveryWeeks))
                {
                    _deliveryWeeks = value != null ? value.Distinct().ToList() : new List<int>();
                    _deliveryWeeks.Sort();
                }
            }
        }

        /// <summary>
        /// Gets a comma-separated list of cycle (time unit as referred in Apex) index numbers this order is delivered (visited) on.
        /// </summary>
        public string DeliveryWeeksString
        {
            get
            {
                return string.Join(",", DeliveryWeeks);
            }
        }

        /// <summary>
        /// Gets the DeliveryWeeks property as a binary field.
        /// </summary>
        /// <remarks>
        /// This does not include entries for delivery cycle weeks outside the weeks for the session this order is in.
        /// </remarks>
        public string DeliveryWeeksBinary
        {
            get
            {
                var weeks = new StringBuilder();
                var sessionWeeks = Session.CycleWeeks ?? 1;

                for (int i = 1; i <= sessionWeeks; i++)
                {
                    if (DeliveryWeeks.Contains(i))
                    {
                        weeks.Append("1");
                    }
                    else
                    {
                        weeks.Append("0");
                    }
                }
                return weeks.ToString();
            }
        }

        /// <summary>
        /// Gets the DeliveryWeeks property as a binary field.
        /// </summary>
        /// <remarks>
        /// This does not include entries for delivery cycle weeks outside the weeks for the session this order is in.
        /// </remarks>
        public string DeliveryWeeksXAndSpace
        {
            get
            {
                var weeks = new StringBuilder();
                var sessionWeeks = Session.CycleWeeks ?? 1;

                for (int i = 1; i <= sessionWeeks; i++)
                {
                    if (DeliveryWeeks.Contains(i))
                    {
                        weeks.Append("X");
                    }
                    else
                    {
                        weeks.Append(" ");
                    }
                }
                return weeks.ToString();
            }
        }

        /// <summary>
        /// Gets the previous delivery weeks property as a binary field.
        /// </summary>
        public string PreviousDeliveryWeeksBinary
        {
            get
            {
                var weeks = new StringBuilder();
                var arr_PreviousDeliveryCycles = PreviousDeliveryWeeksToBoolArray(Session.CycleWeeks ?? 1);

                foreach (var week in arr_PreviousDeliveryCycles)
                {
                    string str = week ? "1" : "0";
                    weeks.Append(str);
                }

                return weeks.ToString();
            }
        }

        /// <summary>
        /// Gets the DeliveryWeeks property as a binary field.
        /// </summary>
        /// <remarks>
        /// This does not include entries for delivery cycle weeks outside the weeks for the session this order is in.
        /// </remarks>
        public string PreviousDeliveryWeeksXAndSpace
        {
            get
            {
                var weeks = new StringBuilder();
                var arr_PreviousDeliveryCycles = PreviousDeliveryWeeksToBoolArray(Session.CycleWeeks ?? 1);

                foreach (var week in arr_PreviousDeliveryCycles)
                {
                    string str = week ? "X" : " ";
                    weeks.Append(str);
                }

                return weeks.ToString();
            }
        }

        /// <summary>
        /// Indicates the number of time units into the pattern this order is serviced
        /// </summary>
        public int? TimePeriodOffset { get; set; }

        /// <summary>
        /// Gets or sets territory identifiers related to the order.
        /// </summary>
        public ComparableList<string> TerritoryIdentifiers
        {
            get { return new ComparableList<string> { Items = Territories != null ? Territories.Select(t => t.Identifier).ToList() : new List<string>() }; }
        }

        /// <summary>
        /// Gets or sets territory descriptions related to the order.
        /// </summary>
        public ComparableList<string> TerritoryDescriptions
        {
            get { return new ComparableList<string> { Items = Territories != null ? Territories.Select(t => t.Description).ToList() : new List<string>() }; }
        }

        /// <summary>
        /// Gets the total number of stops in the routes assigned to the order
        /// </summary>
        public int NumberOfStops
        {
            get
            {
                if (State == OrderState.Planned || State == OrderState.Unrouted)
                {
                    return 0;
                }

                if (_calculatedNumberOfStops > 0)
                    return _calculatedNumberOfStops;

                if (Routes != null)
                {
                    // Sum the number of services stops serving this order.
                    if (Routes.All(r => r.Stops != null && r.Stops.Any()))
                    {                   
                        _calculatedNumberOfStops = Routes.SelectMany(r => r.Stops).OfType<ServiceableStop>().Count(ss => ss.Actions != null && ss.Actions.Any(sa => sa.Task != null && sa.Task.OrderEntityKey == EntityKey));                  
                        return _calculatedNumberOfStops;
                    }
                }
                return RouteEntityKeys.Count();
            }
        }

        /// <summary>
        /// Gets the Account of the order if there is one
        /// </summary>
        public Account Account
        {
            get
            {
                if (PrimaryTask.LocationAccountEntityKey.HasValue)
                {
                    return EntityLookupTool.LookupEntityByKey<Account>(PrimaryTask.LocationAccountEntityKey);
                }

               return null;
            }
        }

        public string PreferredRouteId
        {
            get { return _preferredRouteId; }
            set
            {
                if (value != _preferredRouteId)
                {
                    _preferredRouteId = value;
                }
            }
        }

        public string ServiceWindowImportance
        {
            get { return PrimaryTask.TimeWindowImportance.ToLocalizedString(); }
        }

        /// <summary>
        /// Gets the building delivery sequence of the order.
        /// </summary>
        public int BuildingDeliverySequence
        {
            get { return PrimaryTask.BuildingDeliverySequence; }
        }

        public double FixedFee
        {
            get { return PrimaryTask.FixedFee; }
        }

        public double VariableFee
        {
            get { return PrimaryTask.VariableFee; }
        }

        public string GeocodeAccuracy
        {
            get { return PrimaryTask.GeocodeAccuracy_GeocodeAccuracy; }
        }

        /// <summary>
        /// Gets the Geocode accuracy in a localized string format.
        /// </summary>
        public string LocalizedGeocodeAccuracy
        {
            get
            {
                if (Enum.TryParse(GeocodeAccuracy, out GeocodeAccuracy accuracy))
                {
                    return accuracy.ToLocalizedString();
                }

                return ProjectResources.GeocodeAccuracyUnknownCaption;
            }
        }

        public DateTime? LastOrderDate
        {
            get
            {
                if (string.IsNullOrEmpty(PrimaryTask.LastOrderDate))
                    return null;
                
                return Convert.ToDateTime(PrimaryTask.LastOrderDate);
            }
        }

        /// <summary>
        /// Gets or sets service location over override.
        /// </summary>
        public ServiceLocation ServiceLocation
        {
            get { return _serviceLocation; }
            set 
            {
                if (!ReferenceEquals(value, _serviceLocation))
                {
                    _serviceLocation = value;
                }
            }            
        }

        /// <summary>
        /// Gets the total service time of all stops.
        /// </summary>
        public  TimeSpan TotalServiceTime
        {
            get
            {
                if (NumberOfStops == 0)
                {
                    return TimeSpan.Zero;
                }

                return ServiceTime;
            }
        }

        /// <summary>
        /// Gets the service time type for this order
        /// </summary>
        public ServiceTimeType ServiceTimeType
        {
            get
            {
                if (PrimaryTask.ServiceTimeType == null)
                {
                    if (PrimaryTask.ServiceTimeTypeEntityKey.HasValue)
                    {
                        PrimaryTask.ServiceTimeType = EntityLookupTool.LookupEntityByKey<ServiceTimeType>(PrimaryTask.ServiceTimeTypeEntityKey);
                    }
                                    
                }

                return PrimaryTask.ServiceTimeType;
            }
        }

        /// <summary>
        /// Gets the Time Window Type defined for this order.
        /// </summary>
        public TimeWindowType TimeWindowType
        {
            get
            {
                if (PrimaryTask.TimeWindowType == null)
                {
                    if (PrimaryTask.TimeWindowTypeEntityKey.HasValue)
                    {
                        PrimaryTask.TimeWindowType = EntityLookupTool.LookupEntityByKey<TimeWindowType>(PrimaryTask.TimeWindowTypeEntityKey);
                    }

                }

                return PrimaryTask.TimeWindowType;
            }
        }

        /// <summary>
        /// Gets the territory origin identifier that corresponds to the depot location
        /// </summary>
        public string TerritoryOrigin
        {
            get
            {
                if (Territories != null && Territories.Any())
                {
                    return Territories.First().OriginDepot.Identifier;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the distance from origin to destination
        /// </summary>
        public Distance DistanceFromOrigin
        {
            get { return _distanceFromOrigin; }
            set
            {
                if (value != _distanceFromOrigin)
                {
                    _distanceFromOrigin = value;
                }
            }
        }

        public Distance PreviousDistanceFromOrigin
        {
            get { return _previousDistanceFromOrigin; }
            set
            {
                if (value != _previousDistanceFromOrigin)
                {
                    _previousDistanceFromOrigin = value;
                }
            }
        }

        /// <summary>
        /// Gets the difference between DistanceFromOrigin and PreviousDistanceFromOrigin.
        /// </summary>
        public double? DistanceDifference
        {
            get
            {
                if (DistanceFromOrigin != null && PreviousDistanceFromOrigin != null)
                {
                    return DistanceFromOrigin.Value - PreviousDistanceFromOrigin.Value;
                }

                return null;
            }
        }

        public TimeSpan? TravelTimeFromOrigin
        {
            get { return _travelTimeFromOrigin; }
            set
            {
                if (value != _travelTimeFromOrigin)
                {
                    _travelTimeFromOrigin = value;
                }
            }
        }

        public TimeSpan? PreviousTravelTimeFromOrigin
        {
            get { return _previousTravelTimeFromOrigin; }
            set
            {
                if (value != _previousTravelTimeFromOrigin)
                {
                    _previousTravelTimeFromOrigin = value;
                }
            }
        }

        /// <summary>
        /// Gets the difference between PreviousTravelTimeFromOrigin and TravelTimeFromOrigin.
        /// </summary>
        public TimeSpan? TravelTimeDifference
        {
            get { return TravelTimeFromOrigin != null && PreviousTravelTimeFromOrigin != null ? TravelTimeFromOrigin.Value.Subtract(PreviousTravelTimeFromOrigin.Value) : (TimeSpan?)null; }
        }

        /// <summary>
        /// Gets or sets the override value set depot color by color specified by user instead definite depot color.
        /// </summary>
        public System.Drawing.Color? DepotColorOverride { get; set; }

        /// <summary>
        /// Gets a list of all coordinates from OrderBase.Coordinate and all non-null values from the Coordinate
        /// fields in Tasks[0] and Tasks[1] in case of Transfer orders.
        /// </summary>
        public IEnumerable<Coordinate> Coordinates
        {
            get
            {
                // Non-transfer order are only going to have 1 coordinate
                if (Type != OrderType.Transfer || Tasks.Length != 2)
                {
                    return new[] { Coordinate };
                }

                // We need to take into account coordinate overrides for transfers since they can be separately geocoded
                return Tasks.Where(t => t != null)
                    .Select(t => t.CoordinateOverride ?? t.LocationCoordinate)
                    .Where(c => c != null);
            }
        }

        /// <summary>
        /// Converts this order to the client order type matching its <see cref="ClientType"/>.
        /// </summary>
        public RecurringOrder ConvertToClientOrder()
        {
            switch (ClientType)
            {
                case ClientOrderType.Simple:
                    return new SimpleRecurringOrder(this);
                case ClientOrderType.Transfer:
                    return new TransferRecurringOrder(this);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a descriptive text of the order.
        /// </summary>
        public override string ToString()
        {
            return string.Format(ProjectResources.OrderDescriptorCaption, Identifier, DateTime.Now, PrimaryTask.Location);
        }

        /// <summary>
        /// Converts the comma-separated previous delivery weeks into a flag per session week.
        /// </summary>
        /// <param name="sessionWeeks">The number of weeks in the session.</param>
        public bool[] PreviousDeliveryWeeksToBoolArray(int sessionWeeks)
        {
            var result = new bool[sessionWeeks];
            var previousWeeks = new List<int>();

            if (PreviousDeliveryWeeks != null)
            {
                foreach (var token in PreviousDeliveryWeeks.Split(','))
                {
                    if (token.Length > 0)
                    {
                        previousWeeks.Add(int.Parse(token));
                    }
                }
            }

            for (int week = 0; week < sessionWeeks; week++)
            {
                if (previousWeeks.Contains(week + 1))
                {
                    result[week] = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets or sets the stop value matrix of the order.
        /// </summary>
        public int?[,] StopValueMatrix { get; set; }

        #region ECMA Properties

        [DataMember()]
        public int AnchorDaysRange
        {
            get
            {
                return this.AnchorDaysRangeField;
            }
            set
            {
                this.AnchorDaysRangeField = value;
            }
        }
        
        [DataMember()]
        public bool AnchorDaysWrap
        {
            get
            {
                return this.AnchorDaysWrapField;
            }
            set
            {
                this.AnchorDaysWrapField = value;
            }
        }
        
        [DataMember()]
        public int AnchorWeeksRange
        {
            get
            {
                return this.AnchorWeeksRangeField;
            }
            set
            {
                this.AnchorWeeksRangeField = value;
            }
        }
        
        [DataMember()]
        public bool AnchorWeeksWrap
        {
            get
            {
                return this.AnchorWeeksWrapField;
            }
            set
            {
                this.AnchorWeeksWrapField = value;
            }
        }
        
        [DataMember()]
        public long? CurrentServicePatternEntityKey
        {
            get
            {
                return this.CurrentServicePatternEntityKeyField;
            }
            set
            {
                this.CurrentServicePatternEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public int CycleNumberOfTimeUnits
        {
            get
            {
                return this.CycleNumberOfTimeUnitsField;
            }
            set
            {
                this.CycleNumberOfTimeUnitsField = value;
            }
        }

        [DataMember()]
        public string DayOfWeekFlags_PreviousDays
        {
            get
            {
                return this.DayOfWeekFlags_PreviousDaysField;
            }
            set
            {
                this.DayOfWeekFlags_PreviousDaysField = value;
            }
        }

        [DataMember()]
        public DayOfWeekFlags PreviousDays
        {
            get
            {
                Enum.TryParse(DayOfWeekFlags_PreviousDays, out DayOfWeekFlags value);
                return value;
            }
            set
            {
                DayOfWeekFlags_PreviousDays = value.ToString();
            }
        }
        
        [DataMember()]
        public int EstimatedNumberOfStops
        {
            get
            {
                return this.EstimatedNumberOfStopsField;
            }
            set
            {
                this.EstimatedNumberOfStopsField = value;
            }
        }

        [DataMember()]
        public TimeSpan EstimatedServiceTime {
            get
            {
                return this.EstimatedServiceTimeField;
            }
            set
            {
                this.EstimatedServiceTimeField = value;
            }
        }

        [DataMember()]
        public bool IsConsideredForAssignDays {
            get
            {
                return this.IsConsideredForAssignDaysField;
            }
            set
            {
                this.IsConsideredForAssignDaysField = value;
            }
        }
        
        [DataMember()]
        public int MaxDaysServiceGap {
            get
            {
                return this.MaxDaysServiceGapField;
            }
            set
            {
                this.MaxDaysServiceGapField = value;
            }
        }
        
        [DataMember()]
        public int MinDaysServiceGap {
            get
            {
                return this.MinDaysServiceGapField;
            }
            set
            {
                this.MinDaysServiceGapField = value;
            }
        }
        
        [DataMember()]
        public int NumberOfDaysToShift {
            get
            {
                return this.NumberOfDaysToShiftField;
            }
            set
            {
                this.NumberOfDaysToShiftField = value;
            }
        }
        
        [DataMember()]
        public OrderOpenCloseDetail[] OpenCloseDetails {
            get
            {
                return this.OpenCloseDetailsField;
            }
            set
            {
                this.OpenCloseDetailsField = value;
            }
        }
        
        [DataMember()]
        public string PreviousDeliveryWeeks {
            get
            {
                return this.PreviousDeliveryWeeksField;
            }
            set
            {
                this.PreviousDeliveryWeeksField = value;
            }
        }
        
        [DataMember()]
        public string PreviousOriginId {
            get
            {
                return this.PreviousOriginIdField;
            }
            set
            {
                this.PreviousOriginIdField = value;
            }
        }
        
        [DataMember()]
        public string PreviousTerritoryIds {
            get
            {
                return this.PreviousTerritoryIdsField;
            }
            set
            {
                this.PreviousTerritoryIdsField = value;
            }
        }
        
        [DataMember()]
        public string PreviousVisitDate {
            get
            {
                return this.PreviousVisitDateField;
            }
            set
            {
                this.PreviousVisitDateField = value;
            }
        }
        
        [DataMember()]
        public int PreviousWeek {
            get
            {
                return this.PreviousWeekField;
            }
            set
            {
                this.PreviousWeekField = value;
            }
        }
        
        [DataMember()]
        public long? ServicePatternSetEntityKey {
            get
            {
                return this.ServicePatternSetEntityKeyField;
            }
            set
            {
                this.ServicePatternSetEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public OrderServiceWindowDetail[] ServiceWindowDetails {
            get
            {
                return this.ServiceWindowDetailsField;
            }
            set
            {
                this.ServiceWindowDetailsField = value;
            }
        }
        
        [DataMember()]
        public string SessionDate {
            get
            {
                return this.SessionDateField;
            }
            set
            {
                this.SessionDateField = value;
            }
        }
        
        [DataMember()]
        public long SessionEntityKey {
            get
            {
                return this.SessionEntityKeyField;
            }
            set
            {
                this.SessionEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool ShouldConsiderPreviousVisit {
            get
            {
                return this.ShouldConsiderPreviousVisitField;
            }
            set
            {
                this.ShouldConsiderPreviousVisitField = value;
            }
        }
        
        [DataMember()]
        public bool ShouldUseAnchorDays {
            get
            {
                return this.ShouldUseAnchorDaysField;
            }
            set
            {
                this.ShouldUseAnchorDaysField = value;
            }
        }
        
        [DataMember()]
        public bool ShouldUseAnchorWeeks {
            get
            {
                return this.ShouldUseAnchorWeeksField;
            }
            set
            {
                this.ShouldUseAnchorWeeksField = value;
            }
        }
        
        [DataMember()]
        public long[] TerritoryEntityKeys {
            get
            {
                return this.TerritoryEntityKeysField;
            }
            set
            {
                this.TerritoryEntityKeysField = value;
            }
        }

        [DataMember()]
        public string TimeUnit_CycleTimeUnitType {
            get
            {
                return this.TimeUnit_CycleTimeUnitTypeField;
            }
            set
            {
                this.TimeUnit_CycleTimeUnitTypeField = value;
            }
        }

        [DataMember()]
        public TimeUnit CycleTimeUnitType
        {
            get
            {
                Enum.TryParse(TimeUnit_CycleTimeUnitType, out TimeUnit cycleTimeUnitType);
                return cycleTimeUnitType;
            }
            set
            {
                TimeUnit_CycleTimeUnitType = value.ToString();
            }
        }

        #endregion

        /// <summary>Gets or sets the pool stop that currently holds the order.</summary>
        public Stop CurrentPoolStop { get; set; }

    }
}
