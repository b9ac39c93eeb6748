/*
 * Builds a fixed set of property descriptors for route scoring values and exposes them one by one
 * and as a single list. The constructor creates every descriptor. Each gets a snake-case
 * identifier (one is PascalCase), a property path made by putting the optional propertyNameAndDot
 * prefix in front of a fixed name, and TEntityType as the owning type. Integer and double scores
 * take their display and summary formats from two shared static validation rules. The two TimeSpan
 * scores use a resource time format and a custom summary type. Nothing has to be called after
 * construction, and the getters only return what the constructor stored.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using System.Collections.Generic;
    using DevExpress.Data;
    using Common.Core.EntityDescriptors;
    using Common.Core.Models;
    using Common.Core.Validation;
    using Resources;

    /// <summary>
    /// Класс описатель свойств сущности "Route" for Apex Scores Client
    /// </summary>
    public class RouteScoresPropertyDescriptorList<TEntityType> : EntityPropertyDescriptorList<TEntityType>
    {
        #region Fields

        #region ValidationRules

        /// <summary>
        /// Static, so every instance of every closed generic type shares this one rule object. In
        /// this file only its Expression is read, as both the FormatExpression and the
        /// SummaryFormatExpression of the double-valued scores.
        /// </summary>
        private static readonly DoubleValidationRule _algoScoringDoubleValidationRule = new DoubleValidationRule { MaxValue = 999999999.0, MinValue = 0.0, Precision = 4 };
        /// <summary>
        /// Integer counterpart of the double rule. Its Expression formats the int-valued counts and
        /// their sums: sequence violations, illegal positions, unrouted stops, and missing and
        /// out-of-sequence template stops.
        /// </summary>
        private static readonly IntegerValidationRule _algoScoringIntegerValidationRule = new IntegerValidationRule { MaxValue = 99999, MinValue = 0 };
        #endregion

        /// <summary>
        /// Holds the same fifteen descriptor instances as the fields below, in the order the
        /// constructor lists them, so a caller can take every scoring descriptor in one step.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _algoScoringPropertyDescriptors;
        /// <summary>
        /// Each descriptor field is assigned once in the constructor and never replaced, so a
        /// getter and the list refer to the same object. A setting changed on a descriptor through
        /// its getter is therefore also seen through AlgoScoringPropertyDescriptors.
        /// </summary>
        private readonly EntityPropertyDescriptor _buildingDeliverySequenceViolationsMetric;
        private readonly EntityPropertyDescriptor _distanceMetric;
        private readonly EntityPropertyDescriptor _distanceOutsideOfCellMetric;
        private readonly EntityPropertyDescriptor _lastTotalPenalty;
        private readonly EntityPropertyDescriptor _lastEstimatedAverageStopCost;
        private readonly EntityPropertyDescriptor _nonCostPenalty;
        private readonly EntityPropertyDescriptor _nonTemplateStopsInIllegalPositionMetric;
        private readonly EntityPropertyDescriptor _quantitiesNormalizedVarianceMetric;
        private readonly EntityPropertyDescriptor _runTimeVarianceMetric;
        private readonly EntityPropertyDescriptor _solutionTotalUnroutedStopsInMetric;
        private readonly EntityPropertyDescriptor _stopDistanceFromCentroidMetric;
        private readonly EntityPropertyDescriptor _templateStopsMissingMetric;
        private readonly EntityPropertyDescriptor _timeOverPreferredTimeMetric;
        /// <summary>
        /// This field and _weightedMissedTimeWindowMetric have no getter of their own. Outside this
        /// class they can be reached only through AlgoScoringPropertyDescriptors.
        /// </summary>
        private readonly EntityPropertyDescriptor _templateStopsOutOfSequenceMetric;
        private readonly EntityPropertyDescriptor _weightedMissedTimeWindowMetric;

        #endregion

        #region Properties

        /// <summary>
        /// Дескриптор свойства "BuildingDeliverySequenceViolationsMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor BuildingDeliverySequenceViolationsMetric
        {
            // Every getter here returns the instance built in the constructor; none of them builds
            // or copies anything.
            get { return _buildingDeliverySequenceViolationsMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "DistanceMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor DistanceMetric
        {
            get { return _distanceMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "DistanceOutsideOfCellMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor DistanceOutsideOfCellMetric
        {
            get { return _distanceOutsideOfCellMetric; }
        }
        /// <summary>
        /// Дескриптор свойства "LastTotalPenalty" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor LastTotalPenalty
        {
            get { return _lastTotalPenalty; }
        }

        /// <summary>
        /// Дескриптор свойства "LastEstimatedAverageStopCost" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor LastEstimatedAverageStopCost
        {
            get { return _lastEstimatedAverageStopCost; }
        }

        /// <summary>
        /// Дескриптор свойства "NonCostPenalty" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor NonCostPenalty
        {
            get { return _nonCostPenalty; }
        }

        /// <summary>
        /// Дескриптор свойства "NonTemplateStopsInIllegalPositionMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor NonTemplateStopsInIllegalPositionMetric
        {
            get { return _nonTemplateStopsInIllegalPositionMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "QuantitiesNormalizedVarianceMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor QuantitiesNormalizedVarianceMetric
        {
            get { return _quantitiesNormalizedVarianceMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "RunTimeVarianceMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor RunTimeVarianceMetric
        {
            get { return _runTimeVarianceMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "SolutionTotalUnroutedStopsInMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor SolutionTotalUnroutedStopsInMetric
        {
            get { return _solutionTotalUnroutedStopsInMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "StopDistanceFromCentroidMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor StopDistanceFromCentroidMetric
        {
            get { return _stopDistanceFromCentroidMetric; }
        }

        /// <summary>
        /// Дескриптор свойства "TemplateStopsMissingMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor TemplateStopsMissingMetric
        {
            get { return _templateStopsMissingMetric; }
        }
        /// <summary>
        /// Дескриптор свойства "TimeOverPreferredTimeMetric" объекта "Route"
        /// </summary>
        public EntityPropertyDescriptor TimeOverPreferredTimeMetric
        {
            get { return _timeOverPreferredTimeMetric; }
        }

        /// <summary>
        /// Дескриптор свойств сущности "Route", относящихся к сущности "Algo"
        /// </summary>
        public List<EntityPropertyDescriptor> AlgoScoringPropertyDescriptors
        {
            // Returns the list object itself, not a copy, so an item a caller adds or removes
            // changes what every later caller of this property sees.
            get { return _algoScoringPropertyDescriptors; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="propertyNameAndDot">Имя свойства и точка</param>
        public RouteScoresPropertyDescriptorList(string propertyNameAndDot = null)
        {
            // The path is built with string.Format, and a null argument formats as an empty
            // string. With propertyNameAndDot = "Route." the path is
            // "Route.BuildingDeliverySequenceViolationsMetric"; with the default null it is just
            // "BuildingDeliverySequenceViolationsMetric". No dot is added here, so the prefix must
            // already end in one: "Route" would give
            // "RouteBuildingDeliverySequenceViolationsMetric". This integer count is summed, and
            // both the value and the sum use the integer rule's Expression.
            _buildingDeliverySequenceViolationsMetric = new EntityPropertyDescriptor(
                "building_delivery_sequence_violations_metric",
                string.Format("{0}BuildingDeliverySequenceViolationsMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.BuildingDeliverySequenceViolationsMetricTitle,
                Type = typeof(int),
                FormatExpression =  _algoScoringIntegerValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringIntegerValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // Double scores follow the same pattern as the integer counts, but take both formats
            // from the shared double rule. This one is summed.
            _distanceMetric = new EntityPropertyDescriptor(
                "distance_metric",
                string.Format("{0}DistanceMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.DistanceMetricTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            _distanceOutsideOfCellMetric = new EntityPropertyDescriptor(
                "distance_outside_of_cell_metric",
                string.Format("{0}DistanceOutsideOfCellMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.DistanceOutsideOfCellMetricTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // Unlike the other double scores, this one sets no SummaryType and no
            // SummaryFormatExpression. It keeps whatever EntityPropertyDescriptor uses when they
            // are not set and is not given a sum here.
            _lastEstimatedAverageStopCost = new EntityPropertyDescriptor(
                "last_estimated_average_stop_cost",
                string.Format("{0}LastEstimatedAverageStopCost", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.LastEstimatedAverageStopCostTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // The path for this descriptor is built from "RouteLastTotalPenalty", not from the
            // getter's name LastTotalPenalty. With a null prefix the path is
            // "RouteLastTotalPenalty", and with "Route." it is "Route.RouteLastTotalPenalty".
            // Anything that binds by path has to use that form.
            _lastTotalPenalty = new EntityPropertyDescriptor(
                "last_total_penalty",
                string.Format("{0}RouteLastTotalPenalty", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.LastTotalPenaltyTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // Uses the same Route-prefixed path form as _lastTotalPenalty, so with a null prefix
            // the path is "RouteNonCostPenalty".
            _nonCostPenalty = new EntityPropertyDescriptor(
                "non_cost_penalty",
                string.Format("{0}RouteNonCostPenalty", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.NonCostPenaltyTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // The identifier is written "nontemplate_…" with no underscore between non and
            // template, while the path keeps NonTemplate. Any lookup by identifier must use the
            // exact string.
            _nonTemplateStopsInIllegalPositionMetric = new EntityPropertyDescriptor(
                "nontemplate_stops_in_illegal_position_metric",
                string.Format("{0}NonTemplateStopsInIllegalPositionMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.NonTemplateStopsInIllegalPositionMetricTitle,
                Type = typeof(int),
                FormatExpression = _algoScoringIntegerValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringIntegerValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // The normalized variance is a double, so it uses the double rule and is summed like
            // the distance scores.
            _quantitiesNormalizedVarianceMetric = new EntityPropertyDescriptor(
                "quantities_normalized_variance_metric",
                string.Format("{0}QuantitiesNormalizedVarianceMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.QuantitiesNormalizedVarianceMetricTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // The TimeSpan value takes its format from the HourMinuteSecondStringFormat resource,
            // not from a validation rule. SummaryType is Custom rather than Sum and no
            // SummaryFormatExpression is set, so this value is not given a plain sum here.
            _runTimeVarianceMetric = new EntityPropertyDescriptor(
                "run_time_variance_metric",
                string.Format("{0}RunTimeVarianceMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.RunTimeVarianceMetricTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = ProjectResources.HourMinuteSecondStringFormat,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // An integer count of unrouted stops, summed and formatted with the integer rule like
            // the other counts.
            _solutionTotalUnroutedStopsInMetric = new EntityPropertyDescriptor(
                "solution_total_unrouted_stops_in_metric",
                string.Format("{0}SolutionTotalUnroutedStopsInMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.SolutionTotalUnroutedStopsInMetricTitle,
                Type = typeof(int),
                FormatExpression = _algoScoringIntegerValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringIntegerValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // A summed double, formatted with the shared double rule like the distance scores.
            _stopDistanceFromCentroidMetric = new EntityPropertyDescriptor(
                "stop_distance_from_centroid_metric",
                string.Format("{0}StopDistanceFromCentroidMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.StopDistanceFromCentroidMetricTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // This identifier is PascalCase, matching its path name, while the other descriptors
            // use snake-case identifiers. A lookup by identifier has to use
            // "TemplateStopsMissingMetric".
            _templateStopsMissingMetric = new EntityPropertyDescriptor(
                "TemplateStopsMissingMetric",
                string.Format("{0}TemplateStopsMissingMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TemplateStopsMissingMetricTitle,
                Type = typeof(int),
                FormatExpression = _algoScoringIntegerValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringIntegerValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            _templateStopsOutOfSequenceMetric = new EntityPropertyDescriptor(
                "template_stops_out_of_sequence_metric",
                string.Format("{0}TemplateStopsOutOfSequenceMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TemplateStopsOutOfSequenceMetricTitle,
                Type = typeof(int),
                FormatExpression = _algoScoringIntegerValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringIntegerValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // The second TimeSpan score, set up the same way as _runTimeVarianceMetric, with the
            // time format resource and a custom summary type.
            _timeOverPreferredTimeMetric = new EntityPropertyDescriptor(
                "time_over_preferred_time_metric",
                string.Format("{0}TimeOverPreferredTimeMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeOverPreferredTimeMetricTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = ProjectResources.HourMinuteSecondStringFormat,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };

            // A summed double score. It is built last but sits fourth in the list below.
            _weightedMissedTimeWindowMetric = new EntityPropertyDescriptor(
                "weighted_missed_time_window_metric",
                string.Format("{0}WeightedMissedTimeWindowMetric", propertyNameAndDot),
                typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.WeightedMissedTimeWindowMetricTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = _algoScoringDoubleValidationRule.Expression,
                PlotInfoDisplay = DisplayMode.ReadOnly
            };
            
            // Collects all fifteen descriptors, each exactly once. Callers enumerating
            // AlgoScoringPropertyDescriptors see this list order, not the field or construction
            // order, beginning with the estimated average stop cost and the two penalties. A new
            // score needs a field, a constructor block and an entry here, or it will not appear in
            // the list.
            _algoScoringPropertyDescriptors = new List<EntityPropertyDescriptor>
                {
                  _lastEstimatedAverageStopCost,
                  _lastTotalPenalty,
                  _nonCostPenalty,
                  _weightedMissedTimeWindowMetric,
                  _distanceMetric,
                  _distanceOutsideOfCellMetric,
                  _nonTemplateStopsInIllegalPositionMetric,
                  _quantitiesNormalizedVarianceMetric,
                  _runTimeVarianceMetric,
                  _solutionTotalUnroutedStopsInMetric,
                  _stopDistanceFromCentroidMetric,
                  _templateStopsMissingMetric,
                  _templateStopsOutOfSequenceMetric,
                  _timeOverPreferredTimeMetric,
                  _buildingDeliverySequenceViolationsMetric,
                };
        }
        #endregion
    }
}
