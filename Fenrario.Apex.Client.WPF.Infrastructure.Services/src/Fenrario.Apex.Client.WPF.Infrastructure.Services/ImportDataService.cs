/*
 * Starts server-side import jobs, follows them through the polling base class, and raises a
 * per-type completion event when a job leaves the Created or Running state. CreateImportJob sends
 * the import through the routing service, chooses the polling interval by parameter type, and
 * starts polling on the returned job key. Job updates arrive through
 * EntitiesUpdatedEvent<ImportJobInfo>, subscribed in the constructor and unsubscribed in Dispose.
 * Each finished job is mapped to its entity type, and ImportCompletedEvent<T> is published for it
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ImportDataService : JobPollingService<ImportJobInfo>, IImportDataService
    {
        #region Private Fields

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        
        #endregion Private Fields

        public ImportDataService(IEntityDataService<ImportJobInfo> jobDataService,
                                IEventAggregator eventAggregator,
                                IUnityContainer container,
                                ICustomLogger logger)
            : base(jobDataService, eventAggregator, logger)
        {
            _eventAggregator = eventAggregator;
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            // Because of this subscription, the instance must be disposed so the handler is
            // removed from the aggregator.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ImportJobInfo>>().Subscribe(HandleImportJobInfoUpdated);
        }

        #region Public Methods

        public long? CreateImportJob(ImportParameters parameters)
        {
            ImportResponse response = null;
            var importRequest = new ImportRequest(GetSessionHeader(), GetRegionContext(), parameters);

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.Import"))
                {
                    var routingService = _container.Resolve<IRoutingService>();
                    // The routing service is cast to IClientChannel to read and set its WCF
                    // operation timeout; if the resolved object is not a channel, the cast throws
                    // and the catch below handles it.
                    var prevTimeout = ((IClientChannel) routingService).OperationTimeout;

                    // Set to longer polling time because the solution results can be large and take more time to be sent by service
                    if (parameters is RecurringOrderImportParameters || parameters is RoutedSolutionImportParameters)
                    {
                        ((IClientChannel) routingService).OperationTimeout = TimeSpan.FromMinutes(5.0);
                        // Recurring-order and routed-solution imports get a 5 minute timeout and a
                        // 10000 polling interval; all other imports keep the existing timeout and
                        // poll at 5000.
                        PollingInterval = 10000;
                    }
                    else
                    {
                        PollingInterval = 5000;
                    }

                    response = routingService.Import(importRequest);

                    // Revert to original time out value
                    ((IClientChannel) routingService).OperationTimeout = prevTimeout;
                }

                // The returned job key starts polling and is also returned to the caller; a null
                // response or any exception yields null.
                if (response != null)
                {
                    StartPollingJob(response.ImportResult);
                    return response.ImportResult;
                }
            }
            catch (Exception ex)
            {
                // Errors go to ServiceTool under the import error title and are not rethrown.
                ServiceTool.HandleServerException(ex, "RoutingService.Import",
                    ProjectResources.ImportErrorTitle, _logger, true);
            }

            return null;
        }

        public void CancelJob(long? jobEntityKey)
        {
            // A null key means there is no job, so nothing is sent.
            if (!jobEntityKey.HasValue)
                return;

            var cancelJobRequest = new CancelJobRequest
            {
                entityKey = jobEntityKey.Value,
                SessionHeader = GetSessionHeader()
            };

            try
            {
                var routingService = _container.Resolve<IRoutingService>();
                routingService.CancelJob(cancelJobRequest);
            }
            catch (Exception ex)
            {
                // Cancel failures are only logged, never rethrown.
                _logger.LogError("An unexpected error occurred while cancelling an ImportDataService job: {0}", ex);
            }
        }


        public override void Dispose()
        {
            base.Dispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ImportJobInfo>>().Unsubscribe(HandleImportJobInfoUpdated);
        }
        #endregion Public Methods

        #region Protected Methods

        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader
            {
                SessionGuid = _container.Resolve<UserSession>().Guid
            };
        }

        #endregion Protected Methods

        #region Private Methods

        private void HandleImportJobInfoUpdated(List<ImportJobInfo> jobs)
        {
            foreach (var jobInfo in jobs)
            {
                // Every state other than Created and Running counts as finished, so each update
                // that carries a finished job fires the completion event again.
                if (jobInfo.State != JobState.Created && jobInfo.State != JobState.Running)
                {
                    var entityType = jobInfo.GetEntityType();
                    if (entityType != null)
                        GenericsHelper.InvokeGenericMethod(GetType(), "FireImportCompletedEvent", this, entityType);
                }
            }
        }

        private void FireImportCompletedEvent<T>()
        {
            // The payload is null; subscribers learn only which entity type finished.
            _eventAggregator.GetEvent<ImportCompletedEvent<T>>().Publish(null);
        }

        #endregion Private Methods
    }
}
