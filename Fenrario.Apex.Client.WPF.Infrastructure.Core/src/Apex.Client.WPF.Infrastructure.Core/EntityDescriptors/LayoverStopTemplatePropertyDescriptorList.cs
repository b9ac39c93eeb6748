/*
 * Defines the property descriptors for a LayoverStopTemplate as a per-instance list. The list
 * covers payment, placement, address, account and contacts, instructions, fees, planned times,
 * distance and travel time. Each descriptor sets its title, value type, and its display, editing,
 * sorting, filtering and query settings. The constructor passes the list to the base Initialize
 * with an options object that has every property enabled. It then asks the base class for locality
 * descriptors under LayoverStopTemplateValue.Locality. Most paths read through
 * LayoverStopTemplateValue, while coordinate, geocode accuracy, planned times, distance and travel
 * time read top-level members.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides LayoverStopTemplate property information.
    /// </summary>
    public class LayoverStopTemplatePropertyDescriptorList : EntityPropertyDescriptorList<LayoverStopTemplate>
    {
        #region Public Fields

        /// <summary>
        /// Because this is an instance field, the list and its descriptors are rebuilt for each new
        /// instance and are ready before the constructor body runs. Placement is described twice.
        /// The placement entry gives the raw PlacementType with sorting, filters and mass edit off
        /// and derived display only. The localized_placement entry reads the same member through a
        /// LocalizedPropertyDescriptor, with string as its type argument and the
        /// LayoverStopTemplateValue. prefix. Planned arrival and departure use the standard G
        /// date-time format. Total fee shares one validator expression for its format and its Sum
        /// summary, and planned distance uses a Custom summary.
        /// </summary>
        public List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            new ClientPropertyDescriptor("paid", "LayoverStopTemplateValue.Paid", "Paid", typeof(LayoverStopTemplate), null)
            {
                // ClientPropertyDescriptor entries carry a third path beside the value path. For
                // example, country pairs LayoverStopTemplateValue.Country with
                // LayoverLocation.Address.Locality.CountryISO3Abbr, and total_fee pairs
                // StopTotalFee with TotalFee. Every such entry here passes null as its last
                // argument. Coordinate, account, both contacts, standard instructions, geocode
                // accuracy, total fee and localized placement are marked not queryable.
                Title = ProjectResources.PaidTitle,
                Type = typeof(bool)
            },
            new ClientPropertyDescriptor("placement", "LayoverStopTemplateValue.Placement", "Placement",
                                         typeof(LayoverStopTemplate), null)
            {
                Title = ProjectResources.PlacementTitle,
                Type = typeof(PlacementType),
                ListViewDisplay = DisplayMode.ShowDerived,
                PlotInfoDisplay = DisplayMode.ShowDerived,
                AllowMassEdit = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                AllowAutoFilter = false
            },
            new LocalizedPropertyDescriptor("localized_placement", "Placement", typeof(LayoverStopTemplate), typeof(string), "LayoverStopTemplateValue.")
            {
                Title = ProjectResources.PlacementTitle,
                Type = typeof(PlacementType),
                IsQueryable = false,
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(LayoverStopTemplate))
            {
                AllowGrouping = true,
                Title = ProjectResources.CoordinateTitle,
                Type = typeof(Coordinate),
                IsQueryable = false,
                AllowSorting = false
            },
            new EntityPropertyDescriptor("address_line_1", "LayoverStopTemplateValue.AddressLine1", typeof(LayoverStopTemplate))
            {
                Title = ProjectResources.AddressLine1Title,
                PlotInfoDisplay = DisplayMode.ShowDerived,
                Type = typeof(string),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("address_line_2", "LayoverStopTemplateValue.AddressLine2", typeof(LayoverStopTemplate))
            {
                Title = ProjectResources.AddressLine2Title,
                PlotInfoDisplay = DisplayMode.ShowDerived,
                Type = typeof(string),
                AllowMassEdit = false
            },
            new ClientPropertyDescriptor("country", "LayoverStopTemplateValue.Country", "LayoverLocation.Address.Locality.CountryISO3Abbr",
                                         typeof(LayoverStopTemplate), null)
            {
                Title = ProjectResources.CountryTitle,
                Type = typeof(Country),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("address_cross_street", "LayoverStopTemplateValue.CrossStreet", typeof(LayoverStopTemplate))
            {
                Title = ProjectResources.CrossStreetTitle,
                Type = typeof(string),
                AllowMassEdit = false
            },
            new RelatedEntityPropertyDescriptor("layover_location_account", "LayoverStopTemplateValue.Account", typeof(LayoverStopTemplate),
                                                "LayoverLocation.Account")
            {
                Title = ProjectResources.AccountTitle,
                Type = typeof(Account),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.ShowAlways
            },
            new EntityPropertyDescriptor("layover_location_contact", "LayoverStopTemplateValue.Contact", typeof(LayoverStopTemplate))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationContactTitle,
                Type = typeof(PersonName),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.ShowAlways
            },
            new EntityPropertyDescriptor("layover_location_alternate_contact", "LayoverStopTemplateValue.AlternateContact",
                                         typeof(LayoverStopTemplate))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationAlternateContactTitle,
                Type = typeof(PersonName),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.ShowAlways
            },
            new ClientPropertyDescriptor("layover_location_standard_instructions", "LayoverStopTemplateValue.StandardInstructions",
                                         "LayoverLocation.StandardInstructions", typeof(LayoverStopTemplate), null)
            {
                Title = ProjectResources.StandardInstructionsTitle,
                Type = typeof(string),
                IsQueryable = false
            },
            new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(LayoverStopTemplate), typeof(string), string.Empty)
            {
                Title = ProjectResources.GeocodeAccuracyTitle,
                Type = typeof(GeocodeAccuracy),
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.ShowAlways,
                IsQueryable = false
            },
            new ClientPropertyDescriptor("total_fee", "StopTotalFee", "TotalFee", typeof(LayoverStopTemplate), null)
            {
                Title = ProjectResources.TotalFeeTitle,
                Type = typeof(double),
                FormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                SummaryType = DevExpress.Data.SummaryItemType.Sum,
                SummaryFormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.ShowAlways
            },
            new EntityPropertyDescriptor("planned_arrival_time", "PlannedArrivalTime", typeof(LayoverStopTemplate))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.ShowDerived,
                PlotInfoDisplay = DisplayMode.ShowDerived,
                Title = ProjectResources.PlannedArrivalTimeTitle,
                Type = typeof(System.DateTime),
                FormatExpression = "G"
            },
            new EntityPropertyDescriptor("planned_departure_time", "PlannedDepartureTime", typeof(LayoverStopTemplate))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.ShowDerived,
                PlotInfoDisplay = DisplayMode.ShowDerived,
                Title = ProjectResources.PlannedDepartureTimeTitle,
                Type = typeof(System.DateTime),
                FormatExpression = "G"
            },
            new EntityPropertyDescriptor("planned_distance", "PlannedDistanceTo", typeof(LayoverStopTemplate))
            {
                AllowGrouping = true,
                Title = ProjectResources.PlannedDistanceToTitle,
                Type = typeof(Distance),
                FormatExpression = Stop.PlannedDistanceToValidator.Expression,
                DisplayDataTemplateType = typeof(IValueEntityRenderer),
                SummaryType = DevExpress.Data.SummaryItemType.Custom
            },
            new EntityPropertyDescriptor("planned_travel_time_to", "PlannedTravelTimeTo", typeof(LayoverStopTemplate))
            {
                AllowMassEdit = false,
                Title = ProjectResources.PlannedTravelTimeToTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = Stop.PlannedTravelTimeToValidator.Expression
            }
        };

        #endregion Public Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoverStopTemplatePropertyDescriptorList" /> class.
        /// </summary>
        public LayoverStopTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Hands over the fixed list with a freshly built, fully enabled options object read
            // from _savePropertyOptions. The two trailing booleans, false and true, are
            // interpreted by the base Initialize.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
            // Locality descriptors are requested only after Initialize has taken the fixed list.
            // Both flags are true, the same values the serviceable stop list passes for its own
            // locality path.
            CreateLocalityDescriptors("LayoverStopTemplateValue.Locality", true, true);
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Despite its field-style name, this is a get-only property that builds a new options
        /// object on each read. A caller therefore never shares an instance with an earlier read.
        /// </summary>
        public StopTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                StopTemplatePropertyOptions retValue = new StopTemplatePropertyOptions();
                // The options are enabled in full before being returned. The constructor reads
                // this once, when calling Initialize.
                retValue.EnableAllProperties();
                return retValue;
            }
        }

        #endregion Public Properties
    }
}
