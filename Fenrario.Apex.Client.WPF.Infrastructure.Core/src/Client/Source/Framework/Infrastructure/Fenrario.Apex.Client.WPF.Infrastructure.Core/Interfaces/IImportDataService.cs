namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Import data service.
    /// </summary>
    public interface IImportDataService : IJobPollingService<ImportJobInfo>, IDisposable
    {
        /// <summary>
        /// Creates an import job.
        /// </summary>
        /// <param name="parameters">The import parameters.</param>
        /// <returns>The key of the created import job entity.</returns>
        long? CreateImportJob(ImportParameters parameters);

        /// <summary>
        /// Cancels an import job. 
        /// </summary>
        /// <param name="jobEntityKey">The import job to cancel.</param>
        void CancelJob(long? jobEntityKey);
    }
}
