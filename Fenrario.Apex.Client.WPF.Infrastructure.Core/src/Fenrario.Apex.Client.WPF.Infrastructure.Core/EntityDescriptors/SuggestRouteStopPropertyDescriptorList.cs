/*
 * Builds the set of column descriptors for ServiceableStop rows in a route-suggestion view. It
 * starts from the full ServiceableStopPropertyDescriptorList, keeps one descriptor per identifier,
 * and hands that list to Initialize. It then puts a route-identifier column first and turns on
 * sorting for most columns. Finally it hides a fixed set of time, distance, quantity,
 * service-time, date, fee and quality columns in grid mode and removes one descriptor entirely.
 * The constructor runs these steps in that order, so each later step sees the columns added by the
 * earlier ones.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Microsoft.Practices.Unity;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class SuggestRouteStopPropertyDescriptorList : EntityPropertyDescriptorList<ServiceableStop>
    {
        /// <summary>
        /// Column for the identifier of the stop's Route, read through the path Route.Identifier as
        /// a string and locked to the left edge of the list view.
        /// </summary>
        protected readonly EntityPropertyDescriptor _routeId;
        protected readonly EntityPropertyDescriptor _dayOfWeek;

        protected readonly RelatedEntityPropertyDescriptor _routingSession;

        
        /// <summary>
        /// Order matters here: the descriptors must be deduplicated and initialized before the
        /// route column is inserted at index 0. Sorting is then enabled over the final set, and
        /// hiding runs last so that it acts on the populated list.
        /// </summary>
        public SuggestRouteStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            _routeId = new EntityPropertyDescriptor("route_id", $"{nameof(ServiceableStop.Route)}.Identifier", typeof(ServiceableStop))
            {
                Title = Resources.ProjectResources.RouteIDTitle,
                Type = typeof(string),
                ListViewLockMode = FixedStyle.Left,
                ListColumnSortIndex = 0,
                ConsiderForNumericSort = true
            };
            
            _dayOfWeek = new EntityPropertyDescriptor("day_of_week", $"{nameof(ServiceableStop.Route)}.DayOfWeek", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.DayOfWeekTitle,
                Type = typeof(string),
                IsQueryable = false,
            };

            _routingSession = new RelatedEntityPropertyDescriptor("routing_session", "RoutingSession", typeof(Route), null)
            {
                Title = Resources.ProjectResources.SessionEntityTitleSingular,
                Type = typeof(DailyRoutingSession),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.DailyRoutingSession>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<DailyRoutingSession>("RoutingSession"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Grid,
                SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom
            };
           

            AllowCustomPropertiesWithoutSaveOptions = true;

            // A separate stop descriptor list is built here only to supply the starting columns;
            // this list takes its contents through Initialize below.
            var serviceableStops = new ServiceableStopPropertyDescriptorList(container, regionContext);

            // GroupBy keeps the first-seen order of identifiers, and FirstOrDefault keeps the
            // earliest descriptor in each group, so a group is never empty here. For example, if
            // "notes" appeared at positions 3 and 9, only the one at position 3 survives, in the
            // place of the first "notes".
            var mergedPropertyList =
                serviceableStops.GroupBy(p => p.Identifier)
                    .Select(x => x.FirstOrDefault())
                    .ToList();
            
            // The deduplicated descriptors replace the contents of the same list object, which is
            // then passed to Initialize.
            serviceableStops.Clear();
            serviceableStops.AddRange(mergedPropertyList);

            Initialize(serviceableStops);

            
            // Inserted after Initialize so that the route column comes ahead of every stop column.
            Insert(0, _routeId);

            // Runs after the insert, so the route column also gets sorting.
            EnableSorting();
            HidePropertyDescriptors();
        }

        
        /// <summary>
        /// Turns on AllowSorting for each descriptor except those drawn by the running-capacity or
        /// alert-flags renderers. Those two keep whatever AllowSorting value they already had,
        /// because this loop only ever sets the flag to true. A descriptor with no
        /// DisplayDataTemplateType set does not match either renderer type, so it becomes sortable.
        /// </summary>
        protected void EnableSorting()
        {
            foreach (EntityPropertyDescriptor pd in this)
            {
                if (pd.DisplayDataTemplateType != typeof(IRunningCapacityRenderer)
                    && 
                    pd.DisplayDataTemplateType != typeof(IAlertFlagsRenderer))
                {
                    pd.AllowSorting = true;
                }
            }
        }
            

        /// <summary>
        /// Each identifier is hidden only in the Grid display mode, so the descriptor itself stays
        /// in the list. An identifier with no matching descriptor is handled by the base class's
        /// HidePropertyDescriptorInListView.
        /// </summary>
        protected void HidePropertyDescriptors()
        {
            HidePropertyDescriptorInListView("travel_time_to", DisplayMode.Grid);
            HidePropertyDescriptorInListView("arrival_time_region_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("arrival_time_region_date_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("arrival_time_local_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("arrival_time_local_date_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("departure_time_region_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("departure_time_region_date_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("departure_time_local_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("departure_time_local_date_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("service_start_time_region_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("service_start_time_region_date_time_renderer", DisplayMode.Grid);
            HidePropertyDescriptorInListView("distance_to", DisplayMode.Grid);
            HidePropertyDescriptorInListView("missed_time_window", DisplayMode.Grid);
            HidePropertyDescriptorInListView("missed_time_window_graph", DisplayMode.Grid);
            HidePropertyDescriptorInListView("service_start_date_time_with_day", DisplayMode.Grid);

            HidePropertyDescriptorInListView("total_delivery_quantities_size1", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_delivery_quantities_size2", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_delivery_quantities_size3", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_pickup_quantities_size1", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_pickup_quantities_size2", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_pickup_quantities_size3", DisplayMode.Grid);
            HidePropertyDescriptorInListView("running_quantity_after_size1", DisplayMode.Grid);
            HidePropertyDescriptorInListView("running_quantity_after_size2", DisplayMode.Grid);
            HidePropertyDescriptorInListView("running_quantity_after_size3", DisplayMode.Grid);

            HidePropertyDescriptorInListView("total_service_time", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_service_time_data", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_variable_service_time", DisplayMode.Grid);
            HidePropertyDescriptorInListView("total_fixed_service_time", DisplayMode.Grid);
           
            HidePropertyDescriptorInListView("service_start_date_time_with_day", DisplayMode.Grid);
            HidePropertyDescriptorInListView("begin_date_value", DisplayMode.Grid);
            HidePropertyDescriptorInListView("end_date_value", DisplayMode.Grid);
            
            HidePropertyDescriptorInListView("total_fee", DisplayMode.Grid);
            HidePropertyDescriptorInListView("distance_data", DisplayMode.Grid);

            HidePropertyDescriptorInListView("arrival_time_quality", DisplayMode.Grid);
            HidePropertyDescriptorInListView("departure_time_quality", DisplayMode.Grid);
            
            // Unlike the calls above, this takes the descriptor out of the list rather than hiding
            // it for one display mode.
            RemovePropertyDescriptor("route_identifier");
        }
    }
}
