/*
 * Builds one fixed set of display descriptors for the cost figures carried on a route-like entity,
 * so grids, summaries and plots can show them. The constructor creates every descriptor once,
 * binding each to a path made from the supplied property name and a member name. The read-only
 * properties then hand out those same instances. Totals get an Average summary and a validation
 * rule, and a validator's expression also supplies the display format; per-unit averages get no
 * summary and no rule. Nothing is shared between instances, and no call order is needed beyond
 * construction.
 */
using System;


using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

using DevExpress.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    ///  <summary>
    ///  Provides the definition of the Cost entity properties.<br/>
    ///  The descriptors are used for configuring the Resource Event plug-in.
    ///  </summary>
    public class RouteCostsPropertyDescriptorList
    {
        #region Descriptors

		/// <summary>
		/// Public so other code can find the total-cost descriptor by identifier without holding
		/// this instance; the constructor passes this same constant when it builds that descriptor,
		/// so the two cannot drift apart.
		/// </summary>
		public const string TotalCostDescriptorIdentifier = "total_cost";
		 
        /// <summary>
        /// Each field is assigned only in the constructor, and each property below returns its
        /// field unchanged, so every read yields the same descriptor object for the life of the
        /// instance.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalCost;
        private readonly EntityPropertyDescriptor _totalTollCost;
        /// <summary>
        /// The only client descriptor in the set, because average cost per distance is bound as a
        /// composite DistanceCost value with a separate value path rather than as a plain double.
        /// </summary>
        private readonly ClientPropertyDescriptor _averageCostPerDistance;
        private readonly EntityPropertyDescriptor _averageCostPerStop;
        private readonly EntityPropertyDescriptor _averageCostPerQuantitySize1;
        private readonly EntityPropertyDescriptor _averageCostPerQuantitySize2;
        private readonly EntityPropertyDescriptor _averageCostPerQuantitySize3;
        private readonly EntityPropertyDescriptor _totalWorkerCost;
        private readonly EntityPropertyDescriptor _totalWorkerFixedCost;
        private readonly EntityPropertyDescriptor _totalWorkerDistanceCost;
        private readonly EntityPropertyDescriptor _totalWorkerStopCost;
        private readonly EntityPropertyDescriptor _totalWorkerPerQuantityCost;
        private readonly EntityPropertyDescriptor _totalWorkerHourlyCost;
        private readonly EntityPropertyDescriptor _totalWorkerOvertimeCost;
        private readonly EntityPropertyDescriptor _totalEquipmentCost;
        private readonly EntityPropertyDescriptor _totalEquipmentFixedCost;
        private readonly EntityPropertyDescriptor _totalEquipmentTimeCost;
        private readonly EntityPropertyDescriptor _totalEquipmentDistanceCost;

        #region Properties

        /// <summary>
        /// Descriptor for the route's total cost; its identifier is the public constant above.
        /// </summary>
        public EntityPropertyDescriptor TotalCost
        {
            get { return _totalCost; }
        }

        public EntityPropertyDescriptor TotalTollCost
        {
            get { return _totalTollCost; }
        }

        /// <summary>
        /// Typed as ClientPropertyDescriptor, unlike its neighbours, so callers that need the
        /// client-specific form can use it without a cast.
        /// </summary>
        public ClientPropertyDescriptor AverageCostPerDistance
        {
            get { return _averageCostPerDistance; }
        }

        public EntityPropertyDescriptor AverageCostPerStop
        {
            get { return _averageCostPerStop; }
        }

        /// <summary>
        /// The three per-quantity averages differ only in which size alias fills their title, and
        /// that choice was fixed when the constructor ran.
        /// </summary>
        public EntityPropertyDescriptor AverageCostPerQuantitySize1
        {
            get { return _averageCostPerQuantitySize1; }
        }

        public EntityPropertyDescriptor AverageCostPerQuantitySize2
        {
            get { return _averageCostPerQuantitySize2; }
        }

        public EntityPropertyDescriptor AverageCostPerQuantitySize3
        {
            get { return _averageCostPerQuantitySize3; }
        }

        /// <summary>
        /// Worker totals are exposed as the overall figure plus its fixed, distance, stop,
        /// per-quantity, hourly and overtime parts, each as its own descriptor.
        /// </summary>
        public EntityPropertyDescriptor TotalWorkerCost
        {
            get { return _totalWorkerCost; }
        }

        public EntityPropertyDescriptor TotalWorkerFixedCost
        {
            get { return _totalWorkerFixedCost; }
        }

        public EntityPropertyDescriptor TotalWorkerDistanceCost
        {
            get { return _totalWorkerDistanceCost; }
        }

        public EntityPropertyDescriptor TotalWorkerStopCost
        {
            get { return _totalWorkerStopCost; }
        }

        public EntityPropertyDescriptor TotalWorkerPerQuantityCost
        {
            get { return _totalWorkerPerQuantityCost; }
        }

        public EntityPropertyDescriptor TotalWorkerHourlyCost
        {
            get { return _totalWorkerHourlyCost; }
        }

        public EntityPropertyDescriptor TotalWorkerOvertimeCost
        {
            get { return _totalWorkerOvertimeCost; }
        }

        /// <summary>
        /// Equipment totals are exposed as the overall figure plus its fixed, time and distance
        /// parts.
        /// </summary>
        public EntityPropertyDescriptor TotalEquipmentCost
        {
            get { return _totalEquipmentCost; }
        }

        public EntityPropertyDescriptor TotalEquipmentFixedCost
        {
            get { return _totalEquipmentFixedCost; }
        }

        public EntityPropertyDescriptor TotalEquipmentTimeCost
        {
            get { return _totalEquipmentTimeCost; }
        }

        public EntityPropertyDescriptor TotalEquipmentDistanceCost
        {
            get { return _totalEquipmentDistanceCost; }
        }

        #endregion Properties

        #endregion Descriptors

        #region Constructors

        /// <summary>
        /// Generates a list of entity property descriptors associated with Cost entities.
        /// </summary>
        public RouteCostsPropertyDescriptorList(Type entityType, string propertyName = "Costs")
        {

            // Every descriptor joins the property name and a member name into its binding path;
            // with the default "Costs" this one binds to "Costs.TotalEquipmentDistanceCost", and
            // with "PlannedCosts" it would bind to "PlannedCosts.TotalEquipmentDistanceCost".
            // Identifiers are fixed strings whatever prefix or entity type is passed, so separate
            // instances carry the same identifiers. No descriptor reads another, so the order of
            // these assignments has no effect.
            _totalEquipmentDistanceCost = new EntityPropertyDescriptor("total_equipment_distance_cost", propertyName + ".TotalEquipmentDistanceCost", entityType)
            {
                Title = ProjectResources.TotalEquipmentDistanceCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalEquipmentDistanceCostValidator.Expression,
                ValidationRule = Route.CostsTotalEquipmentDistanceCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalEquipmentDistanceCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // The validator's Expression drives both the cell format and the summary format, so
            // changing that validator changes how the value is displayed as well as how it is
            // checked.
            _totalEquipmentFixedCost = new EntityPropertyDescriptor("total_equipment_fixed_cost", propertyName + ".TotalEquipmentFixedCost", entityType)
            {
                Title = ProjectResources.TotalEquipmentFixedCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalEquipmentFixedCostValidator.Expression,
                ValidationRule = Route.CostsTotalEquipmentFixedCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalEquipmentFixedCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // Time-based equipment cost follows the same pattern: an Average summary across rows
            // and visibility in plots.
            _totalEquipmentTimeCost = new EntityPropertyDescriptor("total_equipment_time_cost", propertyName + ".TotalEquipmentTimeCost", entityType)
            {
                Title = ProjectResources.TotalEquipmentTimeCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalEquipmentTimeCostValidator.Expression,
                ValidationRule = Route.CostsTotalEquipmentTimeCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalEquipmentTimeCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // The equipment total is set up exactly like its parts, so a grid can show it
            // alongside them with matching formatting and summary.
            _totalEquipmentCost = new EntityPropertyDescriptor("total_equipment_cost", propertyName + ".TotalEquipmentCost", entityType)
            {
                Title = ProjectResources.TotalEquipmentCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalEquipmentCostValidator.Expression,
                ValidationRule = Route.CostsTotalEquipmentCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalEquipmentCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            _totalWorkerOvertimeCost = new EntityPropertyDescriptor("total_worker_overtime_cost", propertyName + ".TotalWorkerOvertimeCost", entityType)
            {
                Title = ProjectResources.TotalWorkerOvertimeCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerOvertimeCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerOvertimeCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // Hourly worker cost takes its cell format, summary format and validation from the
            // same validator.
            _totalWorkerHourlyCost = new EntityPropertyDescriptor("total_worker_hourly_cost", propertyName + ".TotalWorkerHourlyCost", entityType)
            {
                Title = ProjectResources.TotalWorkerHourlyCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerHourlyCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerHourlyCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerHourlyCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            _totalWorkerPerQuantityCost = new EntityPropertyDescriptor("total_worker_per_quantity_cost", propertyName + ".TotalWorkerPerQuantityCost", entityType)
            {
                Title = ProjectResources.TotalWorkerOverMinUnitsCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerPerQuantityCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerPerQuantityCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerPerQuantityCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            _totalWorkerStopCost = new EntityPropertyDescriptor("total_worker_stop_cost", propertyName + ".TotalWorkerStopCost", entityType)
            {
                Title = ProjectResources.TotalWorkerStopCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerStopCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerStopCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerStopCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // Distance-based worker cost shares the shape of the other worker parts: double
            // values, Average summary, visible in plots.
            _totalWorkerDistanceCost = new EntityPropertyDescriptor("total_worker_distance_cost", propertyName + ".TotalWorkerDistanceCost", entityType)
            {
                Title = ProjectResources.TotalWorkerDistanceCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerDistanceCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerDistanceCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerDistanceCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            _totalWorkerFixedCost = new EntityPropertyDescriptor("total_worker_fixed_cost", propertyName + ".TotalWorkerFixedCost", entityType)
            {
                Title = ProjectResources.TotalWorkerFixedCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerFixedCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerFixedCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerFixedCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // The worker total uses its own validator for both formatting and validation, separate
            // from the validators of the worker parts.
            _totalWorkerCost = new EntityPropertyDescriptor("total_worker_cost", propertyName + ".TotalWorkerCost", entityType)
            {
                Title = ProjectResources.TotalWorkerCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalWorkerCostValidator.Expression,
                ValidationRule = Route.CostsTotalWorkerCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalWorkerCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };

            // The title calls IsStrategicRouteRelated once, here, and string.Format puts either
            // the strategic alias or the plain Size3 alias into the first placeholder of
            // AverageCostPerQuantityFormat. The resulting text is stored on the descriptor, so a
            // later change in that tool's answer does not rename this instance's column.
            // SummaryType None means no figure is computed across rows for this average, and no
            // validation rule is attached.
            _averageCostPerQuantitySize3 = new EntityPropertyDescriptor("average_cost_per_quantity_size3", propertyName + ".AverageCostPerQuantitySize3", entityType)
            {
                Title = (BusinessUnitAliasTool.IsStrategicRouteRelated())
                    ? string.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize3Alias)
                    : string.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.Size3),
                Type = typeof(double),
                FormatExpression = Route.CostsAverageCostPerQuantitySize3Validator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
                SummaryType = DevExpress.Data.SummaryItemType.None,
                SummaryFormatExpression = Route.CostsAverageCostPerQuantitySize3Validator.Expression,
            };

            // Same title selection as the Size3 descriptor, using the Size2 aliases.
            _averageCostPerQuantitySize2 = new EntityPropertyDescriptor("average_cost_per_quantity_size2", propertyName + ".AverageCostPerQuantitySize2", entityType)
            {
                Title = (BusinessUnitAliasTool.IsStrategicRouteRelated())
                    ? string.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize2Alias)
                    : string.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.Size2),
                Type = typeof(double),
                FormatExpression = Route.CostsAverageCostPerQuantitySize2Validator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
                SummaryType = DevExpress.Data.SummaryItemType.None,
                SummaryFormatExpression = Route.CostsAverageCostPerQuantitySize2Validator.Expression,
            };

            // Same title selection as the Size3 descriptor, using the Size1 aliases.
            _averageCostPerQuantitySize1 = new EntityPropertyDescriptor("average_cost_per_quantity_size1", propertyName + ".AverageCostPerQuantitySize1", entityType)
            {
                Title = (BusinessUnitAliasTool.IsStrategicRouteRelated())
                    ? string.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.StrategicSize1Alias)
                    : string.Format(ProjectResources.AverageCostPerQuantityFormat, BusinessUnitAliasTool.Size1),
                Type = typeof(double),
                FormatExpression = Route.CostsAverageCostPerQuantitySize1Validator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
                SummaryType = DevExpress.Data.SummaryItemType.None,
                SummaryFormatExpression = Route.CostsAverageCostPerQuantitySize1Validator.Expression,
            };

            // The per-stop average, like the per-quantity averages, has a format but no validation
            // rule and no cross-row summary.
            _averageCostPerStop = new EntityPropertyDescriptor("average_cost_per_stop", propertyName + ".AverageCostPerStop", entityType)
            {
                Title = ProjectResources.AverageCostPerStopTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsAverageCostPerStopValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
                SummaryType = DevExpress.Data.SummaryItemType.None,
                SummaryFormatExpression = Route.CostsAverageCostPerStopValidator.Expression,
            };

            // Takes two paths, one ending in ".AverageCostPerDistance.Value" and one ending in
            // ".AverageCostPerDistance", so the numeric value and the whole DistanceCost object
            // are bound separately. Its format comes from the validator's FormatString rather than
            // its Expression, unlike every other descriptor here.
            _averageCostPerDistance = new ClientPropertyDescriptor("average_cost_per_distance", propertyName + ".AverageCostPerDistance.Value", propertyName + ".AverageCostPerDistance", entityType, null)
            {
                Title = ProjectResources.AverageCostPerDistanceTitle,
                Type = typeof(DistanceCost),
                FormatExpression = Route.CostsAverageCostPerDistanceValueValidator.FormatString,
                PlotInfoDisplay = DisplayMode.Visible,
                SummaryType = SummaryItemType.None,
                SummaryFormatExpression = Route.CostsAverageCostPerDistanceValueValidator.FormatString,
            };

            // Built with the public identifier constant. Its format follows
            // CostsTotalCostValidator while its validation rule is PlannedCostsTotalCostValidator.
            // PlotInfoDisplay is not set here, so it keeps whatever default the descriptor has.
            _totalCost = new EntityPropertyDescriptor(TotalCostDescriptorIdentifier, propertyName + ".TotalCost", entityType)
            {
                Title = ProjectResources.TotalCostTitle,
                Type = typeof(double),
                FormatExpression = Route.CostsTotalCostValidator.Expression,
                ValidationRule = Route.PlannedCostsTotalCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.CostsTotalCostValidator.Expression,
            };

            // The toll-cost validator is a Route member without the Costs prefix, yet the binding
            // path is still placed under the supplied property name.
            _totalTollCost = new EntityPropertyDescriptor("total_toll_cost", propertyName + ".TotalTollCost", entityType)
            {
                Title = ProjectResources.TotalTollCostTitle,
                Type = typeof(double),
                FormatExpression = Route.TotalTollCostValidator.Expression,
                ValidationRule = Route.TotalTollCostValidator,
                SummaryType = SummaryItemType.Average,
                SummaryFormatExpression = Route.TotalTollCostValidator.Expression,
                PlotInfoDisplay = DisplayMode.Visible,
            };
        }
        #endregion Constructors
    }
}
