/*
 * Describes the columns and fields of a mid-route depot stop for lists and plot info, then
 * registers them with the base list. Most address and location entries read through the stop's
 * depot by dotted property paths such as Depot.Address.AddressLine1. Timing, distance, fee and
 * state entries read the stop itself. The constructor passes the list to Initialize with a fully
 * enabled stop options object, and afterwards adds locality descriptors rooted at
 * Depot.Address.Locality.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides the property descriptors of all the MidRouteDepotStop properties that are customer specific
    /// </summary>  
    public class MidRouteDepotStopPropertyDescriptorList : EntityPropertyDescriptorList<MidRouteDepotStop>
    {

        /// <summary>
        /// Each entry pairs a key with a property path on the owner type it names. Paths may cross
        /// several objects, as Depot.Address.AddressLine2 does, or end in .Value, as
        /// ArrivalTime.Value and DepartureTime.Value do. Location address is declared on Stop, not
        /// MidRouteDepotStop. Planned distance and planned travel time set ListViewDisplay to
        /// Default, while their actual counterparts set only PlotInfoDisplay. Distance and travel
        /// time use custom summaries, both fees sum, and the four timestamps use the general
        /// date-time format "G". Country reads Depot.Country and is given
        /// Depot.Address.Locality.CountryISO3Abbr as its second path.
        /// </summary>
        public List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            new RelatedEntityPropertyDescriptor("depot", nameof(MidRouteDepotStop.Depot), typeof(MidRouteDepotStop), null)
			{
                // Using nameof ties this path to the MidRouteDepotStop.Depot property, so renaming
                // that property updates the path at compile time. The coordinate entry builds
                // Depot.Coordinate the same way. The other depot paths are plain strings that such
                // a rename would not update. Geocode accuracy passes "Depot." as its last
                // argument, where load action passes an empty string.
                Title = ProjectResources.DepotTitle,
                Type = typeof(Depot),
                IsQueryable = false,
				DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>)
			},
			new EntityPropertyDescriptor("location_address", "Location.Address", typeof(Stop))
			{
				ListViewDisplay =  DisplayMode.QueryEngine,
				AllowMassEdit = false,
				Title = ProjectResources.AddressTitle,
				Type = typeof(Address),
                IsQueryable = false
			},
			new EntityPropertyDescriptor("depot_coordinate", $"{nameof(MidRouteDepotStop.Depot)}.{nameof(Depot.Coordinate)}", typeof(MidRouteDepotStop))
			{
                Title = ProjectResources.CoordinateTitle,
                Type = typeof(Coordinate),
				AllowMassEdit = false,
                IsQueryable = false,
                AllowSorting = false
            },
			new EntityPropertyDescriptor("address_line_1", "Depot.Address.AddressLine1", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.AddressLine1Title,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				Type = typeof(String),
				AllowMassEdit = false
			},
			new EntityPropertyDescriptor("address_line_2", "Depot.Address.AddressLine2", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.AddressLine2Title,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				Type = typeof(String),
				AllowMassEdit = false
			},
			new ClientPropertyDescriptor("country", "Depot.Country", "Depot.Address.Locality.CountryISO3Abbr", typeof(MidRouteDepotStop), null)
			{
				Title = ProjectResources.CountryTitle,
				Type = typeof(Country),
				AllowMassEdit = false
			},
			new EntityPropertyDescriptor("address_cross_street", "Depot.Address.CrossStreet", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.CrossStreetTitle,
				Type = typeof(String),
				AllowMassEdit = false
			},
			new LocalizedPropertyDescriptor("localized_load_action", "LoadAction", typeof(MidRouteDepotStop), typeof(String), string.Empty)
			{
				Title = ProjectResources.LoadActionTitle,
				Type = typeof(LoadAction),
				AllowMassEdit = false
			},
			new EntityPropertyDescriptor("reload_time_override", "ReloadTimeOverride", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
                IsQueryable = false,
				Title = ProjectResources.ReloadTimeOverrideTitle,
				Type = typeof(TimeSpan),
				FormatExpression = MidRouteDepotStop.ReloadTimeOverrideValidator.Expression
			},
			new EntityPropertyDescriptor("planned_arrival_time", "PlannedArrivalTime", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				Title = ProjectResources.PlannedArrivalTimeTitle,
				Type = typeof(DateTime),
				FormatExpression = "G"
			},
			new EntityPropertyDescriptor("arrival_time", "ArrivalTime.Value", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				Title = ProjectResources.ArrivalTimeTitle,
				Type = typeof(DateTime),
				FormatExpression = "G"
			},
			new EntityPropertyDescriptor("planned_departure_time", "PlannedDepartureTime", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				Title = ProjectResources.PlannedDepartureTimeTitle,
				Type = typeof(DateTime),
				FormatExpression = "G"
			},
			new EntityPropertyDescriptor("departure_time", "DepartureTime.Value", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				Title = ProjectResources.DepartureTimeTitle,
				Type = typeof(DateTime),
				FormatExpression = "G"
			},
			new EntityPropertyDescriptor("is_cancelled", "IsCancelled", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.CancelledTitle,
				Type = typeof(Boolean),
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine
			},
			new EntityPropertyDescriptor("planned_distance", "PlannedDistanceTo", typeof(MidRouteDepotStop))
			{
				AllowGrouping = true,
				Title = ProjectResources.PlannedDistanceToTitle,
				Type = typeof(Distance),
				FormatExpression = Stop.PlannedDistanceToValidator.Expression,
				ValidationRule = Stop.PlannedDistanceToValidator,
				DisplayDataTemplateType = typeof(IValueEntityRenderer),
				SummaryType = DevExpress.Data.SummaryItemType.Custom,
				SummaryFormatExpression = Stop.PlannedDistanceToValidator.Expression,
				ListViewDisplay = DisplayMode.Default,
				PlotInfoDisplay = DisplayMode.Default
			},
			new EntityPropertyDescriptor("distance_to", "DistanceTo", typeof(MidRouteDepotStop))
			{
				AllowGrouping = true,
				Title = ProjectResources.DistanceToTitle,
				Type = typeof(QualityPairedDistance),
				FormatExpression = Stop.DistanceToValidator.Expression,
				ValidationRule = Stop.DistanceToValidator,
				DisplayDataTemplateType = typeof(IQualityPairedDistanceRenderer),
				SummaryType = DevExpress.Data.SummaryItemType.Custom,
				SummaryFormatExpression = Stop.DistanceToValidator.Expression,
				PlotInfoDisplay = DisplayMode.Default
			},
			new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(MidRouteDepotStop), typeof(String), "Depot.")
			{
				Title = ProjectResources.GeocodeAccuracyTitle,
				Type = typeof(GeocodeAccuracy),
				AllowMassEdit = false,
				PlotInfoDisplay = DisplayMode.Default
			},
			new EntityPropertyDescriptor("planned_travel_time_to", "PlannedTravelTimeTo", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
				Title = ProjectResources.PlannedTravelTimeToTitle,
				Type = typeof(TimeSpan),
				FormatExpression = Stop.PlannedTravelTimeToValidator.Expression,
				SummaryType = DevExpress.Data.SummaryItemType.Custom,
				ListViewDisplay = DisplayMode.Default,
				PlotInfoDisplay = DisplayMode.Default,
				ValidationRule = Stop.PlannedTravelTimeToValidator
			},
			new EntityPropertyDescriptor("travel_time_to", "TravelTimeTo", typeof(MidRouteDepotStop))
			{
				AllowMassEdit = false,
				Title = ProjectResources.TravelTimeToTitle,
				Type = typeof(TimeSpan),
				FormatExpression = Stop.TravelTimeToValidator.Expression,
				SummaryType = DevExpress.Data.SummaryItemType.Custom,
				PlotInfoDisplay = DisplayMode.Default,
				ValidationRule = Stop.TravelTimeToValidator
			},
			new EntityPropertyDescriptor("State", "State", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.StopStateTitle,
				Type = typeof (StopState),
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				AllowMassEdit = false,
				AllowSorting = false,
				AllowColumnFilter = false,
				AllowAutoFilter = false
			},
			new EntityPropertyDescriptor("total_planned_fee", "TotalPlannedFee", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.TotalPlannedFeeTitle,
				Type = typeof(Double),
				FormatExpression = ServiceableStop.TotalPlannedFeeValidator.Expression,
				SummaryType = DevExpress.Data.SummaryItemType.Sum,
				SummaryFormatExpression = ServiceableStop.TotalPlannedFeeValidator.Expression,
				ListViewDisplay = DisplayMode.Default,
				PlotInfoDisplay = DisplayMode.Default,
			},
			new EntityPropertyDescriptor("total_fee", "TotalFee", typeof(MidRouteDepotStop))
			{
				Title = ProjectResources.TotalFeeTitle,
				Type = typeof(Double),
				FormatExpression = ServiceableStop.TotalFeeValidator.Expression,
				SummaryType = DevExpress.Data.SummaryItemType.Sum,
				SummaryFormatExpression = ServiceableStop.TotalFeeValidator.Expression,
				PlotInfoDisplay = DisplayMode.Default,
			},
		};

		/// <summary>
		/// Creates an instance of MidRouteDepotStop property descriptors 
		/// </summary>
		public MidRouteDepotStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
		{
			// Initialize receives a freshly built StopPropertyOptions with all properties enabled.
			// Unlike the daily routing session list, this constructor does not assign
			// RetrieveListPropertyOptions.
			Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
			// The locality descriptors are rooted at Depot.Address.Locality, the same prefix used
			// by the country entry's second path. Locality fields therefore come from the depot's
			// address, not from the stop's own location.
			CreateLocalityDescriptors("Depot.Address.Locality", true, true, null);
		}

		/// <summary>
		/// Builds a new StopPropertyOptions with all properties enabled on every read. The
		/// constructor reads it once, so each instance passes one options object to Initialize.
		/// </summary>
		private StopPropertyOptions _savePropertyOptions
		{
			get
			{
				var propertyOptions = new StopPropertyOptions();
				propertyOptions.EnableAllProperties();
				return propertyOptions;
			}
		}
	}
}
