using Microsoft.Practices.Prism.Events;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service to set the current region context.
    /// </summary>
    public interface IRegionContextService
    {
        /// <summary>
        /// Changes the depot as specified in the given parameters.
        /// </summary>
        /// <param name="context">The new region context.</param>
        /// <param name="depotContext">The new depot context.</param>
        /// <param name="makeDefault">
        /// Determines whether or not to make the region context as default.
        /// </param>
        /// <param name="isInitialRegionContext">
        /// Determines whether or not the provided region context is the initial
        /// region context.
        /// </param>
        void ChangeRegionContext(
            SingleRegionContext context,
            DepotContext depotContext,
            bool makeDefault,
            bool isInitialRegionContext = false);

        /// <summary>
        /// Retrieves regions parents and sets the current context if any 
        /// context has already been set.
        /// </summary>
        /// <param name="regionDataService">IRegionDataService instance</param>
        /// <param name="regionCache">The region cache.</param>
        /// <param name="defaultRegionEntityKey">Default region entity key</param>
        void RetrieveRegionsWithParentsAsync(IRegionDataService regionDataService,
            IEntityCache<Region> regionCache, long defaultRegionEntityKey, bool retrieveAvailableRegionsWithParents);


        /// <summary>
        /// Sets the default region context to the first accessible region
        /// </summary>
        /// <param name="regionDataService">Service used to retrieve accesible regions</param>
        /// <returns>True if default region context was retrieved and set, false otherwise</returns>
        bool SetDefaultRegionContextToFirstAccessibleRegion(IRegionDataService regionDataService);

        /// <summary>
        /// Sets the current context as the default depot/region contexts.
        /// </summary>
        void SetCurrentContextAsDefault();

        /// <summary>
        /// Gets or sets the last set default region context.
        /// </summary>
        SingleRegionContext DefaultRegionContext { get; set; }

        /// <summary>
        /// Gets or sets the last set default planning session context - session entity key.
        /// </summary>
        long? DefaultPlanningSessionEntityKey { get; set; }
    }
}
