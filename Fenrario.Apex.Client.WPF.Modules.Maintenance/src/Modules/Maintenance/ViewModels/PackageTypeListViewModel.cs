/*
 * Lists package types using the shared entity list behaviour, adding only a reaction to a change
 * in the data service context. On that change it resets the caches of related entities, announces
 * the active view configuration again, and reloads the list unless a region context override is in
 * effect.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class PackageTypeListViewModel : EntityListViewModel<PackageType>
    {
        #region Constructors

        public PackageTypeListViewModel(
            IEntityDataService<PackageType> entityDataService, 
            ServerPersistableDataService serverPersistableDataService, 
            MaintenancePersistableSettings maintenanceSettings, 
            IUnityContainer container, 
            IUserMessageService userMessageService, 
            CorePersistableSettings coreSettings, 
            ICustomLogger customLogger,
            IEventAggregator eventAggregator)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Related entity caches are reset before the reload so the refreshed list does not show
        /// stale related data. When RegionContextOverride is set, the refresh is skipped and the
        /// list is not reloaded here.
        /// </summary>
        protected override void HandleEntityDataServiceContextChanged()
        {
            CustomLogger.LogDebug("Refreshing related entities during refresh of Package Type.");
            EntityCacheTool.ResetEntityCachesOfRelatedEntities<PackageType>();
            FireActiveViewConfigurationChanged();

            if (RegionContextOverride == null)
            {
                Refresh(true, true);
            }
        }

        #endregion
    }
}
