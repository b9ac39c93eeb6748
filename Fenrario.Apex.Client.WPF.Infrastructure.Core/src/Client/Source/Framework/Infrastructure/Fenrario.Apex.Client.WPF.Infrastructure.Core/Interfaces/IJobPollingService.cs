namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Job polling service.
    /// </summary>
    /// <typeparam name="TJobInfo">The <see cref="JobInfo"/> type being retrieved.</typeparam>
    public interface IJobPollingService<TJobInfo> : IDisposable where TJobInfo : JobInfo
    {
        /// <summary>
        /// Retrieves a importJob entity.
        /// </summary>
        /// <param name="jobEntityKey">The import job entity key.</param>
        /// <returns>The import job entity.</returns>
        TJobInfo RetrieveJob(long jobEntityKey);

        /// <summary>
        /// Gets or sets the interval Polling.
        /// </summary>
        int PollingInterval { get; set; }

        /// <summary>
        /// Starts polling for a specific job.
        /// </summary>
        /// <param name="jobEntityKey">The job entity key.</param>
        void StartPollingJob(long jobEntityKey);

        /// <summary>
        /// Starts polling for all active jobs.
        /// </summary>
        /// <param name="username">The username.</param>
        void StartPollingAllActiveJobs(string username = null);

        /// <summary>
        /// Stops polling if active.
        /// </summary>
        void StopPolling();

        /// <summary>
        /// Retrieves the last job.
        /// </summary>
        /// <param name="filterByUser">If set to <c>true</c> filter jobs by the current user.</param>
        /// <param name="processedJobs">If set to <c>false</c> only jobs not yet processed (created or running) are considered.</param>
        /// <returns>The last job or null.</returns>
        TJobInfo RetrieveLastJobInfo(bool filterByUser = false, bool processedJobs = true);
    }
}
