/*
 * Holds the static configuration that every Route shares: one entity metadata record (titles,
 * icon, functional group and feature flags), a thread-safe map from an origin's long key to a
 * world time zone, and a long catalogue of validation rule objects. Each rule is built once,
 * during type initialization, with an object initializer that sets limits such as MaxLength,
 * MinValue/MaxValue, Precision, Required or AllowNullValue, and usually a ValidatedProperty title
 * from ProjectResources. The rules are only configured here; applying them and filling the
 * time-zone map happen outside this declaration. Planned and actual rules mostly come in pairs
 * that differ only by title.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Persistence;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using Fenrario.Base.Measurement;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <summary>
  /// Class representing a route
  /// </summary>
  public partial class Route : RegionBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IMappablePath, IMappable, IPrintableMapItem
  {
    #region constants

    #region Validators

    /// <summary>
    /// Marked static to reduce memory footprint
    /// </summary>
    public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
    {
      TitlePlural = ProjectResources.RouteTitlePlural,
      TitleSingular = ProjectResources.RouteTitleSingular,
      IconImageSmall = ProjectResources.RouteIconImageSmall,
      FunctionalGroup = EntityFunctionalGroup.Manifests,
      HasPermissions = true,
      HasImportOptions = false,
      HasImportPermission = false,
      IsCacheable = false,
      HasRelatedEntityDisplaySettings = false,
      IsSmartSearchable = true
    };

    #region RouteTimeZoneByOriginEntityKey

    /// <summary>
    /// Maps Route OriginEntityKey to WorldTimeZone RouteTimeZone.
    /// </summary>
    public static ConcurrentDictionary<long, Fenrario.Base.TimeZone.WorldTimeZone> RouteTimeZoneByOriginEntityKey = new ConcurrentDictionary<long, Fenrario.Base.TimeZone.WorldTimeZone>();

    #endregion

    /// <summary>
    /// Every rule is a public static field that is not readonly, so one shared instance serves all
    /// routes. Changing a property on it, or assigning a new object to the field, changes
    /// validation for every route at once. This prefix rule is optional (Required = false) but caps
    /// the value at 12 characters. Like the next several rules, it sets no ValidatedProperty title.
    /// </summary>
    public static IdentifierValidationRule PrefixValidator = new IdentifierValidationRule { Required = false, MaxLength = 12 };
    /// <summary>
    /// Uses every IdentifierValidationRule default. SequentialIdentifierValidator below differs
    /// only by raising MaxLength to 25, and PassIdentifierValidator is configured exactly like this
    /// one.
    /// </summary>
    public static IdentifierValidationRule IdentifierValidator       = new IdentifierValidationRule();
    public static IdentifierValidationRule SequentialIdentifierValidator = new IdentifierValidationRule { MaxLength = 25 };
    /// <summary>
    /// Default description rule. PassDescriptionValidator and RoutingSessionDescriptionValidator
    /// are configured the same way but are separate instances, so adjusting one leaves the others
    /// unchanged.
    /// </summary>
    public static DescriptionValidationRule     DescriptionValidator = new DescriptionValidationRule();
    /// <summary>
    /// The identifier rule for a pass is its own instance, even though its settings match
    /// IdentifierValidator. Its limits can therefore be changed without touching the route
    /// identifier.
    /// </summary>
    public static IdentifierValidationRule PassIdentifierValidator = new IdentifierValidationRule();
    public static DescriptionValidationRule     PassDescriptionValidator = new DescriptionValidationRule();
    /// <summary>
    /// Destination, routing session and router are marked Required = true. They differ from each
    /// other, and from the dispatcher, pass and origin rules below, only in the ValidatedProperty
    /// title.
    /// </summary>
    public static RequiredValidationRule        DestinationValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.DestinationTitle };
    public static RequiredValidationRule        RoutingSessionValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.RoutingSessionTitle };
    public static RequiredValidationRule        RouterValidator     = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.RouterPropertyTitle };
    /// <summary>
    /// The first, middle and last parts of the router's name each allow up to 128 characters and
    /// set no Required flag. Each part has its own title, so a failing part is reported separately
    /// from the other two.
    /// </summary>
    public static StringValidationRule          RouterNameFirstValidator = new StringValidationRule { MaxLength = 128, ValidatedProperty = ProjectResources.RouterFirstNameTitle };
    public static StringValidationRule          RouterNameMiddleValidator = new StringValidationRule { MaxLength = 128, ValidatedProperty = ProjectResources.RouterMiddleNameTitle };
    public static StringValidationRule          RouterNameLastValidator = new StringValidationRule { MaxLength = 128, ValidatedProperty = ProjectResources.RouterLastNameTitle };
    /// <summary>
    /// The dispatcher block mirrors the router block: a required reference followed by three name
    /// parts, each limited to 128 characters.
    /// </summary>
    public static RequiredValidationRule        DispatcherValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.DispatcherPropertyTitle };
    public static StringValidationRule          DispatcherNameFirstValidator = new StringValidationRule { MaxLength = 128, ValidatedProperty = ProjectResources.DispatcherFirstNameTitle };
    public static StringValidationRule          DispatcherNameMiddleValidator = new StringValidationRule { MaxLength = 128, ValidatedProperty = ProjectResources.DispatcherMiddleNameTitle };
    public static StringValidationRule          DispatcherNameLastValidator = new StringValidationRule { MaxLength = 128, ValidatedProperty = ProjectResources.DispatcherLastNameTitle };
    /// <summary>
    /// The count is bounded from 0 to 999999999. That nine-digit ceiling stays below int.MaxValue
    /// (2147483647), so both limits fit an int. The same range recurs on most integer counts
    /// further down.
    /// </summary>
    public static IntegerValidationRule         NumberOfMissedTimeWindowsValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.NumberOfMissedTimeWindowsTitle, MinValue = 0, MaxValue = 999999999 };
    /// <summary>
    /// Same range as the actual count above, but AllowNullValue = true. The planned value may
    /// therefore be absent, while the actual rule sets no such flag.
    /// </summary>
    public static IntegerValidationRule         PlannedNumberOfMissedTimeWindowsValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.PlannedNumberOfMissedTimeWindowsTitle, MinValue = 0, MaxValue = 999999999, AllowNullValue = true };
    /// <summary>
    /// Hour-minute string rules set only a title here. The exception is MaximumTravelTimeValidator
    /// on the next line, which also sets AllowNullValue = true.
    /// </summary>
    public static HourMinuteStringValidationRule MaximumRuntimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.MaximumRuntimeTitle };
    public static HourMinuteStringValidationRule MaximumTravelTimeValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.MaximumTravelTimeTitle };
    /// <summary>
    /// Pre-route and post-route times come as planned and actual pairs. Each rule has its own
    /// title, and none of them sets AllowNullValue.
    /// </summary>
    public static HourMinuteStringValidationRule PlannedPostRouteTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PlannedPostRouteTimeTitle };
    public static HourMinuteStringValidationRule PostRouteTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PostRouteTimeTitle };
    public static HourMinuteStringValidationRule PlannedPreRouteTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PlannedPreRouteTimeTitle };
    /// <summary>
    /// A quantities rule with every default and no title, like the capacity and delivery/pickup
    /// quantity rules further down.
    /// </summary>
    public static QuantitiesValidationRule      MissedServiceTimeWindowsPerWeekValidator = new QuantitiesValidationRule();
    /// <summary>
    /// Pre-route time and preferred runtime are hour-minute string rules configured only by title,
    /// so their limits are whatever HourMinuteStringValidationRule defines by default.
    /// </summary>
    public static HourMinuteStringValidationRule PreRouteTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PreRouteTimeTitle };
    public static HourMinuteStringValidationRule PreferredRuntimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PreferredRuntimeTitle };
    /// <summary>
    /// From here to TotalEngineRunTimeValidator, the service-time rules set only ValidatedProperty.
    /// They share the limits built into ServiceTimeValidationRule and differ only in the title
    /// attached to a message.
    /// </summary>
    public static ServiceTimeValidationRule     TotalFixedServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalFixedServiceTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedFixedServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedFixedServiceTimeTitle };
    public static ServiceTimeValidationRule     TotalVariableServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalVariableServiceTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedVariableServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedVariableServiceTimeTitle };
    /// <summary>
    /// The totals for planned time, paid time, unpaid time and overall time each have their own
    /// title but no other setting, so their range cannot be tuned independently here.
    /// </summary>
    public static ServiceTimeValidationRule     TotalPlannedTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedTimeTitle };
    public static ServiceTimeValidationRule     TotalPaidTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPaidTimeTitle };
    public static ServiceTimeValidationRule     TotalUnpaidTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalUnpaidTimeTitle };
    public static ServiceTimeValidationRule     TotalTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedServiceTimeTitle };
    /// <summary>
    /// The field is declared as ServiceTimeValidationRule but holds a
    /// ServiceTimeWithSecondsValidationRule. Code that reads the field sees the base type, while
    /// any members the derived class overrides still run. It reuses TotalPlannedServiceTimeTitle
    /// from the line above, so both rules report under the same title.
    /// </summary>
    public static ServiceTimeValidationRule     TotalPlannedServiceTimeWithSecondsValidator = new ServiceTimeWithSecondsValidationRule { ValidatedProperty = ProjectResources.TotalPlannedServiceTimeTitle };
    public static ServiceTimeValidationRule     TotalServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalServiceTimeTitle };
    /// <summary>
    /// This pairs with TotalServiceTimeValidator in the same way that the planned pair above does.
    /// It uses the seconds-capable derived instance and the same TotalServiceTimeTitle, so messages
    /// from the two rules read alike.
    /// </summary>
    public static ServiceTimeValidationRule     TotalServiceTimeWithSecondsValidator = new ServiceTimeWithSecondsValidationRule { ValidatedProperty = ProjectResources.TotalServiceTimeTitle };
    /// <summary>
    /// The depot, travel, break, layover and wait time rules that follow are grouped as planned and
    /// actual. Breaks and layovers are further split into paid and unpaid, each with its own title.
    /// </summary>
    public static ServiceTimeValidationRule     TotalDepotServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalDepotServiceTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedDepotServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedDepotServiceTimeTitle };
    public static ServiceTimeValidationRule     TotalTravelTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalTravelTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedTravelTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedTravelTimeTitle };
    public static ServiceTimeValidationRule     TotalBreakTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalBreakTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedBreakTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedBreakTimeTitle };
    public static ServiceTimeValidationRule     TotalPaidBreakTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPaidBreakTimeTitle };
    public static ServiceTimeValidationRule     TotalUnpaidBreakTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalUnpaidBreakTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedPaidBreakTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedPaidBreakTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedUnpaidBreakTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedUnpaidBreakTimeTitle };
    public static ServiceTimeValidationRule     TotalLayoverTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalLayoverTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedLayoverTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedLayoverTimeTitle };
    public static ServiceTimeValidationRule     TotalPaidLayoverTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPaidLayoverTimeTitle };
    public static ServiceTimeValidationRule     TotalUnpaidLayoverTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalUnpaidLayoverTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedPaidLayoverTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedPaidLayoverTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedUnpaidLayoverTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedUnpaidLayoverTimeTitle };
    public static ServiceTimeValidationRule     TotalWaitTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalWaitTimeTitle };
    public static ServiceTimeValidationRule     TotalPlannedWaitTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWaitTimeTitle };
    /// <summary>
    /// The rules for travel time to the destination use the PlannedTravelTimeToTitle and
    /// TravelTimeToTitle resources rather than titles named after the destination.
    /// </summary>
    public static ServiceTimeValidationRule     PlannedTravelTimeToDestinationValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.PlannedTravelTimeToTitle };
    public static ServiceTimeValidationRule     TravelTimeToDestinationValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TravelTimeToTitle };
    /// <summary>
    /// The actual missed time-window durations set no AllowNullValue. The planned versions,
    /// PlannedMissedTimeWindowTimeValidator and the two after it, set AllowNullValue = true, so
    /// only the planned figures may be missing.
    /// </summary>
    public static ServiceTimeValidationRule     MissedTimeWindowTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.MissedTimeWindowTimeTitle };
    public static ServiceTimeValidationRule     MissedServiceWindowsEarlyDurationValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.MissedTimeWindowEarlyTimeTitle };
    public static ServiceTimeValidationRule     MissedServiceWindowsLateDurationValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.MissedTimeWindowLateTimeTitle };
    /// <summary>
    /// Engine idle and run times use the same service-time rule type as the route durations, so
    /// they share its limits.
    /// </summary>
    public static ServiceTimeValidationRule     TotalEngineIdleTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalEngineIdleTimeTitle };
    public static ServiceTimeValidationRule     TotalEngineRunTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalEngineRunTimeTitle };
    /// <summary>
    /// Fuel used is a DoubleValidationRule with only a title: no MinValue, MaxValue or Precision is
    /// set. This contrasts with the percentage-difference rules below, which fix Precision = 1 and
    /// a range from 0.0 to 9999999.9.
    /// </summary>
    public static DoubleValidationRule          TotalFuelUsedValidator = new DoubleValidationRule { ValidatedProperty = ProjectResources.TotalFuelUsedTitle };
    /// <summary>
    /// The pass reference is required, in the same way as the destination, router and dispatcher
    /// references.
    /// </summary>
    public static RequiredValidationRule        PassValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.PassEntityTitleSingular };
    /// <summary>
    /// These three planned missed-window durations are the only ServiceTimeValidationRule instances
    /// in this list that set AllowNullValue = true.
    /// </summary>
    public static ServiceTimeValidationRule     PlannedMissedTimeWindowTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.PlannedMissedTimeWindowTimeTitle, AllowNullValue = true };
    public static ServiceTimeValidationRule     PlannedMissedServiceWindowsEarlyDurationValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.PlannedMissedTimeWindowEarlyTimeTitle, AllowNullValue = true };
    public static ServiceTimeValidationRule     PlannedMissedServiceWindowsLateDurationValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.PlannedMissedTimeWindowLateTimeTitle, AllowNullValue = true };
    /// <summary>
    /// From here to ProfitValidator, the cost rules set only ValidatedProperty, so their limits
    /// come from CostValidationRule. Planned and actual costs sit in adjacent pairs with distinct
    /// titles.
    /// </summary>
    public static CostValidationRule            PlannedCostsTotalCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedCostTitle };
    public static CostValidationRule            CostsTotalCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalCostTitle };
    public static CostValidationRule            TotalTollCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalTollCostTitle };
    public static CostValidationRule            TotalPlannedTollCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedTollCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerCostTitle };
    /// <summary>
    /// The average costs are per distance, per stop, and per quantity for sizes 1, 2 and 3. Each is
    /// kept in a planned and an actual version.
    /// </summary>
    public static CostValidationRule            PlannedCostsAverageCostPerDistanceValueValidator = new CostValidationRule { ValidatedProperty = ProjectResources.AveragePlannedCostPerDistanceTitle };
    public static CostValidationRule            CostsAverageCostPerDistanceValueValidator = new CostValidationRule { ValidatedProperty = ProjectResources.AverageCostPerDistanceTitle };
    public static CostValidationRule            PlannedCostsAverageCostPerStopValidator = new CostValidationRule { ValidatedProperty = ProjectResources.AveragePlannedCostPerStopTitle };
    public static CostValidationRule            CostsAverageCostPerStopValidator = new CostValidationRule { ValidatedProperty = ProjectResources.AverageCostPerStopTitle };
    /// <summary>
    /// These six titles are built with String.Format while the type is initialized, inserting a
    /// strategic size alias into a resource format string. For a format such as "Average cost per
    /// {0}" and an alias "Pallets", the stored title becomes "Average cost per Pallets". The string
    /// is computed once, so a later change to the alias returned by BusinessUnitAliasTool does not
    /// update these titles.
    /// </summary>
    public static CostValidationRule            PlannedCostsAverageCostPerQuantitySize1Validator = new CostValidationRule { ValidatedProperty = String.Format(ProjectResources.AveragePlannedCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize1Alias) };
    public static CostValidationRule            CostsAverageCostPerQuantitySize1Validator = new CostValidationRule { ValidatedProperty = String.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize1Alias) };
    public static CostValidationRule            PlannedCostsAverageCostPerQuantitySize2Validator = new CostValidationRule { ValidatedProperty = String.Format(ProjectResources.AveragePlannedCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize2Alias) };
    public static CostValidationRule            CostsAverageCostPerQuantitySize2Validator = new CostValidationRule { ValidatedProperty = String.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize2Alias) };
    public static CostValidationRule            PlannedCostsAverageCostPerQuantitySize3Validator = new CostValidationRule { ValidatedProperty = String.Format(ProjectResources.AveragePlannedCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize3Alias) };
    public static CostValidationRule            CostsAverageCostPerQuantitySize3Validator = new CostValidationRule { ValidatedProperty = String.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize3Alias) };
    /// <summary>
    /// The worker cost breakdown (total, fixed, distance, stop, hourly, per quantity and overtime)
    /// alternates planned and actual rules. The per-quantity pair is titled with the over-min-units
    /// resources.
    /// </summary>
    public static CostValidationRule            CostsTotalWorkerCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerFixedCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerFixedCostTitle };
    public static CostValidationRule            CostsTotalWorkerFixedCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerFixedCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerDistanceCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerDistanceCostTitle };
    public static CostValidationRule            CostsTotalWorkerDistanceCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerDistanceCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerStopCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerStopCostTitle };
    public static CostValidationRule            CostsTotalWorkerStopCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerStopCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerHourlyCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerHourlyCostTitle };
    public static CostValidationRule            CostsTotalWorkerHourlyCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerHourlyCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerPerQuantityCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerOverMinUnitsCostTitle };
    public static CostValidationRule            CostsTotalWorkerPerQuantityCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerOverMinUnitsCostTitle };
    public static CostValidationRule            PlannedCostsTotalWorkerOvertimeCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedWorkerOvertimeCostTitle };
    public static CostValidationRule            CostsTotalWorkerOvertimeCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalWorkerOvertimeCostTitle };
    /// <summary>
    /// The equipment cost breakdown (total, fixed, distance and time) follows the same
    /// planned/actual pairing as the worker costs above.
    /// </summary>
    public static CostValidationRule            PlannedCostsTotalEquipmentCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedEquipmentCostTitle };
    public static CostValidationRule            CostsTotalEquipmentCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalEquipmentCostTitle };
    public static CostValidationRule            PlannedCostsTotalEquipmentFixedCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedEquipmentFixedCostTitle };
    public static CostValidationRule            CostsTotalEquipmentFixedCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalEquipmentFixedCostTitle };
    public static CostValidationRule            PlannedCostsTotalEquipmentDistanceCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedEquipmentDistanceCostTitle };
    public static CostValidationRule            CostsTotalEquipmentDistanceCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalEquipmentDistanceCostTitle };
    public static CostValidationRule            PlannedCostsTotalEquipmentTimeCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalPlannedEquipmentTimeCostTitle };
    public static CostValidationRule            CostsTotalEquipmentTimeCostValidator = new CostValidationRule { ValidatedProperty = ProjectResources.TotalEquipmentTimeCostTitle };
    /// <summary>
    /// Fees, net revenue and profit reuse CostValidationRule. Net revenue and profit have no
    /// planned counterpart here.
    /// </summary>
    public static CostValidationRule            TotalFeeValidator = new CostValidationRule { ValidatedProperty = ProjectResources.FeesTitle };
    public static CostValidationRule            TotalPlannedFeeValidator = new CostValidationRule { ValidatedProperty = ProjectResources.PlannedFeesTitle };
    public static CostValidationRule            NetRevenueValidator = new CostValidationRule { ValidatedProperty = ProjectResources.NetRevenueTitle };
    public static CostValidationRule            ProfitValidator = new CostValidationRule { ValidatedProperty = ProjectResources.ProfitTitle };
    /// <summary>
    /// The mid-route depot stop counts use the reload titles. Like the stop, order, note and
    /// exception counts below, they accept 0 through 999999999.
    /// </summary>
    public static IntegerValidationRule         PlannedNumberOfMidRouteDepotStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.PlannedNumberOfReloadsTitle };
    public static IntegerValidationRule         NumberOfMidRouteDepotStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfReloadsTitle };
    public static IntegerValidationRule         PlannedNumberOfServiceableStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.PlannedNumberOfServiceableStopsTitle };
    public static IntegerValidationRule         NumberOfServiceableStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfServiceableStopsTitle };
    /// <summary>
    /// This is a decimal form of the serviceable-stop count, with the same 0M to 999999999M range
    /// and title as the integer rule above but Precision = 2. A value such as 12.5 can be checked
    /// here, which the integer rule's type cannot hold.
    /// </summary>
    public static DecimalValidationRule         NumberOfServiceableStopsSummaryValidator = new DecimalValidationRule { MinValue = 0M, MaxValue = 999999999M, Precision = 2, ValidatedProperty = ProjectResources.NumberOfServiceableStopsTitle };
    /// <summary>
    /// The completed serviceable-stop count has no planned counterpart. It uses the same nine-digit
    /// range as the other counts.
    /// </summary>
    public static IntegerValidationRule         NumberOfCompletedServiceableStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfCompletedServiceableStopsTitle };
    public static IntegerValidationRule         PlannedNumberOfNonServiceableStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.PlannedNumberOfNonServiceableStopsTitle };
    public static IntegerValidationRule         NumberOfNonServiceableStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfNonServiceableStopsTitle };
    /// <summary>
    /// The planned and actual layover stop counts are separate rule instances but both carry
    /// NumberOfLayoverStopsTitle.
    /// </summary>
    public static IntegerValidationRule         PlannedNumberOfLayoverStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfLayoverStopsTitle };
    public static IntegerValidationRule         NumberOfLayoverStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfLayoverStopsTitle };
    /// <summary>
    /// The locked and cancelled stop counts have no planned counterpart. They keep the 0 to
    /// 999999999 range.
    /// </summary>
    public static IntegerValidationRule         NumberOfLockedStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfLockedStopsTitle };
    public static IntegerValidationRule         NumberOfCancelledStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfCancelledStopsTitle };
    public static IntegerValidationRule         NumberOfOrdersValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfOrdersTitle };
    /// <summary>
    /// A decimal summary form of the order count, mirroring
    /// NumberOfServiceableStopsSummaryValidator: Precision = 2 with a 0M to 999999999M range.
    /// </summary>
    public static DecimalValidationRule         NumberOfOrdersSummaryValidator = new DecimalValidationRule { MinValue = 0M, MaxValue = 999999999M, Precision = 2, ValidatedProperty = ProjectResources.NumberOfOrdersTitle };
    /// <summary>
    /// The unacknowledged note and exception counts use the standard count range. Neither count is
    /// planned.
    /// </summary>
    public static IntegerValidationRule         NumberOfUnacknowledgedNotesValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfUnacknowledgedNotesTitle };
    public static IntegerValidationRule         NumberOfUnacknowledgedExceptionsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfUnacknowledgedExceptionsTitle };
    /// <summary>
    /// Distance rules set only a title, so their limits come from DistanceValidationRule. The
    /// distance difference is a DistanceValidationRule, while its percentage form is a double rule.
    /// </summary>
    public static DistanceValidationRule        TotalDistanceValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.TotalDistanceTitle };
    public static DistanceValidationRule        TotalDistanceDifferenceValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.TotalDistanceDifferenceTitle };
    /// <summary>
    /// The percentage difference is limited to 0.0 through 9999999.9 with Precision = 1, so a
    /// negative value falls outside the range. The same settings are repeated for the start,
    /// arrival, departure and completion percentage differences.
    /// </summary>
    public static DoubleValidationRule          TotalDistancePercentageDifferenceValidator = new DoubleValidationRule { ValidatedProperty = ProjectResources.TotalDistancePercentageDifferenceTitle, Precision = 1, MaxValue = 9999999.9, MinValue = 0.0 };
    public static DistanceValidationRule        TotalPlannedDistanceValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.TotalPlannedDistanceTitle };
    /// <summary>
    /// The directions distance reuses TotalDistanceTitle but is a DoubleValidationRule with
    /// Precision = 2 and no range. TotalDistanceValidator, by contrast, is a
    /// DistanceValidationRule.
    /// </summary>
    public static DoubleValidationRule          DirectionsDistanceValidator = new DoubleValidationRule { Precision = 2, ValidatedProperty = ProjectResources.TotalDistanceTitle };
    public static DescriptionValidationRule     RoutingSessionDescriptionValidator = new DescriptionValidationRule();
    /// <summary>
    /// The origin reference is required, like the destination.
    /// </summary>
    public static RequiredValidationRule        OriginValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.OriginTitle };
    /// <summary>
    /// The capacity rules for sizes 1 to 3 are default quantity rules without titles. They are
    /// three separate instances, so each can be adjusted independently.
    /// </summary>
    public static QuantitiesValidationRule      CapacitySize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      CapacitySize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      CapacitySize3Validator = new QuantitiesValidationRule();
    /// <summary>
    /// The rules for distance to the destination, planned and actual, use the same
    /// DistanceValidationRule type as the total distance rules.
    /// </summary>
    public static DistanceValidationRule        DistanceToDestinationValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.DistanceToDestinationTitle };
    public static DistanceValidationRule        PlannedDistanceToDestinationValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.PlannedDistanceToDestinationTitle };
    /// <summary>
    /// The counts of early and late missed windows use the 0 to 999999999 range. The planned
    /// versions here set no AllowNullValue, unlike PlannedNumberOfMissedTimeWindowsValidator.
    /// </summary>
    public static IntegerValidationRule         NumberOfMissedServiceWindowsEarlyValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.NumberOfMissedTimeWindowsEarlyTitle, MinValue = 0, MaxValue = 999999999 };
    public static IntegerValidationRule         PlannedNumberOfMissedServiceWindowsEarlyValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.PlannedNumberOfMissedTimeWindowsEarlyTitle, MinValue = 0, MaxValue = 999999999 };
    public static IntegerValidationRule         NumberOfMissedServiceWindowsLateValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.NumberOfMissedTimeWindowsLateTitle, MinValue = 0, MaxValue = 999999999 };
    public static IntegerValidationRule         PlannedNumberOfMissedServiceWindowsLateValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.PlannedNumberOfMissedTimeWindowsLateTitle, MinValue = 0, MaxValue = 999999999 };
    /// <summary>
    /// Delivery and then pickup quantities each have twelve default, untitled instances covering
    /// sizes 1 to 3 for both planned and actual values.
    /// </summary>
    public static QuantitiesValidationRule      TotalDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPlannedDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPlannedDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPlannedDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPickupQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPickupQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPickupQuantitiesSize3Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPlannedPickupQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPlannedPickupQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule      TotalPlannedPickupQuantitiesSize3Validator = new QuantitiesValidationRule();
    /// <summary>
    /// Arrival, departure, start and completion times use hour-minute string rules. Each time has a
    /// value and a planned version with its own title.
    /// </summary>
    public static HourMinuteStringValidationRule ArrivalTimeValueValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.ArrivalTimeTitle };
    public static HourMinuteStringValidationRule PlannedArrivalTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PlannedArrivalTimeTitle };
    public static HourMinuteStringValidationRule DepartureTimeValueValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.DepartureTimeTitle };
    public static HourMinuteStringValidationRule PlannedDepartureTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PlannedDepartureTimeTitle };
    public static HourMinuteStringValidationRule StartTimeValueValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.StartTimeTitle };
    public static HourMinuteStringValidationRule PlannedStartTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PlannedStartTimeTitle };
    /// <summary>
    /// The difference values use the hour-minute string rule, while the paired percentage uses a
    /// double rule with a 0.0 lower bound and one decimal place.
    /// </summary>
    public static HourMinuteStringValidationRule StartTimeDifferenceValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.RouteStartDifferenceTitle };
    public static DoubleValidationRule          StartTimePercentageDifferenceValidator = new DoubleValidationRule { ValidatedProperty = ProjectResources.RouteStartPercentageDifferenceTitle, Precision = 1, MaxValue = 9999999.9, MinValue = 0.0 };
    public static HourMinuteStringValidationRule ArrivalTimeDifferenceValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.ArrivalDifferenceTitle };
    public static DoubleValidationRule          ArrivalTimePercentageDifferenceValidator = new DoubleValidationRule { ValidatedProperty = ProjectResources.ArrivalPercentageDifferenceTitle, Precision = 1, MaxValue = 9999999.9, MinValue = 0.0 };
    public static HourMinuteStringValidationRule DepartureTimeDifferenceValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.DepartureDifferenceTitle };
    public static DoubleValidationRule          DepartureTimePercentageDifferenceValidator = new DoubleValidationRule { ValidatedProperty = ProjectResources.DeparturePercentageDifferenceTitle, Precision = 1, MaxValue = 9999999.9, MinValue = 0.0 };
    public static HourMinuteStringValidationRule CompleteTimeDifferenceValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.RouteCompleteDifferenceTitle };
    public static DoubleValidationRule          CompleteTimePercentageDifferenceValidator = new DoubleValidationRule { ValidatedProperty = ProjectResources.RouteCompletePercentageDifferenceTitle, Precision = 1, MaxValue = 9999999.9, MinValue = 0.0 };
    public static HourMinuteStringValidationRule CompleteTimeValueValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.CompleteTimeTitle };
    public static HourMinuteStringValidationRule PlannedCompleteTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.PlannedCompleteTimeTitle };
    /// <summary>
    /// The territory time unit number starts at 1, not 0 as the counts above do, so zero is outside
    /// its range. No title is set.
    /// </summary>
    public static IntegerValidationRule         TerritoryTimeUnitNumberValidator = new IntegerValidationRule { MinValue = 1, MaxValue = 999999999 };
    /// <summary>
    /// The territory identifier allows 32 characters. The territory description, on the next line,
    /// is also an IdentifierValidationRule, not a DescriptionValidationRule, with MaxLength = 128.
    /// </summary>
    public static IdentifierValidationRule      TerritoryIdentifierValidator = new IdentifierValidationRule { MaxLength = 32 };
    public static IdentifierValidationRule      TerritoryDescriptionValidator = new IdentifierValidationRule { MaxLength = 128 };
    /// <summary>
    /// The start date is optional: Required = false and AllowNullValue = true, so an empty date is
    /// allowed by configuration.
    /// </summary>
    public static ShortDateValidationRule       StartDateValueValidator = new ShortDateValidationRule { Required = false, AllowNullValue = true };
    /// <summary>
    /// The stem distance is bounded from 0.0 to 9.99999999E8, which equals 999999999.0. That
    /// matches the nine-digit ceiling of the counts, with two decimal places allowed. No title is
    /// set.
    /// </summary>
    public static DoubleValidationRule          StemDistanceValidator = new DoubleValidationRule {
                                                  MinValue = 0.0, 
                                                  MaxValue = 9.99999999E8, 
                                                  Precision = 2 
                                                };
    /// <summary>
    /// This is the only TimeSpanValidationRule in the list. It sets AllowZeroTime = true, so a zero
    /// stem travel time is explicitly permitted, and it carries StemTravelTimeTitle.
    /// </summary>
    public static TimeSpanValidationRule        StemTravelTimeValidator = new TimeSpanValidationRule {
                                                      AllowZeroTime = true,
                                                      ValidatedProperty = ProjectResources.StemTravelTimeTitle
                                                    };
    #endregion
    #endregion
  }
}
