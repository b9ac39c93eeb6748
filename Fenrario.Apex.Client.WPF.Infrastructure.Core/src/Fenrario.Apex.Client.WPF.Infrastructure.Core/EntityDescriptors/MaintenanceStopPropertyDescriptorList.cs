/*
 * Describes the columns of a MaintenanceStop list. The constructor builds twenty-seven property
 * descriptors and hands them, with a freshly built options object, to the inherited Initialize
 * method. Each descriptor pairs a snake_case key with a property path on the stop. Many of those
 * paths are dotted paths down through MaintenanceStopValue into its address, locality, contacts or
 * location. Each descriptor also sets a localized title, the value type, and flags for sorting,
 * filtering, mass edit, querying and display in the list view and plot info. The container and
 * region context go only to the base constructor, and the class declares no fields of its own.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The generic argument fixes MaintenanceStop as the entity type of the list. Even so, two
    /// descriptors, State and total_duration, name Stop as their owning type, while the other
    /// twenty-five name MaintenanceStop. All configuration happens once, in the constructor, and
    /// the class adds no methods, so changing a column means editing its entry in the list below. A
    /// flag that an entry does not set keeps whatever default the descriptor class supplies. For
    /// example, coordinate, maintenance_location_account, standard_instructions and is_cancelled
    /// never mention AllowMassEdit.
    /// </summary>
    public class MaintenanceStopPropertyDescriptorList : EntityPropertyDescriptorList<MaintenanceStop>
    {
        /// <summary>
        /// This property is expression-bodied, so each read builds a new StopPropertyOptions and
        /// calls EnableAllProperties on it; nothing is cached between reads. The constructor reads
        /// it exactly once, in the Initialize call, so that call gets its own instance. Initialize
        /// receives whatever EnableAllProperties returns, which must be a StopPropertyOptions for
        /// the property to compile.
        /// </summary>
        private StopPropertyOptions _savePropertyOptions => new StopPropertyOptions().EnableAllProperties();

        /// <summary>
        /// The base constructor runs with the container and region context before this body, so the
        /// base is set up by the time Initialize is called at the end. Formats come from two
        /// sources. The four DateTime columns use the standard "G" pattern, the culture's short
        /// date followed by its long time, so seconds are shown. The duration, distance and
        /// travel-time columns reuse the Expression of a validator on Route or Stop. total_duration
        /// uses Route.TotalServiceTimeWithSecondsValidator both for its format and as its
        /// ValidationRule, and it is the only entry with a ValidationRule.
        /// </summary>
        public MaintenanceStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Three descriptor kinds appear. EntityPropertyDescriptor takes a key, a path and an
            // owning type. ClientPropertyDescriptor takes a key, two strings and an owning type.
            // Country, standard_instructions, geocode_accuracy and the three admin divisions pass
            // the same dotted path twice, while total_duration, coordinate, planned_distance and
            // distance_to pass two different names. maintenance_location is the only
            // RelatedEntityPropertyDescriptor. Keys are all distinct, but titles are not:
            // admin_division_1 uses StateTitle, the same resource as the State entry. Custom
            // summaries are set on total_duration, planned_distance and distance_to, so DevExpress
            // leaves those totals to custom calculation rather than a built-in aggregate.
            var propertyDescriptors = new List<EntityPropertyDescriptor>
                                          {
                                              new EntityPropertyDescriptor("State", "State", typeof (Stop))
                                                  {
                                                      // State is one of the two entries owned by Stop, and
                                                      // its value type is StopState. It turns off every
                                                      // interactive option it sets: mass edit, sorting,
                                                      // column filter and auto filter. It is RelevantData
                                                      // in the list view but UnreleventData in plot info.
                                                      // That is the reverse of three of the four time
                                                      // columns below, which are UnreleventData in the
                                                      // list view and RelevantData in plot info.
                                                      // display_alerts_flags, the last entry, is the only
                                                      // one with a column header template and with
                                                      // PurchasableFeature and PurchasableModule set.
                                                      Title = ProjectResources.StateTitle,
                                                      Type= typeof(StopState),
                                                      ListViewDisplay = DisplayMode.RelevantData,
                                                      PlotInfoDisplay = DisplayMode.UnreleventData,
                                                      AllowMassEdit = false,
                                                      AllowSorting = false,
                                                      AllowColumnFilter = false,
                                                      AllowAutoFilter = false
                                                  },

                                              new ClientPropertyDescriptor("total_duration", "TotalDuration", "TotalServiceTime", typeof(Stop)) { AllowMassEdit = false,
                                                  IsQueryable = false, Title = ProjectResources.TotalServiceTimeTitle, Type = typeof(System.TimeSpan), FormatExpression = Route.TotalServiceTimeWithSecondsValidator.Expression, SummaryType = DevExpress.Data.SummaryItemType.Custom, 
                                                  PlotInfoDisplay=DisplayMode.Always, ValidationRule= Route.TotalServiceTimeWithSecondsValidator },
                                              new ClientPropertyDescriptor("coordinate", "StopCoordinate", "Coordinate", typeof (MaintenanceStop))
                                                  {
                                                      AllowGrouping =  true,
                                                      Title = ProjectResources.CoordinateTitle,
                                                      Type = typeof (Coordinate), IsQueryable = false, AllowSorting = false
                                                  },
                                              new EntityPropertyDescriptor("address_line_1", "MaintenanceStopValue.MaintenanceLocationAddress.AddressLine1", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.AddressLine1Title,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },
                                              new EntityPropertyDescriptor("address_line_2", "MaintenanceStopValue.MaintenanceLocationAddress.AddressLine2", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.AddressLine2Title,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },

                                              new ClientPropertyDescriptor("country", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.CountryISO3Abbr", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.CountryISO3Abbr", typeof (MaintenanceStop))
                                              {
                                                  Title = ProjectResources.CountryTitle,
                                                  Type = typeof (Country), AllowMassEdit = false
                                              },
                                              new EntityPropertyDescriptor("address_cross_street", "MaintenanceStopValue.MaintenanceLocationAddress.CrossStreet", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.CrossStreetTitle,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },
                                              new EntityPropertyDescriptor("maintenance_location_account", "MaintenanceStopValue.Account", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.AccountTitle,
                                                      Type = typeof (Account),
                                                      DisplayDataTemplateType = typeof(Interfaces.Controls.IDomainEntitiesRenderer< Account >),
                                                      IsQueryable = false, PlotInfoDisplay = DisplayMode.Always
                                                  },
                                              new EntityPropertyDescriptor("maintenance_location_contact", "MaintenanceStopValue.MaintenanceLocationContact", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false,
                                                      Title = ProjectResources.ServiceLocationContactTitle, 
                                                      Type = typeof (PersonName), 
                                                      IsQueryable = false, 
                                                      PlotInfoDisplay = DisplayMode.Always
                                                  },
                                              new EntityPropertyDescriptor("maintenance_location_alternate_contact", "MaintenanceStopValue.MaintenanceLocationAlternateContact", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false,
                                                      Title = ProjectResources.ServiceLocationAlternateContactTitle,
                                                      Type = typeof (PersonName), 
                                                      IsQueryable = false, 
                                                      PlotInfoDisplay = DisplayMode.Always
                                                  },
                                              new ClientPropertyDescriptor("standard_instructions", "MaintenanceStopValue.MaintenanceLocationStandardInstructions", "MaintenanceStopValue.MaintenanceLocationStandardInstructions", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.StandardInstructionsTitle,
                                                      Type = typeof (string), 
                                                      IsQueryable = false
                                                  },
                                              new ClientPropertyDescriptor("geocode_accuracy", "MaintenanceStopValue.MaintenanceLocation.GeocodeAccuracy", "MaintenanceStopValue.MaintenanceLocation.GeocodeAccuracy", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.GeocodeAccuracyTitle, Type = typeof (GeocodeAccuracy),
                                                      AllowMassEdit = false,
                                                      PlotInfoDisplay = DisplayMode.RelevantData, IsQueryable = false
                                                  },
                                              new EntityPropertyDescriptor("planned_arrival_time", "PlannedArrivalTime", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false,
                                                      ListViewDisplay = DisplayMode.UnreleventData,
                                                      PlotInfoDisplay = DisplayMode.RelevantData,
                                                      Title = ProjectResources.PlannedArrivalTimeTitle,
                                                      Type = typeof (System.DateTime), FormatExpression = "G"
                                                  },
                                              new EntityPropertyDescriptor("arrival_time", "ArrivalTime.Value", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.ArrivalTimeTitle,
                                                      Type = typeof (System.DateTime), 
                                                      AllowMassEdit = false,
                                                      ListViewDisplay = DisplayMode.UnreleventData,
                                                      PlotInfoDisplay = DisplayMode.RelevantData,
                                                      FormatExpression = "G"
                                                  },
                                              new EntityPropertyDescriptor("planned_departure_time", "PlannedDepartureTime", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false,
                                                      ListViewDisplay = DisplayMode.UnreleventData,
                                                      PlotInfoDisplay = DisplayMode.UnreleventData,
                                                      Title = ProjectResources.PlannedDepartureTimeTitle,
                                                      Type = typeof (System.DateTime), 
                                                      FormatExpression = "G"
                                                  },
                                              new EntityPropertyDescriptor("departure_time", "DepartureTime.Value", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false,
                                                      ListViewDisplay = DisplayMode.UnreleventData,
                                                      PlotInfoDisplay = DisplayMode.RelevantData,
                                                      Title = ProjectResources.DepartureTimeTitle,
                                                      Type = typeof (System.DateTime), FormatExpression = "G"
                                                  },

                                              new ClientPropertyDescriptor("planned_distance", "StopPlannedDistanceTo", "PlannedDistanceTo", typeof(MaintenanceStop))
                                              {
                                                  AllowGrouping = true,
                                                  Title = ProjectResources.PlannedDistanceToTitle, 
                                                  Type = typeof (Distance), 
                                                  FormatExpression = Stop.PlannedDistanceToValidator.Expression,
                                                  DisplayDataTemplateType = typeof (Interfaces.Controls.IValueEntityRenderer), 
                                                  SummaryType = DevExpress.Data.SummaryItemType.Custom
                                              },
                                              new ClientPropertyDescriptor("distance_to", "StopDistanceTo", "DistanceTo", typeof(MaintenanceStop))
                                              {
                                                  AllowGrouping =  true,
                                                  Title = ProjectResources.DistanceToTitle,
                                                  Type = typeof (Distance), 
                                                  FormatExpression = Stop.DistanceToValidator.Expression, 
                                                  DisplayDataTemplateType = typeof (Interfaces.Controls.IValueEntityRenderer), SummaryType = DevExpress.Data.SummaryItemType.Custom
                                              },
                                              new EntityPropertyDescriptor("planned_travel_time_to", "PlannedTravelTimeTo", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false, Title = ProjectResources.PlannedTravelTimeToTitle,
                                                      Type = typeof (System.TimeSpan),
                                                      FormatExpression = Stop.PlannedTravelTimeToValidator.Expression
                                                  },
                                              new EntityPropertyDescriptor("travel_time_to", "TravelTimeTo", typeof (MaintenanceStop))
                                                  {
                                                      AllowMassEdit = false,
                                                      Title = ProjectResources.TravelTimeToTitle,
                                                      Type = typeof (System.TimeSpan), FormatExpression = Stop.TravelTimeToValidator.Expression
                                                  },
                                              new EntityPropertyDescriptor("is_cancelled", "IsCancelled", typeof(MaintenanceStop))
                                              {
                                                  Title = ProjectResources.CancelledTitle,
                                                  Type = typeof(System.Boolean),
                                                  ListViewDisplay = DisplayMode.UnreleventData,
                                                  PlotInfoDisplay = DisplayMode.UnreleventData
                                              },
                                              new RelatedEntityPropertyDescriptor("maintenance_location", "MaintenanceLocation", typeof(MaintenanceStop))
                                              {
                                                  Title = ProjectResources.LocationTitle,
                                                  Type = typeof(MaintenanceLocation),
                                                  AllowMassEdit = false,
                                                  DisplayDataTemplateType = typeof (Interfaces.Controls.IDomainEntitiesRenderer<MaintenanceLocation>),
                                                  IsQueryable = false
                                              },
                                              new ClientPropertyDescriptor("admin_division_1", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.AdminDivision1", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.AdminDivision1", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.StateTitle,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },
                                              new ClientPropertyDescriptor("admin_division_2", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.AdminDivision2", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.AdminDivision2", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.CountyTitle,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },
                                              new ClientPropertyDescriptor("admin_division_3", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.AdminDivision3", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.AdminDivision3", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.CityTitle, PlotInfoDisplay = DisplayMode.RelevantData,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },
                                              new EntityPropertyDescriptor("address_locality_postal_code", "MaintenanceStopValue.MaintenanceLocationAddress.Locality.PostalCode", typeof (MaintenanceStop))
                                                  {
                                                      Title = ProjectResources.PostalTitle,
                                                      Type = typeof (string), AllowMassEdit = false
                                                  },
                                              new EntityPropertyDescriptor("display_alerts_flags", "MaintenanceStopValue.DisplayAlertsFlags", typeof (MaintenanceStop))
                                                  {
                                                      DisplayDataTemplateType = typeof(Interfaces.IAlertFlagsRenderer),
                                                      AllowAutoFilter = false, IsQueryable = false, AllowMassEdit = false, 
                                                      Title = ProjectResources.AlertsTitle,
                                                      Type = typeof (StopAlertFlags), 
                                                      PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(Interfaces.IPurchasableColumnHeaderRenderer),
                                                      PurchasableFeature = PurchasableFeaturesEx.LocationAlert,
                                                      PurchasableModule = PurchasableModules.TeamExplorer
                                                  }
        };
            // This passes the finished list, the options built by _savePropertyOptions, and the
            // flags false then true to the inherited Initialize. ProductTypePropertyDescriptorList
            // and PropertyExportTemplatePropertyDescriptorList pass true, true here.
            // RecurringOrderDepotPlanningPropertyDescriptorList passes null options with false,
            // false. So before changing these flags, check what Initialize does with them.
            Initialize(propertyDescriptors, _savePropertyOptions, false, true);

        }
    }
}
