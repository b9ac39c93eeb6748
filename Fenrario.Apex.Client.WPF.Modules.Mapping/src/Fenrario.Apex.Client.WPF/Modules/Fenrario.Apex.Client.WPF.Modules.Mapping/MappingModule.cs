using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views;
using Fenrario.Apex.Client.WPF.Mapping.Models;
using System;
using System.Configuration;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping
{
    /// <summary>
    /// Represents the Mapping module that, once added to an application, provides 
    /// views for managing the Mapping module.
    /// </summary>
    public class MappingModule : BaseModule
    {
        #region Fields

        private readonly IUnityContainer _container;
        private IApplicationCommandManager _applicationCommandManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingModule"/> class
        /// </summary>
        /// <param name="container"></param>
        /// <param name="applicationCommandManager"></param>
        /// <param name="logger"></param>
        public MappingModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager, ICustomLogger logger)
            : base(container, logger)
        {
            _container = container;
            _applicationCommandManager = applicationCommandManager;
        }

        #endregion

        #region Initialize/Unload

        /// <summary>
        /// Called when the module is to perform any initialization.
        /// </summary>
        public override void Initialize()
        {
            // Views and services are registered before the menu items are added, because the edit
            // menu opens IMapEditView through the mapping registered there.
            RegisterViewsAndServices();
            AddMenuItems();
            RegisterSettings<MappingPersistableSettings>();
        }

        /// <summary>
        /// Called when the module is being unloaded. 
        /// Implement this method if there is any special clean-up, 
        /// msg unsubscribe that needs to occur when the module is unloaded.
        /// If these clean-up operations are not implemented this method need not be overriden.
        /// </summary>
        public override void Unload()
        {
            base.Unload();
            // Stops the auto refresh started in RegisterViewsAndServices. This relies on the
            // container returning the same instance within the region context.
            _container.Resolve<IMapTileRefreshService>().StopAutoRefresh();
        }

        #endregion

        #region Interaction

        /// <summary>
        /// Called when the module should register any entity caches.
        /// This method should be overridden if the module contains entity caches.
        /// </summary>
        public override void RegisterEntityCaches()
        {
            //no entity caches in this module
        }

        #endregion

        #region Helpers

        private void RegisterViewsAndServices()
        {
            var configuration = Container.Resolve<MapRenderingConfiguration>();
            var regionContext = Container.Resolve<SingleRegionContext>();
            // This resolves to the user profile folder.
            string localApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // When the app setting is missing, the folder falls back to the vendor path shown
            // here.
            string configurationDataDirectory = ConfigurationManager.AppSettings["ClientConfigurationDataDirectory"] ?? @"Fenrario Technologies\Apex";
            // For example, the result is "<profile>\Fenrario Technologies\Apex\TileCache\<business
            // unit key>". Each business unit gets its own tile folder, which all the named caches
            // below share.
            string cacheFolder = string.Format(@"{0}\{1}\TileCache\{2}", localApplicationDataFolder, configurationDataDirectory, regionContext.BusinessUnitEntityKey);
            configuration.DefaultTileCache = new MapTileCache(cacheFolder, "DEFAULT");
            configuration.SatelliteTileCache = new MapTileCache(cacheFolder, "GOOGLE");
            configuration.SatelliteStreetsTileCache = new MapTileCache(cacheFolder, "SATELLITE");
            configuration.RestrictedTileCache = new MapTileCache(cacheFolder, "RESTRICTED");
            configuration.POITileCache = new MapTileCache(cacheFolder, "POI");
            configuration.TrafficTileCache = new MapTileCache(250);
            _container.RegisterType<ITitleViewModel, TitleViewModel>();
            _container.RegisterType<IMapEditView, MapEditView>();
            // The lifetime is bound to the region context. Refresh starts at once on the resolved
            // instance, and Unload resolves it again to stop it.
            _container.RegisterType<IMapTileRefreshService, MapTileRefreshService>(new RegionContextLifetimeManager());
            _container.Resolve<IMapTileRefreshService>().StartAutoRefresh();
        }

        private void AddMenuItems()
        {
            CreateMapMenuItem();
            // The plain map entry is always added. The editor entry depends on CanEditMaps, which
            // is checked only once, during Initialize.
            if (UserPermissions.Current.HasPermission(Permission.CanEditMaps))
            {
                CreateMapEditMenuItem();
            }
        }

        private void CreateMapMenuItem()
        {
            IOpenViewCommand command = _container.Resolve<IOpenViewCommand>();
            command.TargetRegionName = "WorkspaceRegion";
            command.ViewType = typeof(WorkspaceMapView);
            _applicationCommandManager.AddMenuItem(_applicationCommandManager.ViewMenu, "ViewMap", ProjectResources.MapTitle, ProjectResources.MapIconImage, command, false, new KeyGesture(Key.M, ModifierKeys.Control));
        }

        private void CreateMapEditMenuItem()
        {
            IOpenViewCommand command = _container.Resolve<IOpenViewCommand>();
            command.TargetRegionName = "WorkspaceRegion";
            // The view type is the interface, so opening the editor depends on the IMapEditView to
            // MapEditView registration.
            command.ViewType = typeof(IMapEditView);
            _applicationCommandManager.AddMenuItem(_applicationCommandManager.ViewMenu, "EditMap", ProjectResources.MapEditorTitle, ProjectResources.EditMapImage, command, true);
        }

        #endregion
    }

}
