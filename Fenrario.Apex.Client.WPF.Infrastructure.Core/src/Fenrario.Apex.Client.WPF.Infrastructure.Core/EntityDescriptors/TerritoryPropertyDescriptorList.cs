/*
 * Builds the descriptors that describe Territory entities for grids, list views and plot info, and
 * supplies static helpers that assemble shared route and territory aggregate descriptors. Most
 * descriptors are field initializers. The constructor adds the two quantity sets, collects
 * everything together with the totals from CommonTotalsPropertyDescriptors, retitles the quantity
 * and fee columns with business-unit size aliases, and passes the list to the base Initialize with
 * options that enable every property. Two public methods call Initialize again with a narrower
 * descriptor set and then choose which list-view columns are shown. The static helpers collect
 * descriptors from other descriptor lists by reflecting over their fields.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Data;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
	/// <summary>
	/// Descriptor list for Territory; the Unity container and single-region context go straight to
	/// the base list.
	/// </summary>
	public class TerritoryPropertyDescriptorList : EntityPropertyDescriptorList<Territory>
	{
		#region Constraint properties descriptors

		/// <summary>
		/// Assigned in the constructor, not inline. Its Size1 to Size3 descriptors must exist
		/// before the constructor builds its list, because that list references them.
		/// </summary>
		protected readonly QuantityPropertyDescriptorSet _capacityQuantities;

		/// <summary>
		/// Unrouted delivery quantity set, created in the constructor with the same flags as the
		/// capacity set and expanded into three size columns.
		/// </summary>
		protected readonly QuantityPropertyDescriptorSet _unroutedDeliveryQuantities;

		/// <summary>
		/// The format methods look this descriptor up by the identifier "identifier", and the next
		/// one by "description".
		/// </summary>
		protected readonly EntityPropertyDescriptor _identifier = CreateIdentifierPropertyDescriptor();

		protected readonly EntityPropertyDescriptor _description = CreateDescriptionPropertyDescriptor();

        /// <summary>
        /// Drawn by the colour-swatch renderer and kept out of queries and the auto-filter row.
        /// Common.Core.Models.Color is written in full because System.Drawing, which also has a
        /// Color, is imported too.
        /// </summary>
        protected readonly EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", "Color", typeof(Territory))
        {
            DisplayDataTemplateType = typeof(IColorSwatchRenderer),
            IsQueryable = false,
            AllowAutoFilter = false,
            Title = ProjectResources.ColorTitle,
            Type = typeof (Common.Core.Models.Color),
        };
        
		/// <summary>
		/// Related Depot, drawn by the depot entity renderer with describer properties fetched
		/// under the "Depot" key. Unlike the pass and session descriptors below, it leaves
		/// IsQueryable, AllowMassEdit and PlotInfoDisplay at their defaults.
		/// </summary>
		protected readonly RelatedEntityPropertyDescriptor _originDepot = new RelatedEntityPropertyDescriptor(
			"origin_depot", "OriginDepot", typeof(Territory), null)
		{
			Title = ProjectResources.OriginTitle,
			Type = typeof(Depot),
			DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>),
			DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("Depot")
		};

		/// <summary>
		/// Not queryable, not mass-editable and hidden in plot info. Its renderer and describer are
		/// keyed to CreateTerritoriesPass while its Type is StrategicPass.
		/// </summary>
		protected readonly RelatedEntityPropertyDescriptor _createTerritoriesPass = new RelatedEntityPropertyDescriptor(
			"create_Territories_Pass", "CreateTerritoriesPass", typeof(Territory), null)
		{
			Title = ProjectResources.CreateTerritoriesPassTitle,
			Type = typeof(StrategicPass),
			AllowMassEdit = false,
			DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<CreateTerritoriesPass>),
			DescriberProperties = EntityDescriber.GetDescriberProperties<CreateTerritoriesPass>("CreateTerritoriesPass"),
			IsQueryable = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// Same settings as _createTerritoriesPass, but keyed to AssignDaysPass. It is in the
		/// constructor list and in neither format method.
		/// </summary>
		protected readonly RelatedEntityPropertyDescriptor _assignDaysPass = new RelatedEntityPropertyDescriptor(
			"assign_Days_Pass", "AssignDaysPass", typeof(Territory), null)
		{
			Title = ProjectResources.AssignDaysPassTitle,
			Type = typeof(StrategicPass),
			AllowMassEdit = false,
			DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<AssignDaysPass>),
			DescriberProperties = EntityDescriber.GetDescriberProperties<AssignDaysPass>("AssignDaysPass"),
			IsQueryable = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// Uses the DevExpress custom sort mode, so the grid orders this column through a custom
		/// comparison rather than by its cell values.
		/// </summary>
		protected readonly RelatedEntityPropertyDescriptor _routingSession = new RelatedEntityPropertyDescriptor(
			"routing_session", "RoutingSession", typeof(Territory), null)
		{
			Title = ProjectResources.PlanningSessionEntityTitleSingular,
			Type = typeof(StrategicRoutingSession),
			AllowMassEdit = false,
			DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<StrategicRoutingSession>),
			DescriberProperties = EntityDescriber.GetDescriberProperties<StrategicRoutingSession>("RoutingSession"),
			IsQueryable = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide,
			SortMode = ColumnSortMode.Custom
		};

		/// <summary>
		/// List of related EquipmentType entities. It and the four collection descriptors below
		/// share the same flags: not queryable, not mass-editable, hidden in plot info.
		/// </summary>
		protected readonly RelatedEntityListPropertyDescriptor _equipmentTypeCollection = new RelatedEntityListPropertyDescriptor(
			"equipment_type_collection", "EquipmentTypeCollection", typeof(Territory), typeof(EquipmentType), null)
		{
			Title = ProjectResources.EquipmentTypesTitle,
			IsQueryable = false,
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		protected readonly RelatedEntityListPropertyDescriptor _equipmentCollection = new RelatedEntityListPropertyDescriptor(
			"equipment_collection", "EquipmentCollection", typeof(Territory), typeof(Equipment), null)
		{
			Title = ProjectResources.EquipmentTitle,
			IsQueryable = false,
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		protected readonly RelatedEntityListPropertyDescriptor _workersCollection = new RelatedEntityListPropertyDescriptor(
			"workers_collection", "WorkersCollection", typeof(Territory), typeof(Worker), null)
		{
			Title = ProjectResources.WorkersTitle,
			IsQueryable = false,
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// Private and left out of the constructor list. It reaches Initialize only through
		/// FormatWorkersAndEquipmentColumns, together with _assignedEquipmentCollection.
		/// </summary>
		private readonly RelatedEntityListPropertyDescriptor _assignedWorkersCollection = new RelatedEntityListPropertyDescriptor(
			"assigned_workers_collection", "AssignedWorkersCollection", typeof(Territory), typeof(Worker), null)
		{
			Title = ProjectResources.AssignedWorkersTitle,
			IsQueryable = false,
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		private readonly RelatedEntityListPropertyDescriptor _assignedEquipmentCollection = new RelatedEntityListPropertyDescriptor(
			"assigned_equipment_collection", "AssignedEquipmentCollection", typeof(Territory), typeof(Equipment), null)
		{
			Title = ProjectResources.AssignedEquipmentTitle,
			IsQueryable = false,
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// Client-side count summed in the grid footer. Both cell and footer formatting use
		/// Route.NumberOfOrdersValidator's expression, so territory counts are formatted like route
		/// order counts.
		/// </summary>
		protected readonly ClientPropertyDescriptor _numberOfUnrouteds = new ClientPropertyDescriptor(
			"number_of_unrouteds", "NumberOfUnrouteds", "NumberOfUnrouteds", typeof(Territory), null)
		{
			Title = ProjectResources.NumberOfUnrouteds,
			Type = typeof(int),
			IsQueryable = false,
			AllowMassEdit = false,
			FormatExpression = Route.NumberOfOrdersValidator.Expression,
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Route.NumberOfOrdersValidator.Expression
		};

		/// <summary>
		/// Formatted and summed exactly like _numberOfUnrouteds.
		/// </summary>
		protected readonly ClientPropertyDescriptor _numberOfRecurringOrders = new ClientPropertyDescriptor(
			"number_of_recurring_orders", "NumberOfRecurringOrders", "NumberOfRecurringOrders", typeof(Territory), null)
		{
			Title = ProjectResources.NumberOfRecurringOrdersTitle,
			Type = typeof(int),
			IsQueryable = false,
			AllowMassEdit = false,
			FormatExpression = Route.NumberOfOrdersValidator.Expression,
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Route.NumberOfOrdersValidator.Expression
		};

		/// <summary>
		/// Holds a Coordinate, so sorting is turned off and no summary is defined.
		/// </summary>
		private EntityPropertyDescriptor _convextHullCentroid = new ClientPropertyDescriptor(
			"convext_hull_centroid", "ConvextHullCentroid", "ConvextHullCentroid", typeof(Territory), null)
		{
			Title = ProjectResources.CentroidTitle,
			Type = typeof(Coordinate),
			AllowMassEdit = false,
			IsQueryable = false,
			AllowSorting = false
		};

		/// <summary>
		/// The identifier is spelled convext_hull_area while the bound property is ConvexHullArea.
		/// FormatDepotPlanningColumns looks the column up by the identifier, so renaming the
		/// identifier breaks that lookup.
		/// </summary>
		private EntityPropertyDescriptor _convextHullArea = new ClientPropertyDescriptor(
			"convext_hull_area", "ConvexHullArea", "ConvexHullArea", typeof(Territory), null)
		{
			Title = ProjectResources.AreaTitle,
			Type = typeof(double),
			AllowMassEdit = false,
			IsQueryable = false,
			FormatExpression = Territory.ConvexHullAreaValidator.Expression,
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Territory.ConvexHullAreaValidator.Expression
		};

		/// <summary>
		/// Identifier average_stem_distance is bound to AvgStemXYDistance.
		/// FormatDepotPlanningColumns refers to it by the identifier.
		/// </summary>
		private EntityPropertyDescriptor _avgStemDistance = new ClientPropertyDescriptor(
			"average_stem_distance", "AvgStemXYDistance", "AvgStemXYDistance", typeof(Territory), null)
		{
			Title = ProjectResources.AverageStemDistanceTitle,
			Type = typeof(double),
			AllowMassEdit = false,
			IsQueryable = false,
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Territory.AvgStemDistanceValidator.Expression,
			FormatExpression = Territory.AvgStemDistanceValidator.Expression
		};

		/// <summary>
		/// Plain EntityPropertyDescriptor rather than a client descriptor, holding a bool, hidden
		/// only in plot info.
		/// </summary>
		private EntityPropertyDescriptor _teamSplit = new EntityPropertyDescriptor(
			"team_split", "TeamSplit", typeof(Territory))
		{
			Title = ProjectResources.TeamSplitTitle,
			Type = typeof(bool),
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// TimeSpan column with a Custom summary type instead of Sum. Like the run-time descriptor
		/// below, it is explicitly hidden in both list view and plot info.
		/// </summary>
		private EntityPropertyDescriptor _totalEstimatedServiceTime = new EntityPropertyDescriptor(
			"total_estimated_service_time", "TotalEstimatedServiceTime", typeof(Territory))
		{
			Title = ProjectResources.TotalEstimatedServiceTimeTitle,
			Type = typeof(TimeSpan),
			FormatExpression = Route.TotalServiceTimeValidator.Expression,
			SummaryType = SummaryItemType.Custom,
			ListViewDisplay = DisplayMode.ExplicitHide,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		private EntityPropertyDescriptor _totalEstimatedRunTime = new EntityPropertyDescriptor(
			"total_estimated_run_time", "TotalEstimatedRunTime", typeof(Territory))
		{
			Title = ProjectResources.TotalEstimatedRunTimeTitle,
			Type = typeof(TimeSpan),
			FormatExpression = Route.TotalTimeValidator.Expression,
			SummaryType = SummaryItemType.Custom,
			ListViewDisplay = DisplayMode.ExplicitHide,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// Integer stop estimate whose footer sum is formatted with the default double-field
		/// expression.
		/// </summary>
		private EntityPropertyDescriptor _estimatedNumberOfStops = new EntityPropertyDescriptor(
			"estimated_number_of_stops", "EstimatedNumberOfStops", typeof(Territory))
		{
			Title = ProjectResources.EstimatedNumberOfStopsTitle,
			Type = typeof(int),
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Territory.DefaultDoubleFieldValidator.Expression,
			PlotInfoDisplay = DisplayMode.ExplicitHide
		};

		/// <summary>
		/// Summed and not editable; FormatDepotPlanningColumns shows it in the depot planning view.
		/// </summary>
		private ClientPropertyDescriptor _numberOfServiceLocations = new ClientPropertyDescriptor(
			"number_of_service_locations", "NumberOfServiceLocations", "NumberOfServiceLocations",
			typeof(Territory), null)
		{
			Title = ProjectResources.NumberOfServiceLocationsTitle,
			Type = typeof(int),
			AllowMassEdit = false,
			AllowEditing = false,
			SummaryFormatExpression = Territory.DefaultDoubleFieldValidator.Expression,
			SummaryType = SummaryItemType.Sum
		};

		/// <summary>
		/// Read-only weekly average, summed in the footer and formatted by its own validator
		/// expression.
		/// </summary>
		private ClientPropertyDescriptor _averageDistancePerWeek = new ClientPropertyDescriptor(
			"average_distance_per_week", "AverageDistancePerWeek", "AverageDistancePerWeek",
			typeof(Territory), null)
		{
			Title = ProjectResources.AverageDistancePerWeekTitle,
			Type = typeof(double),
			AllowMassEdit = false,
			AllowEditing = false,
			FormatExpression = Territory.AverageDistancePerWeekValidator.Expression,
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Territory.AverageDistancePerWeekValidator.Expression
		};

		/// <summary>
		/// Read-only distance total, summed and formatted with TotalStemDistanceValidator's
		/// expression.
		/// </summary>
		private ClientPropertyDescriptor _totalStemDistance = new ClientPropertyDescriptor(
			"total_stem_distance", "TotalStemDistance", "TotalStemDistance",
			typeof(Territory), null)
		{
			Title = ProjectResources.TotalStemDistanceTitle,
			Type = typeof(double),
			AllowMassEdit = false,
			AllowEditing = false,
			FormatExpression = Territory.TotalStemDistanceValidator.Expression,
			SummaryType = SummaryItemType.Sum,
			SummaryFormatExpression = Territory.TotalStemDistanceValidator.Expression
		};

		/// <summary>
		/// TimeSpan total, so its footer uses a Custom summary, as _averageWaitTimePerWeek does.
		/// </summary>
		private ClientPropertyDescriptor _totalStemTravelTime = new ClientPropertyDescriptor(
			"total_stem_travel_time", "TotalStemTravelTime", "TotalStemTravelTime",
			typeof(Territory), null)
		{
			Title = ProjectResources.TotalStemTravelTimeTitle,
			Type = typeof(TimeSpan),
			AllowMassEdit = false,
			AllowEditing = false,
			FormatExpression = Territory.TotalStemTravelTimeValidator.Expression,
			SummaryType = SummaryItemType.Custom,
			SummaryFormatExpression = Territory.TotalStemTravelTimeValidator.Expression
		};

		private ClientPropertyDescriptor _averageWaitTimePerWeek = new ClientPropertyDescriptor(
			"average_wait_time_per_week", "AverageWaitTimePerWeek", "AverageWaitTimePerWeek",
			typeof(Territory), null)
		{
			Title = ProjectResources.AverageWaitTimePerWeekTitle,
			Type = typeof(TimeSpan),
			AllowMassEdit = false,
			AllowEditing = false,
			FormatExpression = Territory.AverageWaitTimePerWeekValidator.Expression,
			SummaryType = SummaryItemType.Custom,
			SummaryFormatExpression = Territory.AverageWaitTimePerWeekValidator.Expression
		};

		/// <summary>
		/// RunningCapacityData drawn by the running-capacity renderer. Auto-filter and column
		/// filter are both off, matching the total_cost_data descriptor built in
		/// CommonTotalsPropertyDescriptors.
		/// </summary>
		private ClientPropertyDescriptor _numberOfStopsData = new ClientPropertyDescriptor(
            "number_of_stops_data", "NumberOfStopsData", "NumberOfStopsData", typeof(Territory), null)
        {
            Title = ProjectResources.NumberOfStopsDataTitle,
            Type = typeof(RunningCapacityData),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowMassEdit = false,
            IsQueryable = false,
            DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
        };
		#endregion

		#region Constructors

		/// <summary>
		/// Base construction runs first. The body then creates the quantity sets, assembles the
		/// full list, retitles aggregate columns and initializes the base once.
		/// </summary>
		public TerritoryPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) :
			base(container, regionContext)
		{
			//Initialize the Quantity Constraint PropertyDescriptors.
			_capacityQuantities = CreateQuantitiesPropertyDescriptors("capacity",
				"Capacity",
				ProjectResources.EquipmentCapacityTitle,
				true, true, "",
				true,
				DisplayMode.ShowWhenNeeded,
				DisplayMode.ShowWhenNeeded);
			// Created before the list below, which reads Size1 to Size3 from it.
			_unroutedDeliveryQuantities = CreateQuantitiesPropertyDescriptors("unrouted_delivery_quantities",
				"UnroutedDeliveryQuantities",
				ProjectResources.UnroutedQuantitiesTitle,
				true, true, "",
				true,
				DisplayMode.ShowWhenNeeded,
				DisplayMode.ShowWhenNeeded);

			// Starting descriptor set for territories. Each quantity set contributes three size
			// descriptors, and the two assigned-collection descriptors are left out.
			var propertyDescriptors = new List<EntityPropertyDescriptor>
			{
				_identifier,
				_description,
				_color,
				_numberOfUnrouteds,
				_unroutedDeliveryQuantities.Size1,
				_unroutedDeliveryQuantities.Size2,
				_unroutedDeliveryQuantities.Size3,
				_numberOfRecurringOrders,
				_equipmentTypeCollection,
				_equipmentCollection,
				_originDepot,
				_createTerritoriesPass,
				_assignDaysPass,
				_routingSession,
				_workersCollection,
				_capacityQuantities.Size1,
				_capacityQuantities.Size2,
				_capacityQuantities.Size3,
				_convextHullArea,
				_convextHullCentroid,
				_avgStemDistance,
				_teamSplit,
				_totalEstimatedRunTime,
				_totalEstimatedServiceTime,
				_estimatedNumberOfStops,
				_numberOfStopsData,
				_numberOfServiceLocations,
				_averageDistancePerWeek,
				_totalStemDistance,
				_totalStemTravelTime,
				_averageWaitTimePerWeek
			};
			// Adds the Territory aggregates (route totals, cost totals, cost graph, territory
			// values and, when enabled, scoring) so the retitling below can reach them.
			propertyDescriptors.AddRange(CommonTotalsPropertyDescriptors<Territory>());
			// Each retitle checks Any before Find, so a missing identifier is skipped rather than
			// dereferencing the null that Find returns. Find changes only the first matching
			// descriptor.
			if (propertyDescriptors.Any(pd => pd.Identifier == "total_fee"))
				propertyDescriptors.Find(pd => pd.Identifier == "total_fee").Title = ProjectResources.TotalFeeTitle;
			// Delivery totals take the cycle-quantities title formatted with the alias for the
			// matching size: size1 with StrategicSize1Alias, size2 with StrategicSize2Alias, size3
			// with StrategicSize3Alias.
			if (propertyDescriptors.Any(pd => pd.Identifier == "total_delivery_quantities_size1"))
				propertyDescriptors.Find(pd => pd.Identifier == "total_delivery_quantities_size1").Title =
					string.Format(ProjectResources.TotalCycleQuantitiesTitle,
						BusinessUnitAliasTool.StrategicSize1Alias);
			if (propertyDescriptors.Any(pd => pd.Identifier == "total_delivery_quantities_size2"))
				propertyDescriptors.Find(pd => pd.Identifier == "total_delivery_quantities_size2").Title =
					string.Format(ProjectResources.TotalCycleQuantitiesTitle,
						BusinessUnitAliasTool.StrategicSize2Alias);
			if (propertyDescriptors.Any(pd => pd.Identifier == "total_delivery_quantities_size3"))
				propertyDescriptors.Find(pd => pd.Identifier == "total_delivery_quantities_size3").Title =
					string.Format(ProjectResources.TotalCycleQuantitiesTitle,
						BusinessUnitAliasTool.StrategicSize3Alias);
			// These lookups assume the capacity set names its sizes capacity_size1 to
			// capacity_size3. If it does not, nothing matches and the titles from
			// CreateQuantitiesPropertyDescriptors stay.
			if (propertyDescriptors.Any(pd => pd.Identifier == "capacity_size1"))
				propertyDescriptors.Find(pd => pd.Identifier == "capacity_size1").Title =
					string.Format(ProjectResources.EquipmentCapacityQuantityTitle,
						BusinessUnitAliasTool.StrategicSize1Alias);
			if (propertyDescriptors.Any(pd => pd.Identifier == "capacity_size2"))
				propertyDescriptors.Find(pd => pd.Identifier == "capacity_size2").Title =
					string.Format(ProjectResources.EquipmentCapacityQuantityTitle,
						BusinessUnitAliasTool.StrategicSize2Alias);
			if (propertyDescriptors.Any(pd => pd.Identifier == "capacity_size3"))
				propertyDescriptors.Find(pd => pd.Identifier == "capacity_size3").Title =
					string.Format(ProjectResources.EquipmentCapacityQuantityTitle,
						BusinessUnitAliasTool.StrategicSize3Alias);
			// Here the alias is appended: " {0}" is added to the resource text before formatting,
			// so title T with alias A becomes "T A". The resource text itself is parsed by
			// string.Format as well, so any braces in it count as placeholders.
			if (propertyDescriptors.Any(pd => pd.Identifier == "unrouted_delivery_quantities_size1"))
				propertyDescriptors.Find(pd => pd.Identifier == "unrouted_delivery_quantities_size1").Title =
					string.Format(
						ProjectResources.UnroutedDeliveryQuantitiesTitle + " {0}",
						BusinessUnitAliasTool.StrategicSize1Alias);
			if (propertyDescriptors.Any(pd => pd.Identifier == "unrouted_delivery_quantities_size2"))
				propertyDescriptors.Find(pd => pd.Identifier == "unrouted_delivery_quantities_size2").Title =
					string.Format(
						ProjectResources.UnroutedDeliveryQuantitiesTitle + " {0}",
						BusinessUnitAliasTool.StrategicSize2Alias);
			if (propertyDescriptors.Any(pd => pd.Identifier == "unrouted_delivery_quantities_size3"))
				propertyDescriptors.Find(pd => pd.Identifier == "unrouted_delivery_quantities_size3").Title =
					string.Format(
						ProjectResources.UnroutedDeliveryQuantitiesTitle + " {0}",
						BusinessUnitAliasTool.StrategicSize3Alias);
			// Runs after all retitling so the base gets the final titles. The options come from
			// _savePropertyOptions, a new instance on each read.
			Initialize(propertyDescriptors, _savePropertyOptions);
		}

        #endregion
        #region Entity Specific Config Methods

        /// <summary>
        /// Sets up a workers-and-equipment view. It registers the two assigned-collection
        /// descriptors through Initialize, hides every list-view column, then shows six by
        /// identifier. Initialize comes first so the assigned-collection identifiers are registered
        /// before they are referenced.
        /// </summary>
        public void FormatWorkersAndEquipmentColumns()
        {
            var propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                _assignedEquipmentCollection,
                _assignedWorkersCollection
            };
            Initialize(propertyDescriptors, _savePropertyOptions);

            // Hiding everything first turns the calls below into an allow-list: only the
            // identifiers named are set to ShowWhenNeeded.
            HideAllPropertyDescriptorsInListViewByDefault();
            SetPropertyDescriptorDisplayModeInListView("identifier", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("description", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("color", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("assigned_workers_collection", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("assigned_equipment_collection", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("equipment_type_collection", DisplayMode.ShowWhenNeeded);
        }
        /// <summary>
        /// Same pattern for depot planning. It calls Initialize again with eleven descriptors that
        /// all belong to the constructor list, hides all list-view columns and shows a chosen
        /// subset.
        /// </summary>
        public void FormatDepotPlanningColumns()
        {
            var propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                _identifier,
                _color,
                _originDepot,
                _description,
                _numberOfRecurringOrders,
                _numberOfServiceLocations,
                _createTerritoriesPass,
                _routingSession,
                _convextHullArea,
                _convextHullCentroid,
                _avgStemDistance
            };
            Initialize(propertyDescriptors, _savePropertyOptions);

            HideAllPropertyDescriptorsInListViewByDefault();
            SetPropertyDescriptorDisplayModeInListView("identifier", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("color", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("origin_depot", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("number_of_service_locations", DisplayMode.ShowWhenNeeded);
            // Lookups use descriptor identifiers, not property names, so convext_hull_area and
            // average_stem_distance match the declarations above even though the bound properties
            // are ConvexHullArea and AvgStemXYDistance.
            SetPropertyDescriptorDisplayModeInListView("convext_hull_area", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("convext_hull_centroid", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("average_stem_distance", DisplayMode.ShowWhenNeeded);
            SetPropertyDescriptorDisplayModeInListView("total_stem_xy_distance", DisplayMode.ShowWhenNeeded);
        }

		#endregion Entity Specific Config Methods

		#region Helper methods
		
		/// <summary>
		/// Get the list of the common total property descriptors.
		/// </summary>
		public static IEnumerable<EntityPropertyDescriptor> CommonTotalsPropertyDescriptors<TEntityType>()
		{
            // Route totals are described under the "CalculatedRouteValueTotals." prefix; each call
            // builds new descriptor objects.
            var routeTotals = new CalculatedRouteValuesPropertyDescriptorList<TEntityType>(
                "CalculatedRouteValueTotals.", true);
            // ToList runs the reflection iterator so single descriptors can then be removed.
            // Remove matches with Equals and returns false, without throwing, when an item is
            // absent.
            var totalsPropertyDescriptors = GetEntityPropertyDescriptors(routeTotals).ToList();
            // Remove the following fields; they are not displayed.
            totalsPropertyDescriptors.Remove(routeTotals.NumberOrders);
            totalsPropertyDescriptors.Remove(routeTotals.Profit);
            totalsPropertyDescriptors.Remove(routeTotals.NetRevenue);
            totalsPropertyDescriptors.Remove(routeTotals.NumberLockedStops);

            // Cost totals use the "TotalCosts" prefix and are collected by the same reflection
            // helper.
            var costsTotals = new RouteCostsPropertyDescriptorList(typeof(TEntityType), "TotalCosts");
            totalsPropertyDescriptors.AddRange(GetEntityPropertyDescriptors(costsTotals));
            // Graph descriptor added only by this totals helper; the averages, minimums and
            // maximums helpers have none.
            EntityPropertyDescriptor totalCostDataDesclaimer = new EntityPropertyDescriptor(
		        "total_cost_data", "TotalCostData", typeof(TEntityType))
            {
		        Title = ProjectResources.TotalCostGraphTitle,
		        Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
		        PlotInfoDisplay = DisplayMode.ExplicitHide
            };
            totalsPropertyDescriptors.Add(totalCostDataDesclaimer);

            // The territory list is itself enumerable, so it is added directly rather than through
            // reflection. All four helpers use the same "CalculatedTerritoryValues." prefix here.
            var territoryTotals = new CalculatedTerritoryValuesPropertyDescriptorList<TEntityType>(
			    "CalculatedTerritoryValues.");
            totalsPropertyDescriptors.AddRange(territoryTotals);
            // A missing DisplayAlgoScoring setting yields null, which Convert.ToBoolean turns into
            // false. Text other than true or false throws FormatException. The setting is read
            // again on every call.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayAlgoScoring"]))
            {
                var algoScoringPropertyDescriptors = new RouteScoresPropertyDescriptorList<TEntityType>("CalculatedTerritoryValues.");
                totalsPropertyDescriptors.AddRange(algoScoringPropertyDescriptors.AlgoScoringPropertyDescriptors);
                // Only the totals helper also adds the territory list's own scoring descriptors;
                // the other three add route scoring alone.
                totalsPropertyDescriptors.AddRange(territoryTotals.AlgoScoringPropertyDescriptors);
            }
            return totalsPropertyDescriptors;
        }

		/// <summary>
		/// Get the list of the common averages property descriptors.
		/// </summary>
		public static IEnumerable<EntityPropertyDescriptor> CommonAveragesPropertyDescriptors<TEntityType>()
		{
            // Same steps as CommonTotalsPropertyDescriptors with the averages prefix and
            // AverageCosts, but without the cost graph or territory scoring descriptors.
            var routeAverages = new CalculatedRouteValuesPropertyDescriptorList<TEntityType>(
                "CalculatedRouteValueAverages.", true);
            var averagesPropertyDescriptors = GetEntityPropertyDescriptors(routeAverages).ToList();
            // Remove the following fields; they are not displayed.
            averagesPropertyDescriptors.Remove(routeAverages.NumberOrders);
            averagesPropertyDescriptors.Remove(routeAverages.Profit);
            averagesPropertyDescriptors.Remove(routeAverages.NetRevenue);
            averagesPropertyDescriptors.Remove(routeAverages.NumberLockedStops);

			var costsAverages = new RouteCostsPropertyDescriptorList(typeof(TEntityType), "AverageCosts");
		    averagesPropertyDescriptors.AddRange(GetEntityPropertyDescriptors(costsAverages));

            var territoryAverages = new CalculatedTerritoryValuesPropertyDescriptorList<TEntityType>(
                "CalculatedTerritoryValues.");
            averagesPropertyDescriptors.AddRange(territoryAverages);
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayAlgoScoring"]))
            {
                var algoScoringPropertyDescriptors = new RouteScoresPropertyDescriptorList<TEntityType>("CalculatedTerritoryValues.");
                averagesPropertyDescriptors.AddRange(algoScoringPropertyDescriptors.AlgoScoringPropertyDescriptors);
            }
            return averagesPropertyDescriptors;
        }

		/// <summary>
		/// Get the list of the common mins property descriptors.
		/// </summary>
		public static IEnumerable<EntityPropertyDescriptor> CommonMinValuePropertyDescriptors<TEntityType>()
		{
		    // Same steps with the "CalculatedRouteMinValues." prefix and "MinCosts".
		    var routeMins = new CalculatedRouteValuesPropertyDescriptorList<TEntityType>(
		        "CalculatedRouteMinValues.", true);
		    var minsPropertyDescriptors = GetEntityPropertyDescriptors(routeMins).ToList();
		    // Remove the following fields; they are not displayed.
		    minsPropertyDescriptors.Remove(routeMins.NumberOrders);
		    minsPropertyDescriptors.Remove(routeMins.Profit);
		    minsPropertyDescriptors.Remove(routeMins.NetRevenue);
		    minsPropertyDescriptors.Remove(routeMins.NumberLockedStops);

		    var costsMins = new RouteCostsPropertyDescriptorList(typeof(TEntityType), "MinCosts");
			minsPropertyDescriptors.AddRange(GetEntityPropertyDescriptors(costsMins));

		    var territoryMins = new CalculatedTerritoryValuesPropertyDescriptorList<TEntityType>(
		        "CalculatedTerritoryValues.");
		    minsPropertyDescriptors.AddRange(territoryMins);
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayAlgoScoring"]))
            {
                var algoScoringPropertyDescriptors = new RouteScoresPropertyDescriptorList<TEntityType>("CalculatedTerritoryValues.");
                minsPropertyDescriptors.AddRange(algoScoringPropertyDescriptors.AlgoScoringPropertyDescriptors);
            }
            return minsPropertyDescriptors;
		}

		/// <summary>
		/// Get the list of the common maxs property descriptors.
		/// </summary>
		public static IEnumerable<EntityPropertyDescriptor> CommonMaxValuePropertyDescriptors<TEntityType>()
        {
		    // Same steps with the "CalculatedRouteMaxValues." prefix and "MaxCosts".
		    var routeMaxs = new CalculatedRouteValuesPropertyDescriptorList<TEntityType>(
		        "CalculatedRouteMaxValues.", true);
		    var maxsPropertyDescriptors = GetEntityPropertyDescriptors(routeMaxs).ToList();
		    // Remove the following fields; they are not displayed.
		    maxsPropertyDescriptors.Remove(routeMaxs.NumberOrders);
		    maxsPropertyDescriptors.Remove(routeMaxs.Profit);
		    maxsPropertyDescriptors.Remove(routeMaxs.NetRevenue);
		    maxsPropertyDescriptors.Remove(routeMaxs.NumberLockedStops);

			var costsMaxs = new RouteCostsPropertyDescriptorList(typeof(TEntityType), "MaxCosts");
			maxsPropertyDescriptors.AddRange(GetEntityPropertyDescriptors(costsMaxs));

		    var territoryMaxs = new CalculatedTerritoryValuesPropertyDescriptorList<TEntityType>(
		        "CalculatedTerritoryValues.");
            maxsPropertyDescriptors.AddRange(territoryMaxs);
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayAlgoScoring"]))
            {
                var algoScoringPropertyDescriptors = new RouteScoresPropertyDescriptorList<TEntityType>("CalculatedTerritoryValues.");
                maxsPropertyDescriptors.AddRange(algoScoringPropertyDescriptors.AlgoScoringPropertyDescriptors);
            }
            return maxsPropertyDescriptors;
		}

		/// <summary>
		/// Get the <see cref="EntityPropertyDescriptor"/>s held in the fields of the
		/// given descriptor list, expanding quantity descriptor sets into their sizes.
		/// </summary>
		public static IEnumerable<EntityPropertyDescriptor> GetEntityPropertyDescriptors(object descriptorList)
		{
		    // Lazy iterator: no reflection runs until the result is enumerated, which is why
		    // callers call ToList right away.
		    Type entityPropertyDescriptorType = typeof(EntityPropertyDescriptor);
		    Type quantityPropertyDescriptorSetType = typeof(QuantityPropertyDescriptorSet);

		    // Reads static and instance fields of the runtime type, public and non-public.
		    // GetFields does not return private fields declared on base classes, and .NET does not
		    // guarantee the order in which fields are returned.
		    FieldInfo[] fields = descriptorList.GetType().GetFields(
		        BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (FieldInfo fieldInfo in fields)
			{
				if (entityPropertyDescriptorType.IsAssignableFrom(fieldInfo.FieldType))
				{
					// A descriptor-typed field is yielded as it is, so an unset field yields null.
					yield return fieldInfo.GetValue(descriptorList) as EntityPropertyDescriptor;
				}
				else if (quantityPropertyDescriptorSetType.IsAssignableFrom(fieldInfo.FieldType))
				{
					// A quantity set expands into its three sizes. A null set, or one whose Size1
					// identifier contains "pickup" (for example a hypothetical pickup_size1),
					// contributes nothing.
					QuantityPropertyDescriptorSet quantityDescriptorSet = fieldInfo.GetValue(descriptorList) as QuantityPropertyDescriptorSet;
					// Don't return the pickup quantities.
					if (quantityDescriptorSet != null && !quantityDescriptorSet.Size1.Identifier.Contains("pickup"))
					{
						yield return quantityDescriptorSet.Size1;
						yield return quantityDescriptorSet.Size2;
						yield return quantityDescriptorSet.Size3;
					}
				}
			}
		}

		/// <summary>
		/// A property, not a field: each read builds a new TerritoryPropertyOptions with
		/// EnableAllProperties applied, so no two callers share one instance.
		/// </summary>
		private TerritoryPropertyOptions _savePropertyOptions
		{
			get
			{
				var saveOptions = new TerritoryPropertyOptions();
				saveOptions.EnableAllProperties();
				return saveOptions;
			}
		}
		#endregion Helper methods
	}
}
