/*
 * Adds daily-pass behaviour on top of the generic entity data service: finding or creating the
 * pass for a routing session, and keeping pass templates in step after passes change. Saves go
 * through the overridden Save, which runs after the base save and asks the routing service to
 * update the template of each saved pass flagged for it. When a template update succeeds for a
 * pass that has a template, the template cache is reset. The affected templates are then looked up
 * and published as updated.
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

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class PassDataService : EntityDataService<DailyPass>, IPassDataService
    {
        #region Private Fields

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;

        #endregion Private Fields

        #region Public Constructors

        public PassDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext,
                               IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _logger = logger;
            _container = container;
        }

        #endregion Public Constructors

        #region Public Methods

        public void UpdatePassTemplate(DailyPass pass)
        {
            // The cache reset and event happen only when the server call succeeded and the pass
            // has a template; HasPassTemplate is checked before PassTemplateEntityKey.Value is
            // read.
            if (UpdatePassTemplateFromPass(pass))
            {
                if (pass.HasPassTemplate)
                    PublishUpdatedEntitiesEvent(new List<long> { pass.PassTemplateEntityKey.Value });
            }
        }

        public DailyPass GetOrCreateDailyPass(RoutingSession routingSession)
        {
            // Candidate new pass. Its identifier also serves as the lookup filter below, so an
            // existing pass is found only if its identifier was built the same way from StartDate.
            var routingSessionPass = new DailyPass
            {
                Action = ActionType.Add,
                Identifier = "PASS_" + routingSession.StartDate,
                Description = "PASS_" + routingSession.StartDate,
                SessionEntityKey = routingSession.EntityKey
            };

            var ETKFilterExpressions = new List<SimpleExpressionBase>();

            // Both filters must match: the same routing session and the same identifier.
            ETKFilterExpressions.Add(new EqualToExpression
            {
                PropertyName = "SessionEntityKey",
                Value = routingSession.EntityKey,
            });

            ETKFilterExpressions.Add(new EqualToExpression
            {
                PropertyName = "Identifier",
                Value = routingSessionPass.Identifier,
            });

            var retrievalOptions = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.InclusionList,
                Type = typeof (DailyPass).Name,
                Paged = false,
                Expression = new AndExpression { Expressions = ETKFilterExpressions.ToArray() }
            };

            var updatedEntity = Retrieve(retrievalOptions);

            // An existing pass is returned when one matches; a new one is saved only when none
            // does.
            if (updatedEntity.Any())
            {
                return updatedEntity.First();
            }
            else
            {
                // Only these three properties are sent on save.
                var savePropertyOptions = new DailyPassPropertyOptions
                {
                    Identifier = true,
                    Description = true,
                    SessionEntityKey = true
                };

                // This goes through the Save override below, so the template-update step applies
                // here as well.
                List<DailyPass> savedEntity = Save(new List<DailyPass> { routingSessionPass }, savePropertyOptions);

                if (savedEntity.Any())
                {
                    return savedEntity.First();
                }
            }
            // Reached when the save returned no items.
            return null;
        }
        
        /// <summary>
        /// The base save runs first. Template updates are attempted only for flagged passes whose
        /// EntityKey is found among the saved items, so a pass the base save did not return is left
        /// alone.
        /// </summary>
        protected override List<DailyPass> Save(List<DailyPass> items, PropertyOptions savePropertyOptions = null)
        {
            var savedItems = base.Save(items, savePropertyOptions);

            var updatedPassTemplateEntityKeys = new List<long>();

            foreach (var pass in items)
            {
                if (pass.UpdatePassTemplate && savedItems.Exists(c => c.EntityKey == pass.EntityKey))
                {
                    if (UpdatePassTemplateFromPass(pass))
                    {
                        if (pass.HasPassTemplate)
                        {
                            updatedPassTemplateEntityKeys.Add(pass.PassTemplateEntityKey.Value);
                        }
                    }
                }
            }

            // Keys from all passes are collected first, so one cache reset and one event cover the
            // whole save rather than one per pass.
            if (updatedPassTemplateEntityKeys.Any())
                PublishUpdatedEntitiesEvent(updatedPassTemplateEntityKeys);

            return savedItems;
        }

        #endregion Public Methods

        #region Private Methods

        private void PublishUpdatedEntitiesEvent(IEnumerable<long> updatedPassTemplateEntityKeys)
        {
            //resolve the cache
            var passTemplateCache = _container.Resolve<IEntityCache<DailyPassTemplate>>();
            // With no cache resolved there is nothing to reset, and no event is published.
            if (passTemplateCache == null)
                return;
            
            //reset the pass template cache
            passTemplateCache.ResetCache();

            //create the collection of pass template objects to publish
            var passTemplates = updatedPassTemplateEntityKeys.Select(updatedPassTemplateEntityKey => 
                EntityLookupTool.LookupEntityByKey<DailyPassTemplate>(updatedPassTemplateEntityKey)).ToList();

            //publish the event
            EventAggregator.GetEvent<EntitiesUpdatedEvent<DailyPassTemplate>>().Publish(passTemplates);
        }

        /// <summary>
        /// Returns true only when the routing service call completed without throwing. Failures are
        /// reported through ServiceTool, and false is returned.
        /// </summary>
        private bool UpdatePassTemplateFromPass(DailyPass pass)
        {
            var success = false;
            var updatePassTemplateRequest = new UpdatePassTemplateRequest
                {
                    passEntityKey = pass.EntityKey,
                    SessionHeader = GetSessionHeader(),             
                };

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.UpdatePassTemplate"))
                {
                    var routingService = _container.Resolve<IRoutingService>();
                    routingService.UpdatePassTemplate(updatePassTemplateRequest);
                    success = true;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.UpdatePassTemplate",
                    Resources.ProjectResources.UpdateActionErrorTitle, _logger, true);
            }
            return success;
        }
        #endregion Private Methods
    }
}
