/*
 * Holds one preconfigured validation-rule object per editable setting of the partial Region class,
 * each stored in a public static field. Each rule sets some of its bounds, precision, nullability,
 * length limit or required flag, and most also set a caption from ProjectResources naming the
 * setting. The file runs no logic of its own: the static field initializers run once when the
 * Region type is initialized, and every caller then shares the same rule instances. The rule
 * fields are not readonly, so reassigning one or changing a property on it affects every user of
 * Region from then on. A second group of readonly fields exposes single members of several enums,
 * and an EntityTypeAttributes instance describes the entity.
 */
using System;
using System.Diagnostics;
using PhoneNumbers;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Spatial;
using System.Xml.Serialization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Foundation.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class Region : BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware
    {
        #region "Static"

        #region "Validators"

        /// <summary>
        /// Sets Required to true explicitly. The Default* RequiredValidationRule fields further
        /// down set only a caption and leave Required at whatever the type starts with, so the two
        /// patterns are not interchangeable when adding a new required field.
        /// </summary>
        public static RequiredValidationRule BusinessUnitValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.BusinessUnitTitle };
        /// <summary>
        /// The range is 0.01 to 10 with Precision 3. The lower bound already has two decimals, and
        /// a value such as 0.125 has three. Zero lies below MinValue, so a zero radius falls
        /// outside the configured range.
        /// </summary>
        public static DoubleValidationRule ServiceRadiusValueValidator = new DoubleValidationRule { MaxValue = 10, MinValue = .01, Precision = 3, ValidatedProperty = ProjectResources.ServiceRadiusCaption };
        /// <summary>
        /// Three settings constrain this value together. 99.9 fits AllowedDigits 3 with Precision
        /// 1, but it exceeds MaxValue 99, so the range still excludes it even though the digit and
        /// precision settings do not.
        /// </summary>
        public static DoubleValidationRule InMotionSpeedThresholdValidator = new DoubleValidationRule { Precision = 1, MaxValue = 99, MinValue = 0, ValidatedProperty = ProjectResources.InMotionSpeedThresholdCaption, AllowedDigits = 3 };
        /// <summary>
        /// MinValue 100 puts values such as 0 or 50 below the range, and the five-digit MaxValue
        /// 99999 caps the top.
        /// </summary>
        public static IntegerValidationRule MaxUrgencyValidator = new IntegerValidationRule { MinValue = 100, MaxValue = 99999, ValidatedProperty = ProjectResources.MaxUrgencyCaption };
        /// <summary>
        /// This rule and the five road-class rules after it have identical settings: nullable,
        /// Precision 0, MinValue 1 and no MaxValue. Only the caption differs, so changing the
        /// policy for all road classes means editing each of the six fields.
        /// </summary>
        public static DoubleValidationRule InterstateValidator = new DoubleValidationRule { AllowNullValue = true, Precision = 0, MinValue = 1, ValidatedProperty = ProjectResources.InterstateCaption };
        public static DoubleValidationRule PrimaryValidator = new DoubleValidationRule { AllowNullValue = true, Precision = 0, MinValue = 1, ValidatedProperty = ProjectResources.PrimaryCaption };
        public static DoubleValidationRule SecondaryValidator = new DoubleValidationRule { AllowNullValue = true, Precision = 0, MinValue = 1, ValidatedProperty = ProjectResources.SecondaryCaption };
        public static DoubleValidationRule LocalValidator = new DoubleValidationRule { AllowNullValue = true, Precision = 0, MinValue = 1, ValidatedProperty = ProjectResources.LocalCaption };
        public static DoubleValidationRule RampValidator = new DoubleValidationRule { AllowNullValue = true, Precision = 0, MinValue = 1, ValidatedProperty = ProjectResources.RampCaption };
        public static DoubleValidationRule UnpavedValidator = new DoubleValidationRule { AllowNullValue = true, Precision = 0, MinValue = 1, ValidatedProperty = ProjectResources.UnpavedCaption };
        /// <summary>
        /// Constructed with no properties set, so it relies entirely on the
        /// IdentifierValidationRule type's initial settings and carries no caption from this file.
        /// </summary>
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        /// <summary>
        /// This is a separate instance from DescriptionValidator even though both are built the
        /// same way. A property changed on one leaves the other untouched.
        /// </summary>
        public static DescriptionValidationRule AutoCreateSessionDescriptionValidator = new DescriptionValidationRule();
        /// <summary>
        /// Uses the same HourMinuteStringValidationRule type as the worker-cost time and archive
        /// rules below. Only the caption is set here, so nothing in this file narrows the accepted
        /// range.
        /// </summary>
        public static HourMinuteStringValidationRule TransitMatrixBuildStartTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TransitMatrixBuildStartTimeTitle };

        /// <summary>
        /// Uses the nullable quantities rule for the base threshold. The three per-size rules below
        /// use the non-nullable QuantitiesValidationRule instead.
        /// </summary>
        public static NullableQuantitiesValidationRule DefaultsBulkThresholdValidator = new NullableQuantitiesValidationRule { ValidatedProperty = ProjectResources.BulkThresholdTitle };

        /// <summary>
        /// The caption is computed by String.Format once, during static initialization, from
        /// BulkThresholdSizeTitleFormat and the StrategicSize1Alias value read at that moment. If
        /// the alias changes afterwards, this caption keeps the old text for the life of the
        /// process.
        /// </summary>
        public static QuantitiesValidationRule DefaultsBulkThresholdSize1Validator =
         new QuantitiesValidationRule { ValidatedProperty = String.Format(ProjectResources.BulkThresholdSizeTitleFormat, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize1Alias) };

        /// <summary>
        /// Same once-only caption formatting as the Size1 rule, using the StrategicSize2Alias value
        /// read at type initialization.
        /// </summary>
        public static QuantitiesValidationRule DefaultsBulkThresholdSize2Validator =
            new QuantitiesValidationRule { ValidatedProperty = String.Format(ProjectResources.BulkThresholdSizeTitleFormat, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize2Alias) };

        /// <summary>
        /// Same once-only caption formatting, using the StrategicSize3Alias value read at type
        /// initialization.
        /// </summary>
        public static QuantitiesValidationRule DefaultsBulkThresholdSize3Validator =
            new QuantitiesValidationRule { ValidatedProperty = String.Format(ProjectResources.BulkThresholdSizeTitleFormat, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.StrategicSize3Alias) };

        /// <summary>
        /// These Default* required rules set only ValidatedProperty, each captioned from its own
        /// ProjectResources title.
        /// </summary>
        public static RequiredValidationRule DefaultLocationCategoryValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.LocationCategoryTitle };
        public static RequiredValidationRule DefaultServiceTimeTypeValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.ServiceTimeTypeTitle };
        public static RequiredValidationRule DefaultOrderClassValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.OrderClassEntityTitleSingular };
        public static RequiredValidationRule DefaultPackageTypeValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.PackageTypeTitle };
        public static RequiredValidationRule DefaultTimeWindowTypeValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.TimeWindowTypeTitle };
        public static RequiredValidationRule DefaultDepotValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.DepotTitle };
        public static RequiredValidationRule DefaultEquipmentTypeValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.EquipmentTypeTitle };
        /// <summary>
        /// Also sets only a caption, in the same pattern as the Default* rules above.
        /// </summary>
        public static RequiredValidationRule PerformanceSpeedBracketSetValidator = new RequiredValidationRule { ValidatedProperty = ProjectResources.SpeedBracketSetTitle };

        //fixed route cost validators
        public static DoubleValidationRule DefaultsWorkerCostFixedRouteCostValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.FixedRouteCostCaption
        };
        /// <summary>
        /// Helper-worker counterpart of the worker rule just above, with the same 9999999.9999
        /// ceiling (seven integer digits, four decimals) and no MinValue set. Every worker/helper
        /// pair in this block follows that layout, so a bound changed on one side usually needs the
        /// same change on the other.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostFixedRouteCostValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.FixedRouteCostHelperCaption
        };

        //min distance validators
        public static DoubleValidationRule DefaultsWorkerCostMinDistanceValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.MinDistanceCaption
        };
        /// <summary>
        /// Paired with the worker minimum-distance rule above. Only the caption differs.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostMinDistanceValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.MinDistanceHelperCaption
        };

        //min size validators
        public static DoubleValidationRule DefaultsWorkerCostMinSizeCountValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.MinSizeCountCaption
        };
        /// <summary>
        /// Paired with the worker minimum-size rule above, with the same ceiling and no floor or
        /// precision set.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostMinSizeCountValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.MinSizeCountHelperCaption
        };

        //min time validators
        public static HourMinuteStringValidationRule DefaultsWorkerCostMinTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.MinTimeCaption
        };
        /// <summary>
        /// Helper counterpart of the minimum-time rule. Neither side sets any range, only a
        /// caption.
        /// </summary>
        public static HourMinuteStringValidationRule DefaultsHelperWorkerCostMinTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.MinTimeHelperCaption
        };

        //minimum stops validators
        public static IntegerValidationRule DefaultsWorkerCostMinimumStopsValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 9999,
            ValidatedProperty = ProjectResources.MinimumStopsCaption
        };
        /// <summary>
        /// This integer pair is bounded 0 to 9999, four digits, unlike the decimal 9999999.9999
        /// ceiling used by the cost and rate rules around it. A value of 10000 falls above
        /// MaxValue.
        /// </summary>
        public static IntegerValidationRule DefaultsHelperWorkerCostMinimumStopsValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 9999,
            ValidatedProperty = ProjectResources.MinimumStopsHelperCaption
        };

        //overtime hours begin validators
        public static HourMinuteStringValidationRule DefaultsWorkerCostOvertimeHoursBeginValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.OvertimeHoursBeginCaption
        };
        /// <summary>
        /// Helper counterpart of the overtime-begin rule, configured identically apart from the
        /// caption.
        /// </summary>
        public static HourMinuteStringValidationRule DefaultsHelperWorkerCostOvertimeHoursBeginValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.OvertimeHoursBeginHelperCaption
        };

        //regular pay rate validators
        public static DoubleValidationRule DefaultsWorkerCostRegularPayRateValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.RegularPayRateCaption
        };
        /// <summary>
        /// Regular pay rate pair, with the shared 9999999.9999 ceiling and no floor set.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostRegularPayRateValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.RegularPayRateHelperCaption
        };

        //overtime pay rate validators
        public static DoubleValidationRule DefaultsWorkerCostOvertimePayRateValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.OvertimePayRateCaption
        };
        /// <summary>
        /// Overtime pay rate pair, with the same ceiling as the regular rate and no check linking
        /// the two fields.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostOvertimePayRateValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.OvertimePayRateHelperCaption
        };

        //per stop rate validators
        public static DoubleValidationRule DefaultsWorkerCostPerStopRateValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.PerStopRateCaption,
        };
        /// <summary>
        /// Per-stop rate pair, with the shared ceiling.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostPerStopRateValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.PerStopRateHelperCaption
        };

        //per distance rate validators
        public static DoubleValidationRule DefaultsWorkerCostPerDistanceRateValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.PerDistanceRateCaption
        };
        /// <summary>
        /// Per-distance rate pair, with the shared ceiling.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostPerDistanceRateValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.PerDistanceRateHelperCaption
        };

        //per size over min validators
        public static DoubleValidationRule DefaultsWorkerCostPerSizeOverMinValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.PerSizeOverMinCaption
        };
        /// <summary>
        /// Per-size-over-minimum pair, the last of the worker/helper blocks, with the shared
        /// ceiling.
        /// </summary>
        public static DoubleValidationRule DefaultsHelperWorkerCostPerSizeOverMinValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty =ProjectResources.PerSizeOverMinHelperCaption
        };

        /// <summary>
        /// Required is set to true on a days-of-week rule captioned from BusinessWeekTitle.
        /// </summary>
        public static DaysOfWeekValidationRule BusinessWeekValidator = new DaysOfWeekValidationRule { Required = true, ValidatedProperty = ProjectResources.BusinessWeekTitle };

        /// <summary>
        /// The caption is the literal "HoursMinutesToArchiveRoutes" rather than a ProjectResources
        /// string, so unlike its neighbours it does not vary with resource lookup.
        /// </summary>
        public static HourMinuteStringValidationRule HrMinToArchiveRoutesValidator = new HourMinuteStringValidationRule { ValidatedProperty = "HoursMinutesToArchiveRoutes" };
        /// <summary>
        /// The range is 0 to 10000 days, and 0 lies inside it.
        /// </summary>
        public static IntegerValidationRule DaysToArchiveRoutesValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 10000, ValidatedProperty = ProjectResources.DaysToArchiveRoutesValidatorCaption };
        /// <summary>
        /// The range is 1 to 99 days, so 0 falls below MinValue.
        /// </summary>
        public static IntegerValidationRule WorkerSelectRouteFromFutureDaysValidator = new IntegerValidationRule { MinValue = 1, MaxValue = 99, ValidatedProperty = ProjectResources.WorkerSelectFutureRouteDaysTitle };

        /// <summary>
        /// The range is 0 to 99.9 with Precision 1, so 100 lies above MaxValue.
        /// </summary>
        public static DoubleValidationRule GPSDistanceValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 99.9,
            Precision = 1,
            ValidatedProperty = ProjectResources.SendByDistanceTitle
        };

        /// <summary>
        /// new TimeSpan(0, 15, 0) is 15 minutes and new TimeSpan(0, 0, 30) is 30 seconds, so the
        /// configured interval runs from 30 seconds to 15 minutes with AllowZeroTime false. A
        /// 10-second value lies below MinValue.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule MobileDeviceGPSTimeValidator = new TimeSpanWithSecondsValidationRule
        {
            MaxValue = new TimeSpan(0, 15, 0),
            MinValue = new TimeSpan(0, 0, 30),
            AllowZeroTime = false,
            ValidatedProperty = ProjectResources.SendGPSByTimeTitle
        };

        /// <summary>
        /// Shares the 15-minute ceiling of the GPS time rule, but the floor is new TimeSpan(0, 1,
        /// 0), one minute. A 30-second value therefore fits the GPS rule and not this one.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule MobileDevicePollRateValidator = new TimeSpanWithSecondsValidationRule
        {
            MaxValue = new TimeSpan(0, 15, 0),
            MinValue = new TimeSpan(0, 1, 0),
            AllowZeroTime = false,
            ValidatedProperty = ProjectResources.PollRateTitle
        };

        /// <summary>
        /// Percentage bounds of 0 and 100 for the minimum route duration. The break-duration rule
        /// below uses the same bounds.
        /// </summary>
        public static IntegerValidationRule MobileDeviceMinimumRouteDurationPercentValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 100,
            ValidatedProperty = ProjectResources.MinimumRouteDurationPercentValidatorTitle
        };

        public static IntegerValidationRule MobileDeviceMinimumBreakDurationPercentValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 100,
            ValidatedProperty = ProjectResources.MinimumBreakDurationPercentValidatorTitle
        };

        /// <summary>
        /// AllowZeroTime is true and no MinValue or MaxValue is set, unlike
        /// MinimumStationaryDurationValidator further down.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule MinimumServiceTimeValidator = new TimeSpanWithSecondsValidationRule
        {
            AllowZeroTime = true,
            ValidatedProperty = ProjectResources.MinimumServiceTimeValidatorTitle
        };

        /// <summary>
        /// Same type as MinimumServiceTimeValidator but with AllowZeroTime false, so the two rules
        /// are configured differently for a zero duration.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule MinimumRouteCompletionTimeAtDepotValidator
            = new TimeSpanWithSecondsValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.MinimumRouteCompletionTimeAtDepotValidatorTitle
            };

        /// <summary>
        /// AllowZeroTime is true like the minimum service time rule, with only a caption otherwise.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule MinimumUnknownStopTimeValidator
            = new TimeSpanWithSecondsValidationRule
            {
                AllowZeroTime = true,
                ValidatedProperty = ProjectResources.MinimumUnknownStopTimeValidatorTitle
            };

        /// <summary>
        /// The departure, completion and future-timestamp tolerances below all use
        /// TimeSpanValidationRule rather than the WithSeconds variant, and all set AllowZeroTime to
        /// false. Switching a field to the other type changes which rule class performs the check.
        /// </summary>
        public static TimeSpanValidationRule EarlyRouteDepartureToleranceValidator
            = new TimeSpanValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.EarlyRouteDepartureToleranceTitle
            };

        /// <summary>
        /// Configured the same as the early-departure tolerance; only the caption differs.
        /// </summary>
        public static TimeSpanValidationRule LateRouteDepartureToleranceValidator
            = new TimeSpanValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.LateRouteDepartureToleranceTitle
            };

        /// <summary>
        /// AllowZeroTime false with no bounds, in the same pattern as the departure tolerances.
        /// </summary>
        public static TimeSpanValidationRule InactiveRouteCompletionTimeValidator
            = new TimeSpanValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.InactiveRouteCompletionTimeTitle
            };

        /// <summary>
        /// AllowZeroTime false with no bounds, in the same pattern as the departure tolerances.
        /// </summary>
        public static TimeSpanValidationRule FutureTimestampToleranceValidator
            = new TimeSpanValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.FutureTimestampToleranceTitle
            };

        /// <summary>
        /// The field is typed IntegerValidationRule but holds a
        /// FleetViewMissedServiceWindowThresholdMinutesValudationRule instance. Callers see only
        /// the base type, while calls to overridden virtual members run the derived type's code.
        /// Only MinValue 0 and the caption are set here, with no MaxValue.
        /// </summary>
        public static IntegerValidationRule FleetViewMissedServiceWindowThresholdMinutesValidator
            = new FleetViewMissedServiceWindowThresholdMinutesValudationRule
            {
                MinValue = 0,
                ValidatedProperty = ProjectResources.FleetViewMissedServiceWindowThresholdMinutesTitle
            };

        /// <summary>
        /// The range is 0 to 100 with Precision 1, so 100.5 lies above MaxValue.
        /// </summary>
        public static DoubleValidationRule MinimumTravelSpeedValidator
            = new DoubleValidationRule
            {
                Precision = 1,
                MinValue = 0,
                MaxValue = 100,
                ValidatedProperty = ProjectResources.MinimumTravelSpeedTitle
            };

        /// <summary>
        /// Both DateTimeValidationRule instances are created with no properties set, so neither
        /// carries a caption from this file.
        /// </summary>
        public static DateTimeValidationRule TransitMatrixLastBuildCompleteTimeValidator = new DateTimeValidationRule();
        public static DateTimeValidationRule TransitMatrixLastBuildRequestSendTimeValidator = new DateTimeValidationRule();

        /// <summary>
        /// The four turn penalty and avoidance rules all set AllowZeroTime true with no bounds, and
        /// left and right are configured identically.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule LeftTurnsPenaltyValidator = new TimeSpanWithSecondsValidationRule
        {
            AllowZeroTime = true,
            ValidatedProperty = ProjectResources.LeftTurnsPenalty
        };
        /// <summary>
        /// Left-turn avoidance time, allowing zero like the penalty above it.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule AdditionalTimeToAvoidLeftTurnsValidator = new TimeSpanWithSecondsValidationRule
        {
            AllowZeroTime = true,
            ValidatedProperty = ProjectResources.AdditionalTimeToAvoidLeftTurns
        };

        /// <summary>
        /// Right-turn penalty, mirroring LeftTurnsPenaltyValidator.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule RightTurnsPenaltyValidator = new TimeSpanWithSecondsValidationRule
        {
            AllowZeroTime = true,
            ValidatedProperty = ProjectResources.RightTurnsPenalty
        };
        /// <summary>
        /// Right-turn avoidance time, mirroring the left-turn avoidance rule.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule AdditionalTimeToAvoidRightTurnsValidator = new TimeSpanWithSecondsValidationRule
        {
            AllowZeroTime = true,
            ValidatedProperty = ProjectResources.AdditionalTimeToAvoidRightTurns
        };

        /// <summary>
        /// Uses TimeSpanValidationRule with AllowZeroTime false. This differs from
        /// MinimumServiceTimeValidator, which uses the WithSeconds type and allows zero.
        /// </summary>
        public static TimeSpanValidationRule TelematicsAutoArriveDepartMinimumServiceTimeValdiator =
            new TimeSpanValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.AutoArriveDepartMinimumServiceTime
            };
        /// <summary>
        /// Sets only MinValue 0 and MaxValue 100. Unlike most rules in this file, no
        /// ValidatedProperty caption is assigned.
        /// </summary>
        public static PercentValidationRule TelematicsAutoArriveDepartMinimumRouteDurationPercentValdiator = new PercentValidationRule
        {
            MinValue = 0,
            MaxValue = 100
        };

        /// <summary>
        /// Each of the five telematics provider string rules caps length at 128 and leaves Required
        /// at the type's initial value.
        /// </summary>
        public static StringValidationRule TelematicsProviderHostNameValidator = new StringValidationRule
        {

            MaxLength = 128,
            ValidatedProperty = ProjectResources.HostnameTitle
        };

        public static StringValidationRule TelematicsProviderDatabaseNameValidator = new StringValidationRule
        {

            MaxLength = 128,
            ValidatedProperty = ProjectResources.TelematicsProviderDatabaseNameTitle
        };

        public static StringValidationRule TelematicsProviderAPIValidator = new StringValidationRule
        {

            MaxLength = 128,
            ValidatedProperty = ProjectResources.TelematicsProviderAPITitle
        };

        public static StringValidationRule TelematicsProviderUserNameValidator = new StringValidationRule
        {

            MaxLength = 128,
            ValidatedProperty = ProjectResources.TelematicsProviderUserNameTitle
        };
        /// <summary>
        /// Same 128-character cap as the other provider fields, with no character-class settings.
        /// </summary>
        public static StringValidationRule TelematicsProviderPasswordValidator = new StringValidationRule
        {

            MaxLength = 128,
            ValidatedProperty = ProjectResources.TelematicsProviderPasswordTitle
        };

        /// <summary>
        /// The range is 1 to 14, so both 0 and 15 fall outside it.
        /// </summary>
        public static IntegerValidationRule IgnoreRoutesOlderThanValidator = new IntegerValidationRule
        {
            MinValue = 1,
            MaxValue = 14,
            ValidatedProperty = ProjectResources.IgnoreRoutesOlderThanTitle
        };
        /// <summary>
        /// Sets only a caption. AllowZeroTime is left unset here, unlike most neighbouring
        /// TimeSpanValidationRule fields.
        /// </summary>
        public static TimeSpanValidationRule PreRouteStartPollingTimeValidator
            = new TimeSpanValidationRule
            {
                ValidatedProperty = ProjectResources.PreRouteStartPollingTimeTitle
            };
        /// <summary>
        /// The floor, TimeSpan.FromSeconds(30), equals the 30-second MinValue of
        /// MobileDeviceGPSTimeValidator. No MaxValue or AllowZeroTime is set.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule MinimumStationaryDurationValidator
            = new TimeSpanWithSecondsValidationRule
            {
                MinValue = TimeSpan.FromSeconds(30),
                ValidatedProperty = ProjectResources.MinimumStationaryDurationValidatorTitle
            };
        /// <summary>
        /// AllowZeroTime false, using the minute-based TimeSpanValidationRule rather than the
        /// WithSeconds type of the stationary rule above.
        /// </summary>
        public static TimeSpanValidationRule MinimumIndeterminateStationaryDurationValidator
            = new TimeSpanValidationRule
            {
                AllowZeroTime = false,
                ValidatedProperty = ProjectResources.MinimumIndeterminateStationaryDurationValidatorTitle
            };
        /// <summary>
        /// Same 0 to 99.9 range as GPSDistanceValidator, but with Precision 3 instead of 1.
        /// </summary>
        public static DoubleValidationRule StationaryDistanceThresholdValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 99.9,
            Precision = 3,
            ValidatedProperty = ProjectResources.StationaryDistanceThresholdTitle
        };
        #endregion

        /// <summary>
        /// EntityTypeAttributes
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.RegionEntityTitlePlural,
            TitleSingular = ProjectResources.RegionEntityTitleSingular,
            IconImageSmall = ProjectResources.RegionIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            HasPermissions = true,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings =  true,
            IsSmartSearchable = true,
            IsUndeleteSupported = false
        };

        /// <summary>
        /// MaxValue 99999.99999 has five decimal places, matching Precision 5, and the floor is 0.
        /// </summary>
        public static DoubleValidationRule CostOfFuelValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 99999.99999,
            Precision = 5,
            ValidatedProperty = ProjectResources.CostOfFuelTitle
        };

        /// <summary>
        /// Nullable with a range of 1 to 9999. MatrixFriendValidator below allows up to 19999.
        /// </summary>
        public static IntegerValidationRule MatrixDistanceValidator = new IntegerValidationRule
        {
            AllowNullValue = true,
            MinValue = 1,
            MaxValue = 9999,
            ValidatedProperty = ProjectResources.MaxtrixDistanceTitle
        };

        /// <summary>
        /// Nullable with a range of 1 to 19999, so 0 falls below MinValue when a value is given.
        /// </summary>
        public static IntegerValidationRule MatrixFriendValidator = new IntegerValidationRule
        {
            AllowNullValue = true,
            MinValue = 1,
            MaxValue = 19999,
            ValidatedProperty = ProjectResources.MaxtrixFriendsTitle
        };

        /// <summary>
        /// Each of these readonly fields holds one enum member and cannot be reassigned after type
        /// initialization. Enums are value types, so each field stores the value itself.
        /// </summary>
        public static readonly DefaultHostMode DefaultHostModeEld = DefaultHostMode.Eld;
        public static readonly DefaultHostMode DefaultHostModeMixed = DefaultHostMode.Mixed;
        public static readonly DefaultHostMode DefaultHostModeAobrd = DefaultHostMode.Aobrd;

        /// <summary>
        /// Exposes the two RoutingSessionDay members, Same and Next.
        /// </summary>
        public static readonly RoutingSessionDay RoutingSessionDaySame = RoutingSessionDay.Same;
        public static readonly RoutingSessionDay RoutingSessionDayNext = RoutingSessionDay.Next;

        /// <summary>
        /// Field names use the AutoSequenceMethod prefix while the type is StopResequenceMethod.
        /// MoveNext, MoveLast and CancelStops map to MoveToNext, MoveToLast and Cancel.
        /// </summary>
        public static readonly StopResequenceMethod AutoSequenceMethodMoveNext = StopResequenceMethod.MoveToNext;
        public static readonly StopResequenceMethod AutoSequenceMethodMoveLast = StopResequenceMethod.MoveToLast;
        public static readonly StopResequenceMethod AutoSequenceMethodCancelStops = StopResequenceMethod.Cancel;

        /// <summary>
        /// ByEquipment and ByWorker map to QueryByEquipment and QueryByWorker, and Disabled maps to
        /// Disabled.
        /// </summary>
        public static readonly RouteAssignmentMode RouteAssignmentModeByEquipment = RouteAssignmentMode.QueryByEquipment;
        public static readonly RouteAssignmentMode RouteAssignmentModeByWorker = RouteAssignmentMode.QueryByWorker;
        public static readonly RouteAssignmentMode RouteAssignmentModeDisabled = RouteAssignmentMode.Disabled;

        /// <summary>
        /// Exposes three BreakAutoDepartureMethod members: Manual, ProjectedTime and GPS.
        /// </summary>
        public static readonly BreakAutoDepartureMethod BreakAutoDepartureMethodManual = BreakAutoDepartureMethod.Manual;
        public static readonly BreakAutoDepartureMethod BreakAutoDepartureMethodProjectedTime = BreakAutoDepartureMethod.ProjectedTime;
        public static readonly BreakAutoDepartureMethod BreakAutoDepartureMethodGPS = BreakAutoDepartureMethod.GPS;

        /// <summary>
        /// Exposes three MobileScanningOption members: Disabled, Checkoff and Increment.
        /// </summary>
        public static readonly MobileScanningOption MobileScanningOptionDisabled = MobileScanningOption.Disabled;
        public static readonly MobileScanningOption MobileScanningOptionCheckoff = MobileScanningOption.Checkoff;
        public static readonly MobileScanningOption MobileScanningOptionIncrement = MobileScanningOption.Increment;

        /// <summary>
        /// Exposes three MobileLoggingLevel members: Debug, Info and Warn.
        /// </summary>
        public static readonly MobileLoggingLevel MobileLoggingLevelDebug = MobileLoggingLevel.Debug;
        public static readonly MobileLoggingLevel MobileLoggingLevelInfo = MobileLoggingLevel.Info;
        public static readonly MobileLoggingLevel MobileLoggingLevelWarn = MobileLoggingLevel.Warn;

        /// <summary>
        /// Exposes three BreakArrivalDepartureMethod members: AccordingToSequence, BestFit and
        /// OnDutyStatusChanged.
        /// </summary>
        public static readonly BreakArrivalDepartureMethod BreakArrivalDepartureMethodAccordingToSequence = BreakArrivalDepartureMethod.AccordingToSequence;
        public static readonly BreakArrivalDepartureMethod BreakArrivalDepartureMethodBestFit = BreakArrivalDepartureMethod.BestFit;
        public static readonly BreakArrivalDepartureMethod BreakArrivalDepartureMethodOnDutyStatusChanged = BreakArrivalDepartureMethod.OnDutyStatusChanged;

        /// <summary>
        /// The field is typed StringValidationRule but holds a CarrierNameValidationRule. It is
        /// configured as optional with a 50-character limit.
        /// </summary>
        public static StringValidationRule CarrierNameValidator = new CarrierNameValidationRule
        {
            Required = false,
            MaxLength = 50,
            ValidatedProperty = ProjectResources.CarrierNameTitle
        };

        /// <summary>
        /// Typed as the ValidationRule base while holding a RequiredValidationRule. Its caption is
        /// the literal "Carrier" rather than a resource string.
        /// </summary>
        public static ValidationRule SelectedCarrierValidator = new RequiredValidationRule { Required = true, ValidatedProperty = "Carrier" };

        /// <summary>
        /// A DotNumberValidationRule behind a StringValidationRule field, set as optional with at
        /// most 9 characters.
        /// </summary>
        public static StringValidationRule DotNumberValidator = new DotNumberValidationRule
        {
            Required = false,
            MaxLength = 9,
            ValidatedProperty = ProjectResources.DotNumberTitle
        };

        /// <summary>
        /// A CanadianRegistrationNumberValidationRule, set as optional with at most 20 characters.
        /// </summary>
        public static StringValidationRule CanadianRegistrationNumberValidator = new CanadianRegistrationNumberValidationRule
        {
            Required = false,
            MaxLength = 20,
            ValidatedProperty = ProjectResources.CanadianRegistrationNumberTitle
        };

        /// <summary>
        /// Address1, City and PostalCode are required, with limits of 50, 50 and 10 characters.
        /// Address2 sets only MaxLength 50, with no caption.
        /// </summary>
        public static StringValidationRule Address1Validator = new StringValidationRule { Required = true, MaxLength = 50, ValidatedProperty = ProjectResources.Address1Title };
        public static StringValidationRule Address2Validator = new StringValidationRule { MaxLength = 50 };
        public static StringValidationRule CityValidator = new StringValidationRule { Required = true, MaxLength = 50, ValidatedProperty = ProjectResources.CityTitle };
        public static StringValidationRule PostalCodeValidator = new StringValidationRule { Required = true, MaxLength = 10, ValidatedProperty = ProjectResources.PostalCodeTitle };
        /// <summary>
        /// The field is typed IdentifierValidationRule and holds a NumericIdentifierValidationRule.
        /// Required is false, and no length or caption is set.
        /// </summary>
        public static IdentifierValidationRule PhoneNumberValidator = new NumericIdentifierValidationRule { Required = false };
        /// <summary>
        /// FaxNumberValidationRule with MaxLength 50. ContactPhoneNumberValidator at the end of the
        /// file uses the same type with MaxLength 20.
        /// </summary>
        public static StringValidationRule FaxNumberValidator = new FaxNumberValidationRule { MaxLength = 50 };

        /// <summary>
        /// A FleetNameValidationRule behind a StringValidationRule field, required with at most 50
        /// characters.
        /// </summary>
        public static StringValidationRule FleetNameValidator = new FleetNameValidationRule
        {
            Required = true,
            MaxLength = 50,
            ValidatedProperty = ProjectResources.HosFleetNameCaption
        };
        /// <summary>
        /// Fleet address and postal code keep the 50 and 10 limits of Address1Validator and
        /// PostalCodeValidator but do not set Required.
        /// </summary>
        public static StringValidationRule FleetAddressValidator = new StringValidationRule { MaxLength = 50, ValidatedProperty = ProjectResources.AddressTitle };
        public static StringValidationRule FleetPostalCodeValidator = new StringValidationRule { MaxLength = 10, ValidatedProperty = ProjectResources.PostalCodeTitle };

        /// <summary>
        /// The range is 0 to 99 with no Precision set, unlike most other double rules here.
        /// </summary>
        public static DoubleValidationRule MaxConveyanceDistanceValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 99,
            ValidatedProperty = ProjectResources.WorkerMaxConveyanceDistance
        };

        /// <summary>
        /// The range is 0 to 10, so 11 lies above MaxValue.
        /// </summary>
        public static IntegerValidationRule UvaMilesThresholdValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 10,
            ValidatedProperty = ProjectResources.HosUvaMilesThresholdCaption
        };

        /// <summary>
        /// Both hours-of-service rules set Required to true: one for the enabled rule set, one for
        /// the default rule.
        /// </summary>
        public static RequiredValidationRule HosEnabledRulesValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.HosEnabledRules };
        public static RequiredValidationRule HosDefaultRuleValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.HosDefaultRule };

        /// <summary>
        /// Sets only a 15-character limit and a caption.
        /// </summary>
        public static StringValidationRule IftaAccountNumberValidator = new StringValidationRule { MaxLength = 15, ValidatedProperty = ProjectResources.IftaAccountNumberTitle };

        /// <summary>
        /// Required, with AlphaNumeric true and AllowSpaces false. No MaxLength is set, so this
        /// rule adds no length limit.
        /// </summary>
        public static StringValidationRule CameraPasswordValidator = new StringValidationRule
        {
            Required = true,
            AlphaNumeric = true,
            AllowSpaces = false,
            ValidatedProperty = ProjectResources.CameraPasswordTitle
        };

        /// <summary>
        /// State and country set Required but no MaxLength.
        /// </summary>
        public static StringValidationRule StateValidator = new StringValidationRule { Required = true, ValidatedProperty = ProjectResources.StateProvinceTitle };
        public static StringValidationRule CountryValidator = new StringValidationRule { Required = true, ValidatedProperty = ProjectResources.CountryTitle };

        /// <summary>
        /// These three size-alias rules are optional with a 254-character limit, each captioned
        /// from the ProjectResources entry of the same name.
        /// </summary>
        public static StringValidationRule SpSize1Alias = new StringValidationRule { Required = false, MaxLength = 254, ValidatedProperty = ProjectResources.SpSize1Alias };
        public static StringValidationRule SpSize2Alias = new StringValidationRule { Required = false, MaxLength = 254, ValidatedProperty = ProjectResources.SpSize2Alias };
        public static StringValidationRule SpSize3Alias = new StringValidationRule { Required = false, MaxLength = 254, ValidatedProperty = ProjectResources.SpSize3Alias };

        /// <summary>
        /// The range is 0 to 10000, so 10001 lies above MaxValue.
        /// </summary>
        public static IntegerValidationRule RpmThresholdValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 10000,
            ValidatedProperty = ProjectResources.RpmOptimumThresholdTitle
        };

        /// <summary>
        /// Sets AllowNullValue to true on a TimeSpanValidationRule, the only field of that type in
        /// this file that does so.
        /// </summary>
        public static TimeSpanValidationRule MinimumTravelTimeConsideredBeforeNextStopValidator
            = new TimeSpanValidationRule
            {
                AllowNullValue = true,
                ValidatedProperty = ProjectResources.MinTravelTimeConsideredBeforeNextStopCaption
            };

        /// <summary>
        /// Required, with no length limit set.
        /// </summary>
        public static StringValidationRule IftaFederalIdNumberValidator = new StringValidationRule { Required = true, ValidatedProperty = ProjectResources.IftaFederalIdNumberTitle };

        /// <summary>
        /// The field is typed StringValidationRule and holds the same FaxNumberValidationRule type
        /// as FaxNumberValidator, but its MaxLength is 20 instead of 50 and it sets no caption.
        /// </summary>
        public static StringValidationRule ContactPhoneNumberValidator = new FaxNumberValidationRule { MaxLength = 20 };
        #endregion 
    }


}
