/*
 * Declares shared, static validation rules for the editable settings of PassAttributes, one rule
 * per setting, each labelled with a display title from ProjectResources. The fields are
 * initialised once, when the type is first used, and every caller shares the same rule instances,
 * so changing a rule's properties at run time affects every form that uses it. Whether a rule sets
 * AllowNullValue matches the type of its property: nullable properties get it, and non-nullable
 * TimeSpan properties leave it unset.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class PassAttributes
    {
        
		/// <summary>
		/// AdjustStartEarly is a non-nullable TimeSpan, so this rule leaves AllowNullValue unset,
		/// and so does the AdjustStartLate rule below.
		/// </summary>
		public static HourMinuteStringValidationRule CommonAttributesAdjustStartEarlyValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.AdjustStartEarlyTitle,
		};

		public static HourMinuteStringValidationRule CommonAttributesAdjustStartLateValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.AdjustStartLateTitle,
		};

		/// <summary>
		/// MaxWaitTimePerStop is a TimeSpan?, so an empty value is allowed here and means no wait
		/// limit is stored.
		/// </summary>
		public static HourMinuteStringValidationRule CommonAttributesMaxWaitTimePerStopValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MaxWaitTimePerStopTitle,
			AllowNullValue = true,
		};

		public static HourMinuteStringValidationRule CommonAttributesMaxWaitTimeForTimeOfDayRestrictionValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MaxWaitTimePerStopTitle,
			AllowNullValue = true,
		};
		/// <summary>
		/// Checks the hour-minute form of the start value; the StartTime string itself has a
		/// separate length rule further down.
		/// </summary>
		public static HourMinuteStringValidationRule CommonAttributesStartValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.StartTimeCaption
		};
		public static HourMinuteStringValidationRule CommonAttributesAdjustStartValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.AdjustStartTimeTitle,
		};
		/// <summary>
		/// MaximumRunTime, PostRouteTime, PreRouteTime and PreferredRunTime are non-nullable
		/// TimeSpans, so their rules do not set AllowNullValue.
		/// </summary>
		public static HourMinuteStringValidationRule CommonAttributesMaximumRunTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MaximumRuntimeTitle,
		};
		/// <summary>
		/// MaximumTravelTime is a TimeSpan?, so it may be left empty.
		/// </summary>
		public static HourMinuteStringValidationRule CommonAttributesMaximumTravelTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MaximumTravelTimeTitle,
			AllowNullValue = true,
		};
		public static HourMinuteStringValidationRule CommonAttributesMaximumLayoverDurationValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MaximumLayoverDurationTitle,
			AllowNullValue = true,
		};
		public static HourMinuteStringValidationRule CommonAttributesMinimumLayoverDurationValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MinimumLayoverDurationTitle,
			AllowNullValue = true,
		};
		public static HourMinuteStringValidationRule CommonAttributesPostRouteTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.PostRouteTimeTitle,
		};
		public static HourMinuteStringValidationRule CommonAttributesPreRouteTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.PreRouteTimeTitle,
		};
		public static HourMinuteStringValidationRule CommonAttributesPreferredRunTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.PreferredRuntimeTitle,
		};
		/// <summary>
		/// MaxServiceStops is an int?, so null is accepted; otherwise the bounds are 1 and
		/// 999999999, and 999999999 still fits in an int.
		/// </summary>
		public static IntegerValidationRule CommonAttributesMaxServiceStopsValidator = new IntegerValidationRule
		{
			ValidatedProperty = ProjectResources.MaxServiceStopsTitle,
			MinValue = 1,
			MaxValue = 999999999,
			AllowNullValue = true,
		};
		/// <summary>
		/// Sets bounds of 1 and 99 for the multi-day layover count, with empty allowed.
		/// </summary>
		public static IntegerValidationRule CommonAttributesMultiDayRoutingOptionsMultiDayMaxLayoversValidator = new IntegerValidationRule
		{
			ValidatedProperty = ProjectResources.MultiDayMaxLayoversTitle,
			MinValue = 1,
			MaxValue = 99,
			AllowNullValue = true,
		};
		public static HourMinuteStringValidationRule CommonAttributesMultiDayRoutingOptionsMaximumLayoverDurationValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MaxLayoverDurationTitle,
			AllowNullValue = true,
		};
		public static HourMinuteStringValidationRule CommonAttributesMultiDayRoutingOptionsMinimumLayoverDurationValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = ProjectResources.MinLayoverDurationTitle,
			AllowNullValue = true,
		};
		/// <summary>
		/// The bounds 0 and 100 are written as whole percentages, and null matches the double?
		/// property.
		/// </summary>
		public static PercentValidationRule CommonAttributesMinimumPercentOfPreferredTimeValidator = new PercentValidationRule
		{
			ValidatedProperty = ProjectResources.MinimumPercentOfPreferredTimeTitle,
			MinValue = 0,
			MaxValue = 100,
			AllowNullValue = true,
		};
		public static PercentValidationRule CommonAttributesRouteMinimumPercentOfCapacityValidator = new PercentValidationRule
		{
			ValidatedProperty = ProjectResources.MinimumPercentOfCapacityTitle,
			MinValue = 0,
			MaxValue = 100,
			AllowNullValue = true,
		};
		/// <summary>
		/// StartTime is kept as a string and parsed by the Start property, so this rule only caps
		/// its length at 256 characters.
		/// </summary>
		public static StringValidationRule CommonAttributesStartTimeValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.StartTimeTitle,
			MaxLength = 256
		};
		/// <summary>
		/// The label is built once, during static initialisation, by formatting the current Size1
		/// alias into MaxRouteQuantityFormat. A later change to the alias does not change this
		/// label, and the same holds for the Size2 and Size3 rules.
		/// </summary>
		public static QuantitiesValidationRule CommonAttributesReloadOptionsMaxRouteQuantitySize1Validator = new QuantitiesValidationRule
		{
			ValidatedProperty = string.Format(ProjectResources.MaxRouteQuantityFormat, BusinessUnitAliasTool.Size1),
			AllowNullValue = true
		};
		public static QuantitiesValidationRule CommonAttributesReloadOptionsMaxRouteQuantitySize2Validator = new QuantitiesValidationRule
		{
			ValidatedProperty = string.Format(ProjectResources.MaxRouteQuantityFormat, BusinessUnitAliasTool.Size2),
			AllowNullValue = true
		};
		public static QuantitiesValidationRule CommonAttributesReloadOptionsMaxRouteQuantitySize3Validator = new QuantitiesValidationRule
		{
			ValidatedProperty = string.Format(ProjectResources.MaxRouteQuantityFormat, BusinessUnitAliasTool.Size3),
			AllowNullValue = true
		};
		/// <summary>
		/// Sets selectors to at most 10 characters, no spaces and upper-case input. CharacterCasing
		/// comes from WPF, which ties this model to System.Windows.Controls.
		/// </summary>
		public static StringValidationRule CommonAttributesSelectorValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.SelectorsTitle,
			Required = false,
			MaxLength = 10,
			AllowSpaces = false,
			CharacterCasing = System.Windows.Controls.CharacterCasing.Upper,
		};
		public static StringValidationRule CommonAttributesUploadSelectorValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.UploadSelectorsTitle,
			Required = false,
			MaxLength = 10,
			AllowSpaces = false,
			CharacterCasing = System.Windows.Controls.CharacterCasing.Upper,
		};
		public static IdentifierValidationRule CommonServiceLocationZoneValidator = new IdentifierValidationRule
		{
			ValidatedProperty = ProjectResources.ZoneTitle,
			Required = false,
		};

		/// <summary>
		/// Required is false because CellSetEntityKey is a long?; the CellSet setter stores a null
		/// key when it is given null.
		/// </summary>
		public static RequiredValidationRule CommonAttributesCellSetValidator = new RequiredValidationRule
		{
			ValidatedProperty = ProjectResources.CellSetEntityTitleSingular,
			Required = false
		};
		/// <summary>
		/// Sets the route identifier seed to at most 16 characters, with empty allowed.
		/// </summary>
		public static IdentifierValidationRule CommonAttributesRouteIdentifierSeedValidator = new IdentifierValidationRule
		{
			ValidatedProperty = ProjectResources.RouteIdentifierSeedTitle,
			Required = false,
			MaxLength = 16
		};
	}
}
