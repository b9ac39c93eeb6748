/*
 * Extends the generic pass data service so that saved passes can push their changes to their pass
 * templates on the server. After a base save, each pass flagged UpdatePassTemplate that came back
 * in the reloaded set triggers a routing-service UpdatePassTemplate call. The template keys of
 * successful calls are collected. The cached templates are then reset and one EntitiesUpdatedEvent
 * is published carrying the looked-up templates. UpdatePassTemplate does the same for a single
 * pass on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class AssignDaysPassDataService : EntityDataService<AssignDaysPass>, IAssignDaysPassDataService
    {
        private ICustomLogger _logger;
        private IUnityContainer _container;

        public AssignDaysPassDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext,
            IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _logger = logger;
            _container = container;
        }

        public void UpdatePassTemplate(AssignDaysPass pass)
        {
            // The routing service is called even when the pass has no template; HasPassTemplate
            // only decides whether a template event follows.
            if (UpdatePassTemplateFromPass(pass) && pass.HasPassTemplate)
            {
                PublishUpdatedEntitiesEvent(new List<Int64>{pass.PassTemplateEntityKey.Value});
            }
        }

        protected override List<AssignDaysPass> Save(List<AssignDaysPass> items, PropertyOptions savePropertyOptions = null)
        {
            // The base save runs first, so the server-side template update works from the saved
            // pass.
            var reloadedItems = base.Save(items, savePropertyOptions);

            var updatedPassTemplateEntityKeys = new List<long>();
            foreach (var pass in items)
            {
                // Passes missing from the reloaded set, matched by EntityKey, are skipped.
                if (pass.UpdatePassTemplate && reloadedItems.Exists(c => c.EntityKey == pass.EntityKey))
                {
                    if (UpdatePassTemplateFromPass(pass) && pass.HasPassTemplate)
                    {
                        updatedPassTemplateEntityKeys.Add(pass.PassTemplateEntityKey.Value);
                    }
                }
            }
            // One event per save batch, and none when no template was updated; two passes sharing
            // a template add its key twice.
            if (updatedPassTemplateEntityKeys.Any())
            {
                PublishUpdatedEntitiesEvent(updatedPassTemplateEntityKeys);
            }

            return reloadedItems;
        }        

        private void PublishUpdatedEntitiesEvent(IEnumerable<long> updatedPassTemplateEntityKeys)
        {
            //Reset the cached AssignDayPassTemplates
            var passTempatesCache = _container.Resolve<IEntityCache<AssignDaysPassTemplate>>();
            // When no template cache resolves, the cache is not reset and no event is published.
            if (passTempatesCache == null)
            {
                return;
            }
            passTempatesCache.ResetCache();

            // Templates are looked up after the cache reset, one per key and in key order, so a
            // duplicated key yields a duplicated entry.
            List<AssignDaysPassTemplate> passTemplates = updatedPassTemplateEntityKeys.Select(
                updatedPassTemplateEntityKey => EntityLookupTool.LookupEntityByKey<AssignDaysPassTemplate>(updatedPassTemplateEntityKey))
                .ToList();

            EventAggregator.GetEvent<EntitiesUpdatedEvent<AssignDaysPassTemplate>>().Publish(passTemplates);
        }

        /// <summary>
        /// Returns true only when the routing call completes; any exception is passed to
        /// ServiceTool.HandleServerException and the method returns false instead of throwing.
        /// </summary>
        private bool UpdatePassTemplateFromPass(AssignDaysPass pass)
        {
            bool updatePassTemplateSucceed = false;

            var updatePassTemplateRequest = new UpdatePassTemplateRequest
            {
                passEntityKey = pass.EntityKey,
                SessionHeader = GetSessionHeader()
            };

            try
            {
                // The info scope times the routing call under the same Contract.Operation style
                // label the message inspector uses.
                using (_logger.CreateInfoScope("IRoutingService.UpdatePassTemplate"))
                {
                    _container.Resolve<IRoutingService>().UpdatePassTemplate(updatePassTemplateRequest);
                    updatePassTemplateSucceed = true;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.UpdatePassTemplate", ProjectResources.UpdateActionErrorTitle, _logger, true);
            }

            return updatePassTemplateSucceed;
        }
    }
}
