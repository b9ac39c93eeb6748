/*
 * Builds the property list for route-based exception rule filters. It copies the queryable
 * descriptors of the route property list, then replaces that list's date-and-time columns with
 * time-of-day columns. The constructor adds every queryable route descriptor first. Next it
 * removes the planned and actual start, arrival, departure and completion time entries, with their
 * date-time display groups. Last, it appends eight matching time-of-day descriptors declared as
 * fields. Those fields are initialized before any constructor body runs, so they are ready when
 * they are added.
 */
using System;
using System.Linq;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ResourceExceptionRuleExRoutePropertyDescriptorList : EntityPropertyDescriptorList<ExceptionRuleFilterRoute>
    {
        /// <summary>
        /// Only route descriptors with IsQueryable set are taken from routePropertyDescriptorList,
        /// so non-queryable route columns never reach this filter list.
        /// </summary>
        public ResourceExceptionRuleExRoutePropertyDescriptorList( IUnityContainer container,
            SingleRegionContext regionContext, RoutePropertyDescriptorList routePropertyDescriptorList )
            : base( container, regionContext )
        {
            //Add Filter-based properties first
            foreach( var filterProperty in
                routePropertyDescriptorList.Where( d => d.IsQueryable ) )
            {
                Add( filterProperty );
            }

            // These removals come after the copy loop, so the date-time entries just brought in
            // from the route list are the ones taken out. The filter then offers these eight times
            // as time of day only.
            RemovePropertyDescriptor( "planned_start_time" );
            RemovePropertyDescriptor( "start_time" );
            RemovePropertyDescriptor( "planned_arrival_time" );
            RemovePropertyDescriptor( "arrival_time" );
            RemovePropertyDescriptor( "planned_departure_time" );
            RemovePropertyDescriptor( "departure_time" );
            RemovePropertyDescriptor( "planned_complete_time" );
            RemovePropertyDescriptor( "complete_time" );

            // The grouped display sets keyed by the same eight names are removed as well as the
            // single descriptors, so no date or time part of them stays behind.
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "planned_start_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "start_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "planned_arrival_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "arrival_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "planned_departure_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "departure_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "planned_complete_time" );
            RemoveDateTimeDisplayGroupPropertyDescriptorSet( "complete_time" );

            // Added last, in planned-then-actual pairs for start, arrival, departure and
            // completion, so they come after the copied route columns.
            Add( _plannedStartTimeOfDay );
            Add( _startTimeOfDay );
            Add( _plannedArrivalTimeOfDay );
            Add( _arrivalTimeOfDay );
            Add( _plannedDepartureTimeOfDay );
            Add( _departureTimeOfDay );
            Add( _plannedCompleteTimeOfDay );
            Add( _completeTimeOfDay );
        }

        /// <summary>
        /// Every time-of-day field follows one pattern. Each is typed as ITimeOfDay and formatted
        /// with the hour-minute format. Each is optional in list and plot info views and closed to
        /// mass edit. The owner type is Route, not the filter entity.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedStartTimeOfDay = new EntityPropertyDescriptor( "planned_start_time_of_day", "PlannedStartTime", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.PlannedStartTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        /// <summary>
        /// Actual times bind through the Value member of StartTime, while the planned variant binds
        /// PlannedStartTime directly. The same split holds for arrival, departure and completion
        /// below.
        /// </summary>
        protected readonly EntityPropertyDescriptor _startTimeOfDay = new EntityPropertyDescriptor( "start_time_of_day", "StartTime.Value", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.StartTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        protected readonly EntityPropertyDescriptor _plannedArrivalTimeOfDay = new EntityPropertyDescriptor( "planned_arrival_time_of_day", "PlannedArrivalTime", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.PlannedArrivalTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        protected readonly EntityPropertyDescriptor _arrivalTimeOfDay = new EntityPropertyDescriptor( "arrival_time_of_day", "ArrivalTime.Value", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.ArrivalTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        protected readonly EntityPropertyDescriptor _plannedDepartureTimeOfDay = new EntityPropertyDescriptor( "planned_departure_time_of_day", "PlannedDepartureTime", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.PlannedDepartureTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        protected readonly EntityPropertyDescriptor _departureTimeOfDay = new EntityPropertyDescriptor( "departure_time_of_day", "DepartureTime.Value", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.DepartureTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        protected readonly EntityPropertyDescriptor _plannedCompleteTimeOfDay = new EntityPropertyDescriptor( "planned_complete_time_of_day", "PlannedCompleteTime", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.PlannedCompleteTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };

        /// <summary>
        /// The key complete_time_of_day differs from the complete_time entry removed in the
        /// constructor, so the two names do not collide.
        /// </summary>
        protected readonly EntityPropertyDescriptor _completeTimeOfDay = new EntityPropertyDescriptor( "complete_time_of_day", "CompleteTime.Value", typeof( Route ) )
        {
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.CompleteTimeTitle,
            Type = typeof( ITimeOfDay ),
            FormatExpression = ProjectResources.HourMinuteStringFormat
        };
    }
}
