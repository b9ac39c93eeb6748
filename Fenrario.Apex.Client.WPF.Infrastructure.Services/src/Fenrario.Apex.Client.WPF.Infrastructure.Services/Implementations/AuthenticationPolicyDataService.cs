/*
 * Saves authentication policy records while refusing any batch that would add one, so only updates
 * and deletes of existing records get through. The base save runs inside an IgnoreRegionContext
 * scope held in a field. While that scope is active, CreateSaveRequest builds its own SaveRequest
 * from the session header and the records, with null as the second constructor argument. Otherwise
 * it defers to the base request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	public class AuthenticationPolicyDataService : EntityDataService<AuthenticationPolicy>, IAuthenticationPolicyDataService
	{
        private RegionDataService.IgnoreRegionContext _ignoreRegionContext;

		public AuthenticationPolicyDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext,
			IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
			: base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
		{
		}

        protected override List<AuthenticationPolicy> Save(List<AuthenticationPolicy> items, PropertyOptions savePropertyOptions = null)
        {
            // A single Add anywhere in the batch rejects the whole batch before anything is sent.
            if (items.Where(record => record.Action == ActionType.Add).ToList().Any())
            {
                throw new Exception("Only one instance of AuthenticationPolicy may exist in the DB.");
            }

            // The scope is stored in a field so that CreateSaveRequest, if invoked during the base
            // save, can see it is active.
            using (_ignoreRegionContext = new RegionDataService.IgnoreRegionContext())
            {
                return base.Save(items, savePropertyOptions);
            }
        }

        protected override SaveRequest CreateSaveRequest(SaveOptions options, List<AuthenticationPolicy> items)
        {
            // The field is null until Save has run once, which sends the call to the base request.
            if (_ignoreRegionContext != null && _ignoreRegionContext.IsActive)
            {
                SessionHeader sessionHeader = GetSessionHeader();
                AggregateRootEntity[] recordsToSave = items.ToArray();
                return new SaveRequest(sessionHeader, null, recordsToSave, options);
            }

            return base.CreateSaveRequest(options, items);
        }
	}
}
