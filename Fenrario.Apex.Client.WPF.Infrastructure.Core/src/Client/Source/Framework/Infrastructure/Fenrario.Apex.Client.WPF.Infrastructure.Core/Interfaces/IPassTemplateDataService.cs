namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all DailyPassTemplate DataService classes.
    /// </summary>
    /// <remarks>This interface has extra operations above the standard EntityDataService interface, hence the need for the interface separation.</remarks>
    public interface IPassTemplateDataService : IEntityDataService<DailyPassTemplate>
    {
        #region Public Methods
        /// <summary>
        /// Updates DailyPassTemplates and refreshes the cache.
        /// </summary>
        /// <param name="templates">The list of passTemplates to update.</param>
        void UpdateActivePasses(List<DailyPassTemplate> templates);
        #endregion
    }
}
