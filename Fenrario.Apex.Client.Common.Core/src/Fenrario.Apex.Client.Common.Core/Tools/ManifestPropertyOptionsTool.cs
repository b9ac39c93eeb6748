/*
 * Builds ready-made option objects that select which route, stop, stop action, task, territory and
 * recurring order properties are requested. Presets are layered: a broad base is built first, and
 * narrower or richer presets take that base and change a few flags or attach nested option objects
 * from other presets, such as route to stops to actions to tasks. Every getter builds a new
 * instance on each access, directly or through the preset it starts from. Because of that, a
 * caller or a derived preset can change the result without changing what later callers of the same
 * preset get.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    public static class ManifestPropertyOptionsTool
    {
        /// <summary>
        /// Sets only the Identifier flag on a new object; no other flag is touched.
        /// </summary>
        public static RoutePropertyOptions RoutesWithIdentifiers => new RoutePropertyOptions
        {
            Identifier = true
        };

        public static RoutePropertyOptions RoutesWithAllProperties
        {
            get
            {
                RoutePropertyOptions options = new RoutePropertyOptions();
                // The name passed here is a property that derived presets such as RoutesWithStops
                // set themselves later.
                options.EnableAllProperties("Stops");

                return options;
            }
        }

        /// <summary>
        /// Starts from the same base as RoutesWithAllProperties and then clears a fixed list of
        /// flags. This includes Stops, so StrategicRoutesWithStopsWithActions has to set it back to
        /// true.
        /// </summary>
        public static RoutePropertyOptions RoutesWithStrategicProperties
        {
            get
            {
                RoutePropertyOptions options = new RoutePropertyOptions();
                options.EnableAllProperties("Stops");

                options.GroupStops = false;
                options.CompartmentContents = false;
                options.Jurisdictions = false;
                options.RouteTenders = false;
                options.DispatcherEntityKey = false;
                options.DispatcherName = false;
                options.DispatcherEmailAddress = false;
                options.RouterEntityKey = false;
                options.RouterName = false;
                options.MobileDeviceEntityKey = false;
                options.MobileDeviceIdentifier = false;
                options.MobileDeviceDescription = false;
                options.MobileDeviceBatteryState = false;
                options.IsLoadedToDevice = false;
                options.IsLoadedToMobileDevice = false;
                options.IsLoadedToTelematicsDevice = false;
                options.IsReadyToLoadToDevice = false;
                options.TelematicsDeviceEntityKey = false;
                options.TelematicsDeviceIdentifier = false;
                options.TelematicsDeviceCurrentDataComms = false;
                options.DataCommunicationsType_TelematicsDeviceCurrentDataComms = false;
                options.OptimizationSuggestions = false;
                options.DeviceLoadTime = false;
                options.OriginWorkflowExtensions = false;
                options.OriginWorkflowStopTypeIdentifier = false;
                options.OriginWorkflowStopTypeDescription = false;
                options.DestinationWorkflowExtensions = false;
                options.DestinationWorkflowStopTypeIdentifier = false;
                options.DestinationWorkflowStopTypeDescription = false;
                options.WorkflowExtensions = false;
                options.WorkflowConfigurationEntityKey = false;
                options.WorkflowConfigurationVersion = false;
                options.WorkflowConfigurationDescription = false;
                // Stops is cleared here even though EnableAllProperties was already given "Stops".
                // Presets built on this one do not depend on what EnableAllProperties did with
                // that name.
                options.Stops = false;
                options.Workers = false;
                options.Equipment = false;
                options.ResourceEventsEntityKey = false;

                return options;
            }
        }

        public static RoutePropertyOptions RoutesWithStops
        {
            get
            {
                // RoutesWithAllProperties returns a new object on each call, so setting Stops here
                // does not affect other users of that preset.
                RoutePropertyOptions options = RoutesWithAllProperties;
                options.Stops = true;
                options.StopsOptions = StopsWithoutActions;

                return options;
            }
        }

        public static RoutePropertyOptions RoutesWithOrders
        {
            get
            {
                RoutePropertyOptions options = RoutesWithAllProperties;
                options.Stops = true;
                options.StopsOptions = StopsWithOrders;

                return options;
            }
        }

        public static RoutePropertyOptions RoutesWithLineItems
        {
            get
            {
                RoutePropertyOptions options = RoutesWithAllProperties;
                options.Stops = true;
                options.StopsOptions = StopsWithOrders;
                // The order matters here. StopsWithOrders first attaches StopActionsWithOrder, and
                // this line then replaces it with StopActionsWithLineItems on that new stop
                // options object.
                options.StopsOptions.ActionsOptions = StopActionsWithLineItems;

                return options;
            }
        }

        public static RoutePropertyOptions RoutesWithCompartments
        {
            get
            {
                RoutePropertyOptions options = RoutesWithAllProperties;
                options.Stops = true;
                options.StopsOptions = StopsWithOrders;
                options.StopsOptions.ActionsOptions = StopActionsWithLineItems;
                // Same as RoutesWithLineItems, plus CompartmentContents.
                options.CompartmentContents = true;

                return options;
            }
        }

        public static RoutePropertyOptions RoutesWithStopsWithActions
        {
            get
            {
                RoutePropertyOptions options = RoutesWithAllProperties;
                options.Stops = true;
                options.StopsOptions = StopsWithActions;
                return options;
            }
        }

        public static RoutePropertyOptions StrategicRoutesWithStopsWithActions
        {
            get
            {
                // Uses the strategic base, so the flags cleared there stay cleared. Only Stops is
                // turned back on, with action-level stop options.
                RoutePropertyOptions options = RoutesWithStrategicProperties;
                options.Stops = true;
                options.StopsOptions = StopsWithActions;
                return options;
            }
        }

        public static RoutePropertyOptions RoutesWithStopsWithActionsQuantities
        {
            get
            {
                RoutePropertyOptions options = StrategicRoutesWithStopsWithActions;
                // Works through the chain StrategicRoutesWithStopsWithActions → StopsWithActions →
                // StopActionsWithTasks. That chain always gives a non-null ActionsOptions, so
                // setting Quantities cannot hit a null reference.
                options.StopsOptions.ActionsOptions.Quantities = true;
                return options;
            }
        }

        public static TerritoryPropertyOptions TerritoriesWithAllProperties
        {
            get
            {
                TerritoryPropertyOptions options = new TerritoryPropertyOptions();
                // Passes null, where the stop, action and task presets pass property names.
                options.EnableAllProperties(null);

                return options;
            }
        }

        public static RecurringOrderPropertyOptions RecurringOrdersWithAllProperties
        {
            get
            {
                RecurringOrderPropertyOptions options = new RecurringOrderPropertyOptions();
                options.EnableAllProperties(null);

                /* The following properties are set to false to avoid potential performance issues. */
                options.LineItems = false;
                // TasksOptions is used directly here, so it must be non-null after
                // EnableAllProperties(null) runs.
                options.TasksOptions.LineItems = false;
                options.ImportOrderTextRecordEntityKey = false;

                return options;
            }
        }

        public static StopPropertyOptions StopsWithAllProperties
        {
            get
            {
                StopPropertyOptions options = new StopPropertyOptions();

                // Actions is one of the names passed here, and StopsWithOrders and
                // StopsWithActions set it to true themselves.
                options.EnableAllProperties("Actions", "Signature");

                return options;
            }
        }

        public static StopPropertyOptions StopsWithOrders
        {
            get
            {
                StopPropertyOptions options = StopsWithAllProperties;
                options.Actions = true;
                // Attaches a new StopActionsWithOrder object. Its TaskOptions is in turn
                // TasksWithoutLineItems.
                options.ActionsOptions = StopActionsWithOrder;

                return options;
            }
        }

        public static StopPropertyOptions StopsWithoutActions
        {
            get
            {
                // Returns exactly what StopsWithAllProperties returns, as a new instance.
                return StopsWithAllProperties;
            }
        }

        public static StopPropertyOptions StopsWithActions
        {
            get
            {
                StopPropertyOptions options = StopsWithAllProperties;
                options.Actions = true;
                options.ActionsOptions = StopActionsWithTasks;
                return options;
            }
        }

        public static StopActionPropertyOptions StopActionsWithAllProperties
        {
            get
            {
                StopActionPropertyOptions options = new StopActionPropertyOptions();
                // Task is one of the names passed here, and StopActionsWithOrder sets it to true
                // itself.
                options.EnableAllProperties("Task", "StopActionLineItemQuantities");
                return options;
            }
        }

        public static StopActionPropertyOptions StopActionsWithOrder
        {
            get
            {
                StopActionPropertyOptions options = StopActionsWithAllProperties;
                options.Task = true;
                options.OrderIdentifier = true;
                options.OrderAdditionalServiceTime = true;
                options.OrderBeginDate = true;
                options.OrderClassEntityKey = true;
                options.OrderEndDate = true;
                options.OrderEntityKey = true;
                options.OrderEntryMethod = true;
                options.OrderForceBulkServiceTime = true;
                options.OrderOpenCloseDetails = true;
                options.OrderPreferredRouteIdentifier = true;
                options.OrderRequiredRouteOriginEntityKey = true;
                options.OrderSelector = true;
                options.OrderServiceWindowDetails = true;
                options.OrderSpecialInstructions = true;
                options.OrderState = true;
                // The order fields above are set one by one, and the task options come from
                // TasksWithAllProperties.
                options.TaskOptions = TasksWithoutLineItems;
                return options;
            }
        }

        public static StopActionPropertyOptions StopActionsWithLineItems
        {
            get
            {
                StopActionPropertyOptions options = new StopActionPropertyOptions();
                // Unlike StopActionsWithAllProperties, no names are passed here, so this call does
                // not single out Task or StopActionLineItemQuantities.
                options.EnableAllProperties(null);
                return options;
            }
        }

        public static StopActionPropertyOptions StopActionsWithoutTasks
        {
            get
            {
                // Returns exactly what StopActionsWithAllProperties returns, as a new instance.
                return StopActionsWithAllProperties;
            }
        }

        public static StopActionPropertyOptions StopActionsWithTasks
        {
            get
            {
                // Does not call EnableAllProperties. Only Task, TaskOptions and OrderEntityKey are
                // assigned, and every other property keeps whatever the constructor gives it.
                return new StopActionPropertyOptions
                {
                    Task = true,
                    TaskOptions = TasksWithOrderEntityKey,
                    OrderEntityKey = true
                };
            }
        }

        public static TaskPropertyOptions TasksWithAllProperties
        {
            get
            {
                TaskPropertyOptions options = new TaskPropertyOptions();

                // LineItems is the name passed here, and TasksWithLineItems sets it to true
                // itself.
                options.EnableAllProperties("LineItems");

                return options;
            }
        }

        public static TaskPropertyOptions TasksWithLineItems
        {
            get
            {
                TaskPropertyOptions options = TasksWithAllProperties;
                options.LineItems = true;
                return options;
            }
        }

        public static TaskPropertyOptions TasksWithoutLineItems
        {
            get
            {
                // Returns exactly what TasksWithAllProperties returns, as a new instance.
                return TasksWithAllProperties;
            }
        }

        public static TaskPropertyOptions TasksWithOrderEntityKey
        {
            get
            {
                // Sets only OrderEntityKey on a new object; StopActionsWithTasks uses this as its
                // task options.
                return new TaskPropertyOptions
                {
                    OrderEntityKey = true
                };
            }
        }
    }
}
