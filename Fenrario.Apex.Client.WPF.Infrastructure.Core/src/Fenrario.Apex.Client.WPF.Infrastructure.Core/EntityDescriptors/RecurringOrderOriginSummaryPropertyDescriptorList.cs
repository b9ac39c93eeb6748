/*
 * Describes the extra origin-summary columns for recurring orders and provides a preset that
 * decides which columns the list view shows. Seven descriptors are built as fields, and the
 * constructor hands them to Initialize once the base list is set up.
 * FormatLocationsOriginSummaryColumns later narrows the visible list-view columns to a fixed set
 * of identifiers. Instance field initializers run before the base constructor, so every descriptor
 * already exists when Initialize receives it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RecurringOrderOriginSummaryPropertyDescriptorList : RecurringOrderPropertyDescriptorList
    {
        /// <summary>
        /// All seven origin-summary descriptors turn AllowMassEdit off. The two distance values and
        /// the difference share the distance validator's expression as their FormatExpression.
        /// </summary>
        private readonly EntityPropertyDescriptor _distanceFromOrigin =
            new EntityPropertyDescriptor("distance_from_origin", "DistanceFromOrigin",
                typeof(RecurringOrder))
            {
                Type = typeof(Distance),
                Title = ProjectResources.DistanceFromOriginCaption,
                AllowMassEdit = false,
                FormatExpression = RecurringOrder.DistanceValidator.Expression
            };

        private readonly EntityPropertyDescriptor _previousDistanceFromOrigin =
            new EntityPropertyDescriptor("previous_distance_from_origin", "PreviousDistanceFromOrigin",
                typeof(RecurringOrder))
            {
                Type = typeof(Distance),
                Title = ProjectResources.PreviousDistanceFromOriginCaption,
                AllowMassEdit = false,
                FormatExpression = RecurringOrder.DistanceValidator.Expression
            };

        /// <summary>
        /// Typed as double rather than Distance, yet formatted with the same distance expression as
        /// the two Distance descriptors above.
        /// </summary>
        private readonly EntityPropertyDescriptor _distanceDifference =
            new EntityPropertyDescriptor("distance_difference", "DistanceDifference",
                typeof(RecurringOrder))
            {
                Type = typeof(double),
                Title = ProjectResources.DistanceDifferenceCaption,
                AllowMassEdit = false,
                FormatExpression = RecurringOrder.DistanceValidator.Expression
            };

        /// <summary>
        /// The three travel-time descriptors hold TimeSpan values and set no FormatExpression,
        /// unlike the distance group.
        /// </summary>
        private readonly EntityPropertyDescriptor _travelTimeFromOrigin =
            new EntityPropertyDescriptor("travel_time_from_origin", "TravelTimeFromOrigin",
                typeof(RecurringOrder))
            {
                Type = typeof(TimeSpan),
                Title = ProjectResources.TravelTimeFromOriginCaption,
                AllowMassEdit = false,
            };

        private readonly EntityPropertyDescriptor _previousTravelTimeFromOrigin =
            new EntityPropertyDescriptor("previous_travel_time_from_origin", "PreviousTravelTimeFromOrigin",
                typeof(RecurringOrder))
            {
                Type = typeof(TimeSpan),
                Title = ProjectResources.PreviousTravelTimeFromOriginCaption,
                AllowMassEdit = false,
            };

        private readonly EntityPropertyDescriptor _travelTimeDifference =
            new EntityPropertyDescriptor("travel_time_difference", "TravelTimeDifference",
                typeof(RecurringOrder))
            {
                Type = typeof(TimeSpan),
                Title = ProjectResources.TravelTimeDifferenceCaption,
                AllowMassEdit = false,
            };

        /// <summary>
        /// A plain string column, placed first in the list handed to Initialize.
        /// </summary>
        private readonly EntityPropertyDescriptor _territoryOrigin =
            new EntityPropertyDescriptor("territory_origin", "TerritoryOrigin",
                typeof(RecurringOrder))
            {
                Type = typeof(string),
                Title = ProjectResources.TerritoryOriginCaption,
                AllowMassEdit = false,
            };

        public RecurringOrderOriginSummaryPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // This list fixes the order in which Initialize receives the descriptors: territory
            // origin comes first, then the distance group, then the travel-time group.
            var propertyDescriptorList =
                new List<EntityPropertyDescriptor>
                    {
                        _territoryOrigin,
                        _distanceFromOrigin,
                        _previousDistanceFromOrigin,
                        _distanceDifference,
                        _travelTimeFromOrigin,
                        _previousTravelTimeFromOrigin,
                        _travelTimeDifference
                    };
            // Runs after the base constructor has finished. It passes null where the other lists
            // in this document pass a save-options object, and false for both flags.
            Initialize(propertyDescriptorList, null, false, false);
        }

        /// <summary>
        /// Presets the list-view columns for the origin summary. Everything is hidden first, then
        /// 24 descriptors are switched to DisplayMode.Always by their string identifier.
        /// </summary>
        public void FormatLocationsOriginSummaryColumns()
        {
            // Must run before the calls below, so that only the identifiers named afterwards end
            // up marked Always.
            HideAllPropertyDescriptorsInListViewByDefault();

            // Only seven of these identifiers, territory_origin through travel_time_difference,
            // belong to descriptors declared in this class. The rest, such as identifier,
            // location_collection and the address columns, are looked up by identifier the same
            // way.
            SetPropertyDescriptorDisplayModeInListView("identifier", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("territory_identifier", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("territory_description", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("territory_origin", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("distance_from_origin", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("previous_territory_ids", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("previous_origin_id", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("previous_distance_from_origin", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("distance_difference", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("travel_time_from_origin", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("previous_travel_time_from_origin", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("travel_time_difference", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("delivery_quantities_size1", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("delivery_quantities_size2", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("delivery_quantities_size3", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_address_line_1_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_address_line_2_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_address_cross_street_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_admin_division_2_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_admin_division_1_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_admin_division_0_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("local_postal_code_collection", DisplayMode.Always);
            SetPropertyDescriptorDisplayModeInListView("location_country_collection", DisplayMode.Always);
        }
    }
}
