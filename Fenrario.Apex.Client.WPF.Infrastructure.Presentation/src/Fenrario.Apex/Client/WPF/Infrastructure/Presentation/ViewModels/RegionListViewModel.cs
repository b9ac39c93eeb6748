using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View Model for displaying a List of Regions
    /// </summary>
    public class RegionListViewModel : EntityListViewModel<Region>
    {
        public RegionListViewModel(IEntityDataService<Region> entityDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // We override HandleEntityDataServiceContextChanged so that child lookup lists always refresh (with every parent list refresh).
            // But, we only want the CacheService to get refreshed once and so we implement this bool.
            ForceCacheRefresh = true;
        }

        /// <summary>
        /// Refreshes the cache
        /// </summary>
        /// <param name="updateCache"></param>
        public override void Refresh(bool updateCache, bool useWaitCursor)
        {
            // When this flag is false, Refresh skips the cache checks entirely and only runs the
            // base refresh.
            if (ForceCacheRefresh)
            {
                IEntityCache<Region> entityCache = ServiceLocator.Current.GetInstance<IEntityCache<Region>>();

                // Partial Regions are very bad bugs. So, refresh the cache when:
                // - Any part of the Region cache is for a another BusinessUnit
                // - Or, Ensure that only Full Regions are in the cache (for the current BusinessUnit)
                if ((entityCache.IsPartiallyLoaded || !entityCache.RegionContext.BusinessUnitEntityKey.HasValue) || updateCache)
                {
                    // The context override is set before the cache is cleared, so the forced
                    // reload uses the current BusinessUnit.
                    entityCache.RegionContextOverride = SingleRegionContext.Current; // Loads the current BusinessUnit context
                    entityCache.Cache = null; // Force a reload from the server
                }
            }

            // This runs after any cache reset, so the list reads from the reloaded cache.
            base.Refresh(updateCache, useWaitCursor);
        }

        /// <summary>
        /// Notification that the ApexIdentity BusinessUnit has changed. 
        /// Need to override this so that Region changes trigger a BusinessUnit CacheRefresh. SetStatus() contains additional BusinessUnit & Region logic.
        /// </summary>
        protected override void HandleEntityDataServiceContextChanged()
        {
            // Only lists that are children of a RegionLookupViewModel skip the base handling.
            // Every other parent, or no parent, takes the normal path.
            if (ParentViewModel != null && ParentViewModel is RegionLookupViewModel)
            {
                // If this is a child view model (its a LookupList) of the RegionLookup,
                // then the RegionLookupViewmodel will be refreshed when this BusinessUnit context changed, so no need to do anything here
                return;
            }

            base.HandleEntityDataServiceContextChanged();
        }

        /// <summary>
        /// Determines if the cache will be forced to refresh during this view-model's next Refresh cycle.
        /// </summary>
        public bool ForceCacheRefresh { get; set; }
    }
}
