/*
 * Defines the layover stop columns for list views and plot info. They cover state, payment,
 * placement, address and contact values, fees, planned and actual times, distances and travel
 * times. Each entry pairs a name and a property path on LayoverStop with display settings: title,
 * type, format, summary, and whether sorting, filtering, grouping, mass edit or queries are
 * allowed. The constructor gives this list and a fully enabled StopPropertyOptions to the base
 * Initialize. It then has the base add locality descriptors for LayoverStopValue.Locality.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors 
{
  /// <summary>
  /// Four descriptor kinds are mixed. EntityPropertyDescriptor takes a name, a path and the entity
  /// type. ClientPropertyDescriptor takes two paths, such as StopTotalFee beside TotalFee.
  /// LocalizedPropertyDescriptor adds a value type and a prefix string.
  /// RelatedEntityPropertyDescriptor adds a path on the related entity, here
  /// LayoverLocation.Account, and describes accounts through the properties EntityDescriber returns
  /// for "Account". Format expressions for fee, distance and travel time are read from the
  /// Expression of the matching ServiceableStop or Stop validator, so changing that expression
  /// changes the column format as well.
  /// </summary>
  public class LayoverStopPropertyDescriptorList : EntityPropertyDescriptorList<LayoverStop> 
  {
    /// <summary>
    /// Raw and localized descriptors come in pairs. "State" and "placement" are read-only in list
    /// view and plot info, with sorting, column filter, auto filter and mass edit off.
    /// "localized_state" and "localized_placement" read the same property as string columns that
    /// cannot be queried. The placement prefix is "LayoverStopValue."; joined with "Placement" it
    /// spells the path the placement descriptor uses. State and geocode accuracy pass String.Empty.
    /// Total fee uses SummaryItemType.Sum and one expression for both cells and the sum. The two
    /// distance columns use SummaryItemType.Custom, which leaves their totals to custom summary
    /// code.
    /// </summary>
    public List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor> 
                                                                 {
                                                                   new EntityPropertyDescriptor("State", "State", typeof(LayoverStop))
                                                                   {
                                                                     // StateTitle also captions localized_state. The four
                                                                     // time columns below use the "G" standard format,
                                                                     // which is the current culture's short date followed
                                                                     // by its long time. Like State and Cancelled, they
                                                                     // are read-only in list view and plot info. Account,
                                                                     // both contacts, geocode accuracy and total fee are
                                                                     // hidden in plot info, while the address lines show
                                                                     // there read-only. Coordinate and both distances
                                                                     // allow grouping. Coordinate can be neither sorted
                                                                     // nor queried.
                                                                     Title = ProjectResources.StateTitle,
                                                                     Type = typeof(StopState),
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     AllowMassEdit = false,
                                                                     AllowSorting = false,
                                                                     AllowColumnFilter = false,
                                                                     AllowAutoFilter = false
                                                                   }, 

                                                                   new LocalizedPropertyDescriptor("localized_state", "State", typeof(LayoverStop),
                                                                                                   typeof(string), String.Empty) 
                                                                   {
                                                                     Title = ProjectResources.StateTitle,
                                                                     Type = typeof(StopState),
                                                                     IsQueryable = false,
                                                                     AllowMassEdit = false
                                                                   }, 

                                                                   new ClientPropertyDescriptor("paid", "LayoverStopValue.Paid", "Paid", typeof(LayoverStop)) 
                                                                   {
                                                                     Title = ProjectResources.PaidTitle,
                                                                     Type = typeof(bool)
                                                                   },

                                                                   new ClientPropertyDescriptor("placement", "LayoverStopValue.Placement", "Placement", typeof(LayoverStop)) 
                                                                   {
                                                                     Title = ProjectResources.PlacementTitle,
                                                                     Type = typeof(PlacementType),
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     AllowMassEdit = false,
                                                                     AllowSorting = false,
                                                                     AllowColumnFilter = false,
                                                                     AllowAutoFilter = false
                                                                   }, 

                                                                   new LocalizedPropertyDescriptor("localized_placement", "Placement", typeof(LayoverStop),
                                                                                                   typeof(string), "LayoverStopValue.") 
                                                                   {
                                                                     Title = ProjectResources.PlacementTitle,
                                                                     Type = typeof(PlacementType),
                                                                     IsQueryable = false,
                                                                     AllowMassEdit = false
                                                                   }, 

                                                                   new ClientPropertyDescriptor("coordinate", "StopCoordinate", "Coordinate", typeof(LayoverStop)) 
                                                                   {
                                                                     AllowGrouping = true,
                                                                     Title = ProjectResources.CoordinateTitle,
                                                                     Type = typeof(Coordinate),
                                                                     IsQueryable = false,
                                                                     AllowSorting = false
                                                                   },

                                                                   new EntityPropertyDescriptor("address_line_1", "LayoverStopValue.AddressLine1", typeof(LayoverStop))
                                                                   {
                                                                     Title = ProjectResources.AddressLine1Title,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     Type = typeof(string),
                                                                     AllowMassEdit = false
                                                                   },

                                                                   new EntityPropertyDescriptor("address_line_2", "LayoverStopValue.AddressLine2", typeof(LayoverStop))
                                                                   {
                                                                     Title = ProjectResources.AddressLine2Title,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     Type = typeof(string),
                                                                     AllowMassEdit = false
                                                                   },

                                                                   new ClientPropertyDescriptor("country", "LayoverStopValue.Country", "LayoverLocation.Address.Locality.CountryISO3Abbr", typeof(LayoverStop)) 
                                                                   {
                                                                     Title = ProjectResources.CountryTitle,
                                                                     Type = typeof(Country),
                                                                     AllowMassEdit = false
                                                                   },

                                                                   new EntityPropertyDescriptor("address_cross_street", "LayoverStopValue.CrossStreet", typeof(LayoverStop))
                                                                   {
                                                                     Title = ProjectResources.CrossStreetTitle,
                                                                     Type = typeof(string),
                                                                     AllowMassEdit = false
                                                                   },
                                                                   
                                                                   new RelatedEntityPropertyDescriptor("layover_location_account", "LayoverStopValue.Account", typeof(LayoverStop), "LayoverLocation.Account")
                                                                   {
                                                                     Title = ProjectResources.AccountTitle,
                                                                     Type = typeof(Account),
                                                                     DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
                                                                     DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account"),
                                                                     IsQueryable = false,
                                                                     PlotInfoDisplay = DisplayMode.Hidden
                                                                   },

                                                                   new EntityPropertyDescriptor("layover_location_contact", "LayoverStopValue.Contact", typeof(LayoverStop))
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     Title = ProjectResources.ServiceLocationContactTitle,
                                                                     Type = typeof(PersonName),
                                                                     IsQueryable = false,
                                                                     PlotInfoDisplay = DisplayMode.Hidden
                                                                   },

                                                                   new EntityPropertyDescriptor("layover_location_alternate_contact", "LayoverStopValue.AlternateContact", typeof(LayoverStop))
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     Title = ProjectResources.ServiceLocationAlternateContactTitle,
                                                                     Type = typeof(PersonName),
                                                                     IsQueryable = false,
                                                                     PlotInfoDisplay = DisplayMode.Hidden
                                                                   },

                                                                   new ClientPropertyDescriptor("layover_location_standard_instructions", "LayoverStopValue.StandardInstructions", "LayoverLocation.StandardInstructions", typeof(LayoverStop))
                                                                   {
                                                                     Title = ProjectResources.StandardInstructionsTitle,
                                                                     Type = typeof(string),
                                                                     IsQueryable = false
                                                                   },

                                                                   new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(LayoverStop), typeof(string), String.Empty) 
                                                                   {
                                                                     Title = ProjectResources.GeocodeAccuracyTitle,
                                                                     Type = typeof(GeocodeAccuracy),
                                                                     AllowMassEdit = false,
                                                                     PlotInfoDisplay = DisplayMode.Hidden,
                                                                     IsQueryable = false
                                                                   },

                                                                   new ClientPropertyDescriptor("total_fee", "StopTotalFee", "TotalFee", typeof(LayoverStop)) 
                                                                   {
                                                                     Title = ProjectResources.TotalFeeTitle,
                                                                     Type = typeof(Double),
                                                                     FormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                                                                     SummaryType = SummaryItemType.Sum,
                                                                     SummaryFormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                                                                     IsQueryable = false,
                                                                     PlotInfoDisplay = DisplayMode.Hidden
                                                                   },

                                                                   new EntityPropertyDescriptor("planned_arrival_time", "PlannedArrivalTime", typeof(LayoverStop))
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     Title = ProjectResources.PlannedArrivalTimeTitle,
                                                                     Type = typeof(DateTime),
                                                                     FormatExpression ="G"
                                                                   },

                                                                   new EntityPropertyDescriptor("arrival_time", "ArrivalTime", typeof(LayoverStop))
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     Title = ProjectResources.ArrivalTimeTitle,
                                                                     Type = typeof(DateTime),
                                                                     FormatExpression = "G"
                                                                   },

                                                                   new EntityPropertyDescriptor("planned_departure_time", "PlannedDepartureTime", typeof(LayoverStop))
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     Title = ProjectResources.PlannedDepartureTimeTitle,
                                                                     Type = typeof (DateTime),
                                                                     FormatExpression = "G"
                                                                   },

                                                                   new EntityPropertyDescriptor("departure_time", "DepartureTime", typeof(LayoverStop))
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly,
                                                                     Title = ProjectResources.DepartureTimeTitle,
                                                                     Type = typeof(DateTime),
                                                                     FormatExpression = "G"
                                                                   },

                                                                   new ClientPropertyDescriptor("planned_distance", "StopPlannedDistanceTo", "PlannedDistanceTo", typeof(LayoverStop))
                                                                   {
                                                                     AllowGrouping = true,
                                                                     Title = ProjectResources.PlannedDistanceToTitle,
                                                                     Type = typeof(Distance),
                                                                     FormatExpression =Stop.PlannedDistanceToValidator.Expression,
                                                                     DisplayDataTemplateType = typeof(IValueEntityRenderer),
                                                                     SummaryType = SummaryItemType.Custom
                                                                   },

                                                                   new ClientPropertyDescriptor("distance_to", "StopDistanceTo", "DistanceTo", typeof(LayoverStop))
                                                                   {
                                                                     AllowGrouping = true,
                                                                     Title = ProjectResources.DistanceToTitle,
                                                                     Type = typeof(Distance),
                                                                     FormatExpression =Stop.DistanceToValidator.Expression,
                                                                     DisplayDataTemplateType = typeof(IValueEntityRenderer),
                                                                     SummaryType = SummaryItemType.Custom
                                                                   },

                                                                   new EntityPropertyDescriptor("planned_travel_time_to", "PlannedTravelTimeTo", typeof(LayoverStop)) 
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     Title = ProjectResources.PlannedTravelTimeToTitle,
                                                                     Type = typeof(TimeSpan),
                                                                     FormatExpression = Stop.PlannedTravelTimeToValidator.Expression
                                                                   },

                                                                   new EntityPropertyDescriptor("travel_time_to", "TravelTimeTo", typeof(LayoverStop)) 
                                                                   {
                                                                     AllowMassEdit = false,
                                                                     Title = ProjectResources.TravelTimeToTitle,
                                                                     Type = typeof(TimeSpan),
                                                                     FormatExpression = Stop.TravelTimeToValidator.Expression
                                                                   },

                                                                   new EntityPropertyDescriptor("is_cancelled", "IsCancelled", typeof(LayoverStop))
                                                                   {
                                                                     Title = ProjectResources.CancelledTitle,
                                                                     Type = typeof(bool),
                                                                     ListViewDisplay = DisplayMode.ReadOnly,
                                                                     PlotInfoDisplay = DisplayMode.ReadOnly
                                                                   }
                                                                 };

    /// <summary>
    /// C# runs instance field initializers before the base constructor, so _propertyDescriptors is
    /// already filled when this body runs. The body itself starts only after the base constructor
    /// has taken the container and region context.
    /// </summary>
    public LayoverStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
    {
      // Hands the static list and a fresh options object to the base. The flags match the
      // open/close detail list, false then true, while the equipment manufacturer list passes true
      // for both.
      Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
      // Runs after Initialize and uses the same LayoverStopValue prefix as the address line,
      // country and cross street paths. The named arguments keep the zip code open to mass edit
      // and give no query field.
      CreateLocalityDescriptors("LayoverStopValue.Locality", allowMassEditOnZip: true, queryField: null);
    }

    /// <summary>
    /// Each read builds a new StopPropertyOptions. The constructor reads it once, and any other
    /// reader gets its own copy, so a change one caller makes is not seen by others.
    /// </summary>
    private StopPropertyOptions _savePropertyOptions
    {
      get
      {
        StopPropertyOptions propertyOptions = new StopPropertyOptions();  // Save all properties.
        // Runs before the object is returned, so the caller receives the options already fully
        // enabled.
        propertyOptions.EnableAllProperties();
        return propertyOptions;
      }
    }
  }
}
