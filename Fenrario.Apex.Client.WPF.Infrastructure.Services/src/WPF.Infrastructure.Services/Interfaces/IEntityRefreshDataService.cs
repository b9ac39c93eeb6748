using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service to refresh an entity.
    /// </summary>
    /// <typeparam name="T">The entity type.</typeparam>
    public interface IEntityRefreshDataService<T>
    {
        /// <summary>
        /// Refreshes the data associated with the passed in entity keys.
        /// This should only update existing entities.
        /// </summary>
        /// <param name="entityKeys">The entity keys.</param>
        /// <param name="info">
        /// Contains extra information about what fields to retrieve.
        /// </param>
        void Refresh(
            List<long> entityKeys,
            RetrievalInformation info = null);
    }
}
