/*
 * Saves DailyPassTemplate entities through the base entity service. For saved templates whose
 * CommonAttributes request it, it then sends an update-active-passes request to the routing
 * service. That request carries the template keys, today's date as a string, the session header
 * and the region context. When the call succeeds, a DailyPassesUpdatedFromTemplatesEvent is
 * published with a null payload so that listeners can reload daily passes.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class PassTemplateDataService : EntityDataService<DailyPassTemplate>, IPassTemplateDataService
    {
        IUnityContainer _container;
        ICustomLogger _logger;
        IRoutingSessionDataService _routingSessionDataService;

        public PassTemplateDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger, IRoutingSessionDataService routingSessionDataService)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _container = container;
            _logger = logger;
            _routingSessionDataService = routingSessionDataService;
        }

        public void UpdateActivePasses(List<DailyPassTemplate> templates)
        {
            // StartDate is a date-only string built from the local DateTime.Today, zero-padded
            // year-month-day.
            var options = new UpdateActivePassesParameters()
            {
                PassTemplateEntityKeys = templates.Select(t => t.EntityKey).ToArray(),
                StartDate = DateTime.Today.ToString("yyyy-MM-dd")
            };

            var request = new UpdateActivePassesRequest()
            {
                options = options,
                SessionHeader = GetSessionHeader(),
                regionContext = RegionContext
            };

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.UpdateActivePasses"))
                {
                    var dataService = _container.Resolve<IRoutingService>();
                    dataService.UpdateActivePasses(request);
                    // Published only after the routing call returns without throwing; a failed
                    // update skips the event.
                    EventAggregator.GetEvent<DailyPassesUpdatedFromTemplatesEvent>().Publish(null);
                }
            }
            catch (Exception ex)
            {
                // Failures are handed to ServiceTool.HandleServerException under the
                // UpdateActionErrorTitle resource.
                ServiceTool.HandleServerException(ex, "RoutingService.UpdateActivePasses", ProjectResources.UpdateActionErrorTitle, _logger, true);
            }
        }

        protected override List<DailyPassTemplate> Save(List<DailyPassTemplate> items, PropertyOptions savePropertyOptions = null)
        {
            // The base save runs first, so active passes are updated only if that save does not
            // throw. Its result list is returned unchanged.
            var list = base.Save(items, savePropertyOptions);

            // Filters the input items, not the saved list. Templates with null CommonAttributes
            // are skipped. For example, three items where one has UpdateActivePasses true and one
            // has null attributes send a single key.
            var passTemplatesToUpdate = items.Where(pt => pt.CommonAttributes != null && pt.CommonAttributes.UpdateActivePasses).ToList();

            // No routing request is made, and no event is published, when no template is flagged.
            if (passTemplatesToUpdate.Any())
            {
                UpdateActivePasses(passTemplatesToUpdate);
            }

            return list;
        }
    }
}
