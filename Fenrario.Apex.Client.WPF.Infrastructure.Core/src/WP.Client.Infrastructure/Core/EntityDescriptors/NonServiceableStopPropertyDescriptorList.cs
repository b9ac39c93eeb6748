/*
 * Defines the property metadata for NonServiceableStop: state, payment flag, placement,
 * coordinate, arrival and departure times, distances, travel times and cancellation. The
 * descriptors live in a public list built by a field initializer, so the list already exists when
 * the constructor passes it to Initialize with a StopPropertyOptions that has every property
 * enabled. Paid and placement are addressed through the nested NonServiceableStopValue path. State
 * and placement each also get a second LocalizedPropertyDescriptor over the same member, with
 * string as its fourth argument.
 */
using System.Collections.Generic;

using DevExpress.Data;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// A set of property metadata descriptors for the model.
    /// </summary>
    public class NonServiceableStopPropertyDescriptorList : EntityPropertyDescriptorList<NonServiceableStop>
    {
        /// <summary>
        /// Initialize new instance of <see cref="NonServiceableStopPropertyDescriptorList"/>.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="regionContext">The region context.</param>
        public NonServiceableStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Initialize gets only two arguments here, unlike in the daily pass lists, so
            // addStandardPropertyOptions takes whatever default Initialize declares.
            // _propertyDescriptors is ready because field initializers run before the base
            // constructor.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// Every read of this property builds a new StopPropertyOptions and enables all properties
        /// on it. Nothing is cached, and the only read is in the constructor.
        /// </summary>
        private StopPropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new StopPropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }

        /// <summary>
        /// NonServiceableStop property list
        /// </summary>
        public List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("State", Selector.GetName((NonServiceableStop x) => x.State), typeof(NonServiceableStop))
            {
                // This raw enum column for State is optional in list views and plot info, and is
                // closed to mass edit, sorting and both kinds of filter.
                Title = ProjectResources.StateTitle,
                Type = typeof(StopState),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                AllowMassEdit = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                AllowAutoFilter = false
            },
            new LocalizedPropertyDescriptor(
                "localized_state",
                Selector.GetName((NonServiceableStop x) => x.State),
                typeof(NonServiceableStop),
                typeof(string))
            {
                // This second descriptor over the same State member is keyed localized_state and
                // gets string as its fourth argument, while Type stays StopState. It is neither
                // queryable nor mass-editable.
                Title = ProjectResources.StateTitle,
                Type = typeof(StopState),
                IsQueryable = false,
                AllowMassEdit = false
            },
            new ClientPropertyDescriptor(
                "paid",
                $"{Selector.GetName((NonServiceableStop x) => x.NonServiceableStopValue)}.{Selector.GetName((NonServiceableStop x) => x.Paid)}",
                Selector.GetName((NonServiceableStop x) => x.Paid),
                typeof(NonServiceableStop))
            {
                // The second argument is the nested path NonServiceableStopValue.Paid, built from
                // two member names, and the third is the bare Paid name. Only the title and bool
                // type are set, so every other setting keeps the descriptor's defaults.
                Title = ProjectResources.PaidTitle,
                Type = typeof(bool)
            },
            new ClientPropertyDescriptor(
                "placement",
                $"{Selector.GetName((NonServiceableStop x) => x.NonServiceableStopValue)}.{Selector.GetName((NonServiceableStop x) => x.Placement)}",
                Selector.GetName((NonServiceableStop x) => x.Placement),
                typeof(NonServiceableStop))
            {
                // Placement uses the same nested path form, NonServiceableStopValue.Placement. It
                // is optional in list and plot views, with mass edit, sorting and filtering turned
                // off.
                Title = ProjectResources.PlacementTitle,
                Type = typeof(PlacementType),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                AllowMassEdit = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                AllowAutoFilter = false
            },
            new LocalizedPropertyDescriptor(
                "localized_placement",
                Selector.GetName((NonServiceableStop x) => x.Placement),
                typeof(NonServiceableStop),
                typeof(string),
                $"{Selector.GetName((NonServiceableStop x) => x.NonServiceableStopValue)}.")
            {
                // The localized placement descriptor gets "NonServiceableStopValue." as a fifth
                // argument, matching the nested path of the placement descriptor above. The
                // localized state descriptor has no such argument because its selector reads State
                // directly from the stop.
                Title = ProjectResources.PlacementTitle,
                Type = typeof(PlacementType),
                IsQueryable = false,
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("coordinate", Selector.GetName((NonServiceableStop x) => x.Coordinate), typeof(NonServiceableStop))
            {
                // Coordinate can be grouped but is neither queryable nor sortable.
                AllowGrouping = true,
                Title = ProjectResources.CoordinateTitle,
                Type = typeof(Coordinate),
                IsQueryable = false,
                AllowSorting = false
            },
            new EntityPropertyDescriptor("planned_arrival_time", Selector.GetName((NonServiceableStop x) => x.PlannedArrivalTime), typeof(NonServiceableStop))
            {
                // The four time columns share one shape: optional in list and plot views, no mass
                // edit, and the .NET "G" format, which is the general date with long time pattern
                // of the current culture.
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                Title = ProjectResources.PlannedArrivalTimeTitle,
                Type = typeof(System.DateTime),
                FormatExpression = "G"
            },
            new EntityPropertyDescriptor("arrival_time", Selector.GetName((NonServiceableStop x) => x.ArrivalTime), typeof(NonServiceableStop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                Title = ProjectResources.ArrivalTimeTitle,
                Type = typeof(System.DateTime),
                FormatExpression = "G"
            },
            new EntityPropertyDescriptor(
                    "planned_departure_time",
                    Selector.GetName((NonServiceableStop x) => x.PlannedDepartureTime),
                    typeof(NonServiceableStop))
                {
                    AllowMassEdit = false,
                    ListViewDisplay = DisplayMode.Optional,
                    PlotInfoDisplay = DisplayMode.Optional,
                    Title = ProjectResources.PlannedDepartureTimeTitle,
                    Type = typeof(System.DateTime),
                    FormatExpression = "G"
                },
            new EntityPropertyDescriptor(
                "departure_time",
                Selector.GetName((NonServiceableStop x) => x.DepartureTime),
                typeof(NonServiceableStop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                Title = ProjectResources.DepartureTimeTitle,
                Type = typeof(System.DateTime),
                FormatExpression = "G"
            },
            new EntityPropertyDescriptor(
                    "planned_distance",
                    Selector.GetName((NonServiceableStop x) => x.PlannedDistanceTo),
                    typeof(NonServiceableStop))
                {
                    // Distance columns take their format string from the Expression of the
                    // matching Stop validator, so changing that validator changes the display
                    // here. Values render through IValueEntityRenderer, and the summary is
                    // SummaryItemType.Custom rather than a built-in aggregate such as sum or
                    // count.
                    AllowGrouping = true,
                    Title = ProjectResources.PlannedDistanceToTitle,
                    Type = typeof(Distance),
                    FormatExpression = Stop.PlannedDistanceToValidator.Expression,
                    DisplayDataTemplateType = typeof(IValueEntityRenderer),
                    SummaryType = SummaryItemType.Custom
                },
            new EntityPropertyDescriptor("distance_to", Selector.GetName((NonServiceableStop x) => x.DistanceTo), typeof(NonServiceableStop))
            {
                // This has the same shape as planned_distance, with DistanceToValidator supplying
                // the format.
                AllowGrouping = true,
                Title = ProjectResources.DistanceToTitle,
                Type = typeof(Distance),
                FormatExpression = Stop.DistanceToValidator.Expression,
                DisplayDataTemplateType = typeof(IValueEntityRenderer),
                SummaryType = SummaryItemType.Custom
            },
            new EntityPropertyDescriptor(
                "planned_travel_time_to",
                Selector.GetName((NonServiceableStop x) => x.PlannedTravelTimeTo),
                typeof(NonServiceableStop))
            {
                // Travel times are TimeSpan values formatted by the Expression of the matching
                // Stop validator and closed to mass edit.
                AllowMassEdit = false,
                Title = ProjectResources.PlannedTravelTimeToTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = Stop.PlannedTravelTimeToValidator.Expression
            },
            new EntityPropertyDescriptor(
                "travel_time_to",
                Selector.GetName((NonServiceableStop x) => x.TravelTimeTo),
                typeof(NonServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TravelTimeToTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = Stop.TravelTimeToValidator.Expression
            },
            new EntityPropertyDescriptor(
                "is_cancelled",
                Selector.GetName((NonServiceableStop x) => x.IsCancelled),
                typeof(NonServiceableStop))
            {
                // This cancellation flag is optional in list and plot views, while mass edit,
                // sorting and filtering keep the descriptor's defaults.
                Title = ProjectResources.CancelledTitle,
                Type = typeof(bool),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            }
        };
    }
}
