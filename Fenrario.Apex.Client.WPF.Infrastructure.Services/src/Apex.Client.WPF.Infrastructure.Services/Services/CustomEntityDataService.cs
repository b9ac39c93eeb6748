using System;
using System.Collections.Generic;

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Service to handle custom entities data 
    /// </summary>
    public class CustomEntityDataService : EntityDataService<CustomEntityMetaData>
    {
        private readonly ICustomLogger _customLogger;
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomEntityDataService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="queryService">The query service</param>
        /// <param name="regionContext"> The region context</param>
        /// <param name="container">The container</param>
        /// <param name="userMessageService"> The user message service </param>
        /// <param name="logger">The custom logger</param>
        public CustomEntityDataService(IEventAggregator eventAggregator,
            IQueryService queryService,
            SingleRegionContext regionContext,
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger logger) : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _customLogger = logger;
            _container = container;
        }

        /// <summary>
        /// Performs the save operation.
        /// </summary>
        /// <param name="items">Items to save</param>
        /// <param name="savePropertyOptions">Property inclusion options for the save request.</param>
        /// <returns>Items saved or refreshed</returns>
        protected override List<CustomEntityMetaData> Save(List<CustomEntityMetaData> items, PropertyOptions savePropertyOptions = null)
        {
            // The batch action comes from the first item only and sets both the log label and the
            // error title. An empty list falls back to Create, so logging still has a label.
            ActionType entityAction = ActionType.Create;
            if (items.Count > 0)
            {
                entityAction = items[0].Action;
            }
            // ReturnSavedItems asks the server to send back the saved items, which
            // ProcessSaveResults uses to fill returnItems.
            var request = new ApplyCustomExtensionsRequest
            {
                objects = items.ToArray(),
                options = new SaveOptions { InclusionMode = PropertyInclusionMode.Specified, ReturnInclusionMode = PropertyInclusionMode.Specified, ReturnSavedItems = true },
                SessionHeader = GetSessionHeader()
            };

            ApplyCustomExtensionsResponse response = null;
            var returnItems = new List<CustomEntityMetaData>();

            try
            {
                // With three items this gives the action's log label followed by "3 item(s)".
                string actionText = $"{entityAction.GetActionLogLabel()} {items.Count} item(s)";
                using (_customLogger.CreateInfoScope(actionText))
                {
                    // The info scope wraps only the server call, so result processing is logged
                    // outside it.
                    response = _container.Resolve<IRoutingService>().ApplyCustomExtensions(request);
                }

                // A null response leaves returnItems empty, so the caller gets an empty list
                // rather than null.
                if (response != null)
                {
                    ProcessSaveResults(response.ApplyCustomExtensionsResult, items, returnItems, entityAction);
                }
            }
            catch (Exception ex)
            {
                // If HandleServerException returns, the method still returns returnItems, holding
                // whatever ProcessSaveResults added before the failure, possibly nothing.
                ServiceTool.HandleServerException(ex, "RoutingService.ApplyCustomExtensions", entityAction.GetActionErrorTitle(), _customLogger, true);
            }
            return returnItems;
        }
    }
}
