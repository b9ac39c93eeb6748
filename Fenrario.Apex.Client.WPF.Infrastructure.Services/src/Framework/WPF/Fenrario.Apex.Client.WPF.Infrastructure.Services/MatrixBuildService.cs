/*
 * Starts a same-day matrices build job for the current routing session and polls it through the
 * base class. It also listens for update events on matrices job infos: for each updated job in the
 * Completed state, it logs the finish time in the region's time zone and publishes
 * BuildMatricesCompletedEvent. The constructor subscribes to those updates and Dispose
 * unsubscribes.
 */
#region

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Tools;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class MatrixBuildService : JobPollingService<SameDayMatricesJobInfo>, IMatrixBuildService
    {
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly ICustomLogger _logger;

        #region Constructor

        public MatrixBuildService(IUnityContainer container, IEntityDataService<SameDayMatricesJobInfo> jobDataService, ICustomLogger logger, IEventAggregator eventAggregator)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            // The subscription is made at construction and stays until Dispose, so updates arrive
            // even before BuildMatrices is called.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SameDayMatricesJobInfo>>().Subscribe(HandleSameDayMatricesJobInfoUpdated);
        }

        #endregion

        #region Implementation of IMatrixBuildService

        public long? BuildMatrices()
        {
            BuildSameDayMatricesResponse result;
            // The current routing session key is read before the try, so a failure there reaches
            // the caller instead of the handler.
            var options = new BuildSameDayMatricesOptions { RoutingSessionEntityKey = RoutingSessionContext.GetCurrentSessionKey() };
            var request = new BuildSameDayMatricesRequest(GetSessionHeader(), GetRegionContext(), options);
            try
            {
                using (_logger.CreateInfoScope("IBuildMatrixService.BuildMatrices"))
                {
                    result = _container.Resolve<IRoutingService>().BuildSameDayMatrices(request);
                }
                if (result != null)
                {
                    // Polling starts before the key is returned; if it throws, the catch handles
                    // it and the method returns null.
                    StartPollingJob(result.BuildSameDayMatricesResult);
                    return result.BuildSameDayMatricesResult;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.BuildSameDayMatrices", ProjectResources.BuildSameDayMatricesErrorTitle, _logger, true);
            }

            // Reached when the response is null or the exception has been handled.
            return null;
        }

        #endregion

        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }

        public override void Dispose()
        {
            base.Dispose();
            // The base class is disposed first, and then this instance stops receiving job update
            // events.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<SameDayMatricesJobInfo>>().Unsubscribe(HandleSameDayMatricesJobInfoUpdated);
        }

        private void HandleSameDayMatricesJobInfoUpdated(List<SameDayMatricesJobInfo> jobs)
        {
            // Updates are not matched against the job this instance started, so any completed
            // matrices job triggers the event, and a list with two completed jobs publishes it
            // twice.
            foreach (var jobInfo in jobs)
            {
                if (jobInfo.State == JobState.Completed)
                {
                    // A completed job without a finish time is not logged but still publishes the
                    // event, whose payload is null.
                    if (jobInfo.FinishTime != null)
                    {
                        _logger.LogInfo($"Build Same Day Matrices completed at: {DateTimeTool.ConvertFromUtcToRegionTimeZone(jobInfo.FinishTime.Value)}");
                    }

                    //Publish the BuildMatricesCompleted event
                    _eventAggregator.GetEvent<BuildMatricesCompletedEvent>().Publish(null);
                }
            }
        }
    }
}
