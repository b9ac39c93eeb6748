/*
 * Assembles route descriptors for worker alert assignment rules by borrowing part of an existing
 * route descriptor list and adding its own. The constructor first creates fifteen new descriptors
 * and stores them in fields. It then copies from the injected RoutePropertyDescriptorList every
 * descriptor whose Identifier is in a fixed keep list and appends those. Finally it appends the
 * fifteen new ones. The class adds descriptors with AddRange and never calls Initialize, so no
 * save options are set up here. The borrowed descriptors are the same objects held by the route
 * list, so a change to one is seen through both lists.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class WorkerAlertAssignmentRuleRoutePropertyDescriptorList : EntityPropertyDescriptorList<WorkerAlertAssignmentRuleRoute>
    {
        public WorkerAlertAssignmentRuleRoutePropertyDescriptorList(IUnityContainer container,
                                                         SingleRegionContext regionContext,
                                                         RoutePropertyDescriptorList routePropertyDescriptorList)
            : base(container, regionContext)
        {
            // The dispatcher name parts are read from Route through dotted paths into
            // DispatcherName. Unlike the later descriptors, they are explicitly marked visible in
            // both the list view and plot info displays.
            _dispatcherFirstName = new EntityPropertyDescriptor("dispatcher_name_first", "DispatcherName.First", typeof(Route))
            {
                ListViewDisplay = DisplayMode.Visible,
                PlotInfoDisplay = DisplayMode.Visible,
                Title = Apex.Client.Common.Core.Resources.ProjectResources.DispatcherFirstNameTitle,
                Type = typeof(string)
            };
            _dispatcherMiddleName = new EntityPropertyDescriptor("dispatcher_name_middle", "DispatcherName.Middle", typeof(Route))
            {
                ListViewDisplay = DisplayMode.Visible,
                PlotInfoDisplay = DisplayMode.Visible,
                Title = Apex.Client.Common.Core.Resources.ProjectResources.DispatcherMiddleNameTitle,
                Type = typeof(string)
            };
            _dispatcherLastName = new EntityPropertyDescriptor("dispatcher_name_last", "DispatcherName.Last", typeof(Route))
            {
                ListViewDisplay = DisplayMode.Visible,
                PlotInfoDisplay = DisplayMode.Visible,
                Title = Apex.Client.Common.Core.Resources.ProjectResources.DispatcherLastNameTitle,
                Type = typeof(string)
            };

            // Built as a related-entity descriptor owned by WorkerAlertAssignmentRuleRoute,
            // although its Type is string.
            _mobileDeviceIdentifier = new RelatedEntityPropertyDescriptor(
                "mobile_device_identifier", "MobileDeviceIdentifier", typeof (WorkerAlertAssignmentRuleRoute), null)
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.MobileDeviceIdentifierTitle,
                Type = typeof(string)
            };

            // Owned by Route and typed as double. DistanceToDestination.Value.Value is passed as a
            // separate argument next to the DistanceToDestination name.
            _distanceToDestination = new ClientPropertyDescriptor(
                "distance_to_destination", "DistanceToDestination", "DistanceToDestination.Value.Value", typeof (Route), null)
            {
                Title = ProjectResources.DistanceToDestinationTitle,
                Type = typeof (double)
            };

            // From here on a shorter constructor takes the property path, the value type and the
            // owning type, with no separate identifier string. Only Title is set.
            _totalFee = new EntityPropertyDescriptor("TotalFee", typeof(double), typeof(Route))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.TotalFeeTitle
            };

            // The worker descriptors all reach through Workers.Worker on
            // WorkerAlertAssignmentRuleRoute. The type descriptors go one step further, into
            // WorkerType.
            _workerIdentifier = new EntityPropertyDescriptor("Workers.Worker.Identifier", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerIdentifierTitle
            };

            _workerActive = new EntityPropertyDescriptor("Workers.Worker.Active", typeof(bool), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerActiveTitle
            };

            _workerContactNumber = new EntityPropertyDescriptor("Workers.Worker.ContactNumber", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerContactNumberTitle
            };

            _workerTypeIdentifier = new EntityPropertyDescriptor("Workers.Worker.WorkerType.Identifier", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerTypeIdentifierTitle
            };

            _workerTypeDescription = new EntityPropertyDescriptor("Workers.Worker.WorkerType.Description", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerTypeDescriptionTitle
            };

            _workerFirstName = new EntityPropertyDescriptor("Workers.Worker.Name.First", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerFirstNameTitle
            };

            _workerMiddleName = new EntityPropertyDescriptor("Workers.Worker.Name.Middle", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerMiddleNameTitle
            };

            _workerLastName = new EntityPropertyDescriptor("Workers.Worker.Name.Last", typeof(string), typeof(WorkerAlertAssignmentRuleRoute))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.WorkerLastNameTitle
            };

            // Like the dispatcher, distance and fee descriptors, this one is owned by Route, not
            // by the rule route.
            _routingSessionDescription = new EntityPropertyDescriptor("RoutingSessionDescription", typeof(string), typeof(Route))
            {
                Title = Apex.Client.Common.Core.Resources.ProjectResources.RoutingSessionDescriptionTitle
            };

            // Identifiers are matched by exact, case-sensitive string equality. Any of these 25
            // names that the route list lacks is simply skipped. The array only filters and does
            // not set the order of the result.
            string[] identifiersToKeep = new string[]
                                        {
                                            "identifier",
                                            "description",
                                            "helper",
                                            "routing_session_date",
                                            "number_of_orders",
                                            "number_of_locked_stops",
                                            "number_of_non_serviceable_stops",
                                            "number_of_serviceable_stops",
                                            "team_split",
                                            "planned_start_time",
                                            "planned_departure_time",
                                            "planned_arrival_time",
                                            "planned_complete_time",
                                            "pass_identifier",
                                            "pass_description",
                                            "planned_missed_time_window_time",
                                            "total_planned_delivery_quantities_size1",
                                            "total_planned_delivery_quantities_size2",
                                            "total_planned_delivery_quantities_size3",
                                            "total_planned_pickup_quantities_size1",
                                            "total_planned_pickup_quantities_size2",
                                            "total_planned_pickup_quantities_size3",
                                            "router_name_first",
                                            "router_name_middle",
                                            "router_name_last"
                                        };

            // Holds the route descriptors whose identifiers appear in the keep list, and the
            // capacity of 25 is only a size hint. Where preserves the route list's own order. If
            // that list held two descriptors with the same kept identifier, both would be taken.
            var identifiersToRemove = new List<EntityPropertyDescriptor>(identifiersToKeep.Length);
            identifiersToRemove.AddRange(
                routePropertyDescriptorList.Where(descriptor => identifiersToKeep.Contains(descriptor.Identifier)));

            // The borrowed descriptors go in before the new ones, so they come first in this list.
            AddRange(identifiersToRemove);

            // Appended in this order, which differs from the field order: the worker type
            // description comes before the worker type identifier, and active and contact number
            // follow both.
            AddRange(new EntityPropertyDescriptor[]
                     {
                         _dispatcherFirstName,
                         _dispatcherMiddleName,
                         _dispatcherLastName,

                         _mobileDeviceIdentifier,
                         _distanceToDestination,
                         _totalFee,
                         _workerIdentifier,
                         _workerTypeDescription,
                         _workerTypeIdentifier,
                         _workerActive,
                         _workerContactNumber,
                         _workerFirstName,
                         _workerMiddleName,
                         _workerLastName,
                         _routingSessionDescription
                     });
        }

        /// <summary>
        /// These fields let subclasses reach the very descriptor objects that were added to this
        /// list. The first five are readonly and can only be set in the constructor.
        /// </summary>
        protected readonly EntityPropertyDescriptor _dispatcherFirstName;

        protected readonly EntityPropertyDescriptor _dispatcherMiddleName;

        protected readonly EntityPropertyDescriptor _dispatcherLastName;

        protected readonly RelatedEntityPropertyDescriptor _mobileDeviceIdentifier;

        protected readonly EntityPropertyDescriptor _distanceToDestination;

        /// <summary>
        /// This field and the ones after it can be reassigned. The list already holds the original
        /// objects, though, so assigning a new descriptor to a field later does not change what the
        /// list contains.
        /// </summary>
        protected EntityPropertyDescriptor _totalFee;

        protected EntityPropertyDescriptor _workerIdentifier;

        protected EntityPropertyDescriptor _workerActive;

        protected EntityPropertyDescriptor _workerContactNumber;

        protected EntityPropertyDescriptor _workerTypeIdentifier;

        protected EntityPropertyDescriptor _workerTypeDescription;

        protected EntityPropertyDescriptor _workerFirstName;

        protected EntityPropertyDescriptor _workerMiddleName;

        protected EntityPropertyDescriptor _workerLastName;

        protected EntityPropertyDescriptor _routingSessionDescription;

    }
}
