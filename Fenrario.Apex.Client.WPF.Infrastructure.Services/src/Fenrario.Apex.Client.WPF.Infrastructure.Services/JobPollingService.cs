/*
 * Tracks a set of job keys and, on a timer, re-fetches those jobs from the data service, keeps
 * only the keys whose jobs are still Created or Running, and publishes every fetched job through
 * an EntitiesUpdatedEvent on the UI. StartPollingJob and StartPollingAllActiveJobs add keys and
 * start the timer. The timer stops itself once no tracked job is active, and StopPolling or
 * Dispose clear the keys and stop it. The key list is shared between timer ticks and callers, and
 * it is read, replaced or changed only under one lock. Separate query methods fetch one job by
 * key, or the newest job, optionally filtered by the session user and by active state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Standard job polling service.
    /// </summary>
    /// <typeparam name="TJobInfo">Job info type.</typeparam>
    public class JobPollingService<TJobInfo> : IJobPollingService<TJobInfo>, IDisposable where TJobInfo : JobInfo
    {
        #region Private Fields

        private IEntityDataService<TJobInfo> _jobDataService;
        private IEventAggregator _eventAggregator;
        private ICustomLogger _logger;

        /// <summary>
        /// Keys of the jobs still being polled. Each tick replaces the whole list, so every access
        /// has to go through _lockObject.
        /// </summary>
        private List<long> _jobKeys = new List<long>();
        private Timer _pollingTimer;
        private object _lockObject = new object();
        /// <summary>
        /// Interval in milliseconds. The constructor builds the timer from this value, so with the
        /// default of 5000 the first tick comes five seconds after Start.
        /// </summary>
        private int _pollingInterval = 5000;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="jobDataService">Job data service.</param>
        /// <param name="eventAggregator">Event aggregator.</param>
        /// <param name="logger">Logging service.</param>
        public JobPollingService(IEntityDataService<TJobInfo> jobDataService,
            IEventAggregator eventAggregator, ICustomLogger logger)
        {
            _jobDataService = jobDataService;
            _eventAggregator = eventAggregator;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            // The timer is created stopped and is only started by the StartPolling methods. Its
            // Elapsed handler runs off the UI thread, which is why the results are published with
            // PublishOnUI.
            _pollingTimer = new Timer(PollingInterval);
            _pollingTimer.Elapsed += PollingTimer_Elapsed;
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Gets the region context.
        /// </summary>
        /// <returns>Region context.</returns>
        protected RegionContext GetRegionContext()
        {
            return SingleRegionContext.Current;
        }

        /// <summary>
        /// The lock is held across the data-service call, so ticks, the immediate poll from
        /// StartPollingJob and key changes run one at a time. For example, with keys {1,2,3}, if
        /// the server returns job 1 Running, job 2 in another state and job 3 Created, the keys
        /// become {1,3}. All three entities are still published, so listeners see job 2's final
        /// state.
        /// </summary>
        private void PollingTimer_Elapsed(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                if (_jobKeys.Count > 0)
                {
                    _logger.LogInfo("Polling " + _jobKeys.Count + " jobs");
                    var jobEntities = _jobDataService.RetrieveEntitiesByKeys(_jobKeys);
                    _jobKeys = new List<long>(jobEntities.Where(j=>j.State==JobState.Running || j.State==JobState.Created).Select(j=>j.EntityKey));

                    // When the last tracked job leaves Created or Running, the timer stops, but
                    // the publish below still runs, so listeners get one last update.
                    if (_jobKeys.Count == 0)
                    {
                        _pollingTimer.Stop();
                    }

                    _eventAggregator.GetEvent<EntitiesUpdatedEvent<TJobInfo>>().PublishOnUI(jobEntities);
                }
                else
                {
                    // With no keys to poll, a tick only stops the timer and publishes nothing.
                    _pollingTimer.Stop();
                }
            }

        }

        #endregion Protected Methods

        #region IJobPollingService Members

        /// <summary>
        /// Gets the last submitted active job.
        /// If filterByUser is provided then the latest job that matches the user is returned.
        /// </summary>
        /// <returns>The job submitted.</returns>
        public TJobInfo RetrieveLastJobInfo(bool filterByUser = false, bool processedJobs = true)
        {
            var retrievalOptions = new RetrievalOptions();
            var sortOptions = new SortingDetail();
            // Sorting by CreatedTime descending with a page size of 1 makes the query return at
            // most the single newest job.
            sortOptions.Property = "CreatedTime";
            sortOptions.Direction = SortingDetail.OrderType.Descending;
            retrievalOptions.Type = typeof(TJobInfo).Name;
            retrievalOptions.Order = new List<SortingDetail>() { sortOptions }.ToArray();
            retrievalOptions.Paged = true;
            retrievalOptions.PageSize = 1;
            if (filterByUser)
            {
                var user = ServiceLocator.Current.GetInstance<UserSession>().Username;
                var filterOptions = new EqualToExpression() { PropertyName = "CreatedBy", Value = user };
                retrievalOptions.Expression = filterOptions;
            }
            // Restricts the result to Created or Running jobs. If a user filter was set above, the
            // two filters are joined with AND instead of the state filter replacing it.
            if (!processedJobs)
            {
                var stateFilterExpression = new OrExpression { Expressions = new SimpleExpressionBase[] { new EqualToExpression() { PropertyName = "State", Value = JobState.Created }, new EqualToExpression() { PropertyName = "State", Value = JobState.Running } } };
                retrievalOptions.Expression = retrievalOptions.Expression == null ? (SimpleExpressionBase)stateFilterExpression : new AndExpression { Expressions = new SimpleExpressionBase[] { retrievalOptions.Expression, stateFilterExpression } };
            }

            var results = _jobDataService.RetrieveResults(retrievalOptions);

            // Returns null when no job matches.
            return results.Items.OfType<TJobInfo>().FirstOrDefault();
        }

        /// <summary>
        /// Retrieves the job referenced by the job Key
        /// </summary>
        /// <param name="jobEntityKey">Key for the job</param>
        /// <returns>The job with the provided key</returns>
        public TJobInfo RetrieveJob(long jobEntityKey)
        {
            return _jobDataService.RetrieveEntityByKey(jobEntityKey);
        }

        /// <summary>
        /// Interval in milliseconds that the polling service will check the server for updates
        /// </summary>
        public int PollingInterval
        {
            get
            {
                return _pollingInterval;
            }
            set
            {
                // An unchanged value is ignored. A running timer is stopped, given the new
                // interval and restarted, so the next tick is one full new interval away.
                if (_pollingInterval != value)
                {
                    var restart = _pollingTimer.Enabled;
                    if (restart)
                        _pollingTimer.Stop();

                    _pollingTimer.Interval = value;

                    if (restart)
                        _pollingTimer.Start();

                    _pollingInterval = value;
                }
            }
        }

        /// <summary>
        /// Polls the server using the job info key provided until the job as completed
        /// </summary>
        /// <param name="jobInfoKey">The key to look at</param>
        public void StartPollingJob(long jobInfoKey)
        {
            _logger.LogInfo("Start polling job: entity key = " + jobInfoKey);

            lock (_lockObject)
            {
                // A key that is already tracked is not added again, so the same job is never
                // queried twice in one tick.
                if (!_jobKeys.Contains(jobInfoKey))
                {
                    _jobKeys.Add(jobInfoKey);
                }
            }

            // Runs one poll at once on a background thread, so the first update does not wait a
            // full interval. It takes the same lock as the timer ticks.
            ThreadHelper.RunInBackground(() => { PollingTimer_Elapsed(null, null); });

            if (!_pollingTimer.Enabled)
            {
                _pollingTimer.Start();
            }
        }

        /// <summary>
        /// Polls the server for all active jobs
        /// </summary>
        public void StartPollingAllActiveJobs(string user = null)
        {
            // With no user given, the active jobs of the current session user are polled.
            if (user == null)
                user = ServiceLocator.Current.GetInstance<UserSession>().Username;

            var stateFilterExpression = new OrExpression { Expressions = new SimpleExpressionBase[] 
                { 
                    new EqualToExpression() { PropertyName = "State", Value = JobState.Created }, 
                    new EqualToExpression() { PropertyName = "State", Value = JobState.Running } 
                } };

            var filterExpression = new AndExpression
            {
                Expressions = new SimpleExpressionBase[] { 
                    stateFilterExpression,
                    new EqualToExpression() { PropertyName = "CreatedBy", Value = user }
                }
            };

            var queryParameters = new RetrievalOptions()
            {
                PropertyInclusionMode = PropertyInclusionMode.Custom,
                Type = typeof(TJobInfo).Name,
                Expression = filterExpression
            };

            // The query matches jobs that are Created or Running and were created by the given
            // user.
            var jobs = _jobDataService.Retrieve(queryParameters);

            lock (_lockObject)
            {
                foreach (var job in jobs)
                {
                    if (!_jobKeys.Contains(job.EntityKey))
                    {
                        _jobKeys.Add(job.EntityKey);
                    }
                }
            }

            // The timer starts even when no job was found. The first tick then sees an empty key
            // list and stops it.
            if (!_pollingTimer.Enabled)
            {
                _pollingTimer.Start();
            }

            if (jobs.Count > 0)
            {
                _logger.LogInfo("Polling started for the " + jobs.Count + " active jobs found.");
            }
            else
            {
                _logger.LogInfo("No active jobs found. Polling was not started.");
            }
        }

        /// <summary>
        /// Stops polling for all jobs
        /// </summary>
        public void StopPolling()
        {
            lock (_lockObject)
            {
                // Ticks take the same lock, so a tick either finishes before the clear or runs
                // after it, sees no keys and stops the timer.
                _jobKeys.Clear();
            }

            if (_pollingTimer.Enabled)
            {
                _pollingTimer.Stop();
            }

            _logger.LogInfo("Polling stopped");
        }

        #endregion IJobPollingService Members

        #region IDisposable Members
        /// <summary>
        /// Dispose method stops the polling service
        /// </summary>
        public virtual void Dispose()
        {
            // Clears the tracked keys and stops the timer, so no further updates are published.
            StopPolling();
        }
        #endregion IDisposable
    }
}
