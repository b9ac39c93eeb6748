/*
 * Adds depot-planning columns to the recurring order list. They cover the territory origin, the
 * previous origin id, and current and previous distance and travel time from origin, plus the
 * differences. After the base constructor has run, the constructor hands these eight descriptors
 * to Initialize. FormatColumns must be called separately. It hides every list-view column and then
 * shows ten by key: the eight added here, plus identifier and location_collection.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RecurringOrderDepotPlanningPropertyDescriptorList : RecurringOrderPropertyDescriptorList
    {
        private readonly EntityPropertyDescriptor _distanceFromOrigin = new EntityPropertyDescriptor("distance_from_origin", "DistanceFromOrigin", typeof(RecurringOrder))
            { Type = typeof(Distance), Title = ProjectResources.DistanceFromOriginCaption, AllowMassEdit = false, FormatExpression = RecurringOrder.DistanceValidator .Expression };

        private readonly EntityPropertyDescriptor _previousDistanceFromOrigin = new EntityPropertyDescriptor("previous_distance_from_origin", "PreviousDistanceFromOrigin", typeof(RecurringOrder))
            { Type = typeof(Distance), Title = ProjectResources.PreviousDistanceFromOriginCaption, AllowMassEdit = false, FormatExpression = RecurringOrder.DistanceValidator .Expression };

        /// <summary>
        /// This is typed as double, unlike the two Distance columns beside it, though it reuses the
        /// same DistanceValidator expression for its format.
        /// </summary>
        private readonly EntityPropertyDescriptor _distanceDifference = new EntityPropertyDescriptor("distance_difference", "DistanceDifference", typeof(RecurringOrder))
            { Type = typeof(double), Title = ProjectResources.DistanceDifferenceCaption, AllowMassEdit = false, FormatExpression = RecurringOrder.DistanceValidator.Expression };

        /// <summary>
        /// The three travel-time columns are TimeSpan values with no FormatExpression. The distance
        /// columns, by contrast, take theirs from RecurringOrder.DistanceValidator.
        /// </summary>
        private readonly EntityPropertyDescriptor _travelTimeFromOrigin = new EntityPropertyDescriptor("travel_time_from_origin", "TravelTimeFromOrigin", typeof(RecurringOrder))
            { Type = typeof(System.TimeSpan), Title = ProjectResources.TravelTimeFromOriginCaption, AllowMassEdit = false };

        private readonly EntityPropertyDescriptor _previousTravelTimeFromOrigin = new EntityPropertyDescriptor("previous_travel_time_from_origin", "PreviousTravelTimeFromOrigin", typeof(RecurringOrder))
            { Type = typeof(System.TimeSpan), Title = ProjectResources.PreviousTravelTimeFromOriginCaption, AllowMassEdit = false };

        private readonly EntityPropertyDescriptor _travelTimeDifference = new EntityPropertyDescriptor("travel_time_difference", "TravelTimeDifference", typeof(RecurringOrder))
            { Type = typeof(System.TimeSpan), Title = ProjectResources.TravelTimeDifferenceCaption, AllowMassEdit = false };

        private readonly EntityPropertyDescriptor _territoryOrigin = new EntityPropertyDescriptor("territory_origin", "TerritoryOrigin", typeof(RecurringOrder))
            { Type = typeof(string), Title = ProjectResources.TerritoryOriginCaption, AllowMassEdit = false };

        /// <summary>
        /// This is the only descriptor in this class that sets a plot info display mode; the other
        /// seven keep the descriptor default.
        /// </summary>
        private readonly EntityPropertyDescriptor _previousOriginId = new EntityPropertyDescriptor("previous_origin_id", "PreviousOriginId", typeof (RecurringOrder))
        {
            Title = ProjectResources.PreviousOriginId,
            Type = typeof (string),
            PlotInfoDisplay = DisplayMode.UnreleventData,
            AllowMassEdit = false
        };

        public RecurringOrderDepotPlanningPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // The order here matches the order in which FormatColumns shows these keys, from
            // territory_origin to travel_time_difference.
            var propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                _territoryOrigin,
                _distanceFromOrigin,
                _travelTimeFromOrigin,
                _previousOriginId,
                _previousDistanceFromOrigin,
                _distanceDifference,
                _previousTravelTimeFromOrigin,
                _travelTimeDifference
            };

            // Unlike the other lists, this passes null where the options object goes and false for
            // both flags.
            Initialize(propertyDescriptors, null, false, false);
            
        }

        /// <summary>
        /// This works only on list-view display modes, by key. Nothing in this class calls it, so
        /// until a caller does, the columns keep the modes Initialize gave them.
        /// </summary>
        public void FormatColumns()
        {
            // This comes first so that the ten calls below decide which columns stay visible; any
            // key not named below remains hidden.
            HideAllPropertyDescriptorsInListViewByDefault();
            
            // identifier and location_collection are not among the eight keys this class adds, so
            // these two calls affect a column only if those keys are already in the list.
            SetPropertyDescriptorDisplayModeInListView("identifier", DisplayMode.RelevantData); 
            SetPropertyDescriptorDisplayModeInListView("location_collection", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("territory_origin", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("distance_from_origin", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("travel_time_from_origin", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("previous_origin_id", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("previous_distance_from_origin", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("distance_difference", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("previous_travel_time_from_origin", DisplayMode.RelevantData);
            SetPropertyDescriptorDisplayModeInListView("travel_time_difference", DisplayMode.RelevantData);
        }
    }
}
