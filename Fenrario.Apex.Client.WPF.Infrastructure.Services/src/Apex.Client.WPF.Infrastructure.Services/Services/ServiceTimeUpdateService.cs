/*
 * Starts server-side jobs that recalculate service times, lets callers cancel or dismiss those
 * jobs, and announces when jobs finish. UpdateServiceTimes sends the request through the routing
 * service and hands the returned job key to the base class's polling. Job status changes then
 * arrive as EntitiesUpdatedEvent batches, which the constructor's subscription routes to a handler
 * that publishes UpdateServiceTimeCompleteEvent. Cancel and dismiss act on a job key the caller
 * already holds, and every request carries a session header built from the UserSession resolved at
 * call time.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Service to handle computing an updated service time for routing services
    /// </summary>
    public class ServiceTimeUpdateService : JobPollingService<UpdateServiceTimeJobInfo>, IServiceTimeUpdateService
    {
        /// <summary>
        /// The routing service and the user session are resolved from the container on each request
        /// rather than being held as fields.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;


        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceTimeUpdateService"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="jobDataService"></param>
        /// <param name="logger">The logger.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public ServiceTimeUpdateService(IUnityContainer container, IEntityDataService<UpdateServiceTimeJobInfo> jobDataService, ICustomLogger logger, IEventAggregator eventAggregator) : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;

            _logger = logger;
            // The logger is named from the runtime type, so a derived class logs under its own
            // name.
            _logger.SetLoggerName(GetType());

            // The handler does not filter by job key, so completion notices follow every job of
            // this type reported through the aggregator, not only jobs this instance started.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateServiceTimeJobInfo>>().Subscribe(HandleUpdateServiceTimeJobInfoUpdated);
        }

        /// <summary>
        /// Gets the session header.
        /// </summary>
        /// <returns></returns>
        protected SessionHeader GetSessionHeader()
        {
            // The session is resolved on each call, so the header carries whichever UserSession
            // the container holds at that moment.
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }

        /// <summary>
        /// Handles the Update Service Time job info updated.
        /// </summary>
        /// <param name="jobs">The updated Update Service Time job info results.</param>
        private void HandleUpdateServiceTimeJobInfoUpdated(List<UpdateServiceTimeJobInfo> jobs)
        {
            // A batch counts as finished if any job in it has left Created and Running. For
            // example, a batch with one Running job and one job in another state publishes once,
            // while a batch of only Created or Running jobs publishes nothing.
            if (jobs.FindAll(j => j.State != JobState.Created && j.State != JobState.Running).Count > 0)
            {
                FireServiceTimeUpdateComplete();
            }
        }

        /// <summary>
        /// Fires that service time update is complete.
        /// </summary>
        private void FireServiceTimeUpdateComplete()
        {
            // The event carries a null payload, so subscribers get no job details from it.
            _eventAggregator.GetEvent<UpdateServiceTimeCompleteEvent>().Publish(null);
        }

        /// <summary>
        /// Requests canceling a service time update job.
        /// </summary>
        /// <param name="jobEntityKey">The job entity key to cancel.</param>
        public void CancelUpdateServiceTimeJob(long? jobEntityKey)
        {
            // A null key means there is no job to cancel, so no request is sent.
            if (jobEntityKey == null)
            {
                return;
            }

            var request = new CancelJobRequest
            {
                entityKey = jobEntityKey.Value,
                SessionHeader = GetSessionHeader()
            };

            try
            {
                using (_logger.CreateInfoScope("IServiceTimeUpdateService.CancelJob"))
                {
                    _container.Resolve<IRoutingService>().CancelJob(request);
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, while dismiss and update pass their failures to
                // ServiceTool.HandleServerException.
                _logger.LogError("An error occurred while canceling an Update Service Time Job: {0}", ex);
            }
        }

        /// <summary>
        /// Requests to dismiss an Update Service Time job.
        /// </summary>
        /// <param name="jobEntityKey">The job entity key to dismiss.</param>
        public void DismissUpdateServiceTimeJob(long jobEntityKey)
        {
            // Unlike cancel, this key is not nullable, so the caller must already hold a job key.
            var request = new DismissJobRequest
            {
                entityKey = jobEntityKey,
                SessionHeader = GetSessionHeader()
            };

            try
            {
                using (_logger.CreateInfoScope("IServiceTimeUpdateService.DismissJob"))
                {
                    _container.Resolve<IRoutingService>().DismissJob(request);
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "ServiceTimeUpdateService.DismissJob", ProjectResources.DismissJobError, _logger);
            }
        }

        /// <summary>
        /// Requests to update service times.
        /// </summary>
        /// <param name="parameters">The parameters for calculating a location's service time.</param>
        public long? UpdateServiceTimes(UpdateServiceTimeParameters parameters)
        {
            UpdateServiceTimeResponse response = null;
            Int64? serviceTimeJob = null;

            var request = new UpdateServiceTimeRequest(GetSessionHeader(), GetRegionContext(), parameters);

            try
            {
                using (_logger.CreateInfoScope("IServiceTimeUpdateService.UpdateServiceTimeForLocations"))
                {
                    _logger.LogDebug($"Update Service Times requested for {parameters.ItemType} with parameters: ");
                    _logger.LogDebug($"Fixed Time Max Variance: {parameters.FixedTimeMaxVariance}");
                    _logger.LogDebug($"Variable Time Maximum Variance Percentage: {parameters.VariableTimeMaxVariancePercentage}");
                    _logger.LogDebug($"Minimum Accepted Deliveries: {parameters.MinAcceptedDeliveries}");
                    _logger.LogDebug($"Minimum Accepted Percentage: {parameters.MinAcceptedPercentage}");
                    _logger.LogDebug($"Set to Limits: {parameters.SetToLimits}");
                    _logger.LogDebug($"Start Date: {parameters.StartDate}");
                    _logger.LogDebug($"End Date: {parameters.EndDate}");
                    _logger.LogDebug($"Report Only: {parameters.ReportOnly}");

                    response = _container.Resolve<IRoutingService>().UpdateServiceTime(request);
                    if (response != null)
                    {
                        // Polling starts before the key is recorded. If StartPollingJob throws,
                        // the catch block runs and the method returns null even though the server
                        // returned a job key.
                        StartPollingJob(response.UpdateServiceTimeResult);
                        serviceTimeJob = response.UpdateServiceTimeResult;
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "ServiceTimeUpdateService.UpdateServiceTime", ProjectResources.UpdateServiceTimeErrorTitle, _logger);
            }

            // A null return means no job key was obtained, either because the response was null or
            // because the call failed.
            return serviceTimeJob;
        }
    }
}
