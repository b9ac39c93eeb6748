namespace Fenrario.Apex.Client.WPF.Modules.Geocoder
{
    using System.Windows.Input;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.Views;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

    /// <summary>
    /// Defines the Geocoder module.
    /// </summary>
    public class GeocoderModule : BaseModule
    {
        #region Fields

        private readonly IUnityContainer _container;
        private readonly IApplicationCommandManager _applicationCommandManager;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="GeocoderModule" /> class.
        /// </summary>
        /// <param name="container">The container to use.</param>
        /// <param name="applicationCommandManager">The application command manager</param>
        /// <param name="logger">The tracer</param>
        public GeocoderModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager, ICustomLogger logger)
            : base(container, logger)
        {
            _container = container;
            _applicationCommandManager = applicationCommandManager;
            InteractiveGeocoderCommand = new DelegateCommandEx(InteractiveGeocoderCommandExecute, CanInteractiveGeocoderCommandExecute);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the InteractiveGeocoderCommand ICommand.
        /// </summary>
        public ICommand InteractiveGeocoderCommand { get; set; }

        #endregion

        #region BaseModule Members

        /// <summary>
        /// Initializes the module.
        /// </summary>
        public override void Initialize()
        {
            // Order matters here. RegisterViewsAndServices resolves GeocoderPersistableSettings,
            // so the settings must be registered first. The menu item opens IGeocoderView, so
            // views must be registered before menu items are added.
            this.RegisterSettings<GeocoderPersistableSettings>();
            this.RegisterViewsAndServices();
            this.AddMenuItems();
        }

        /// <summary>
        /// Placeholder for registering entity caches when this module is loaded.
        /// </summary>
        public override void RegisterEntityCaches()
        {            
            // No Entity Caches being registered for this module.
        }

        #endregion

        #region Protected and Private Formatting Methods

        private void RegisterViewsAndServices()
        {
            // Resolves the settings registered in Initialize and registers their
            // GeocoderViewSettings object as an instance, so anything resolving that type gets
            // this same object. This only works after RegisterSettings has run.
            _container.RegisterInstance(_container.Resolve<GeocoderPersistableSettings>().GeocoderViewSettings);
            // Concrete types mapped to themselves, so callers resolve them by class rather than
            // through an interface.
            _container.RegisterType<FenrarioBackgroundGeocoder, FenrarioBackgroundGeocoder>();
            _container.RegisterType<BingBackgroundGeocoder, BingBackgroundGeocoder>();
            _container.RegisterType<HereBackgroundGeocoder, HereBackgroundGeocoder>();
            _container.RegisterType<TomTomBackgroundGeocoder, TomTomBackgroundGeocoder>();
            // Both canned views map to the same minimal descriptor list but under different names.
            // Lookups must use the same key ToString() text, or they fall back to any unnamed
            // registration.
            this.Container.RegisterType<EntityPropertyDescriptorList<ServiceLocation>, MinimalServiceLocationPropertyDescriptorList>(ServiceLocationEntityListViewModel.NeedsAttentionCannedViewKey.ToString());
            this.Container.RegisterType<EntityPropertyDescriptorList<ServiceLocation>, MinimalServiceLocationPropertyDescriptorList>(ServiceLocationEntityListViewModel.ModifiedTodayCannedViewKey.ToString());
            _container.RegisterType<ITitleViewModel, TitleViewModel>();            
            _container.RegisterType<IGeocoderView, GeocoderView>();
            // Shared instance whose lifetime is governed by UserSessionLifetimeManager, not a new
            // object per resolve.
            _container.RegisterTypeAsSingleton<ICountryDataService, CountryDataService>(new UserSessionLifetimeManager());
            _container.RegisterTypeAsSingleton<IVendorDataService, VendorDataService>(new UserSessionLifetimeManager());
        }

        /// <summary>
        /// Adds the Menu Items to the cog/tools menu
        /// </summary>
        protected void AddMenuItems()
        {
            IApplicationMenuItem toolsMenu = _applicationCommandManager.ToolsMenu;
            CreateGeocoderMenuItem(toolsMenu);
        }

        /// <summary>
        /// Creates the Geocoder menu entry under the Tools Menu
        /// </summary>
        /// <param name="parentMenu">The menu to add the menu item to</param>
        private void CreateGeocoderMenuItem(IApplicationMenuItem parentMenu)
        {
            IOpenViewCommand command = _container.Resolve<IOpenViewCommand>();
            // The view opens in the region registered under this exact name.
            command.TargetRegionName = "WorkspaceRegion";
            command.ViewType = typeof(IGeocoderView);
            // Registered under the key "InteractiveGeocoder" and bound to Ctrl+G.
            _applicationCommandManager.AddMenuItem(parentMenu, "InteractiveGeocoder", ProjectResources.Tools_Menu_InteractiveGeocoder_Title, ProjectResources.InteractiveGeocoder_MenuIcon, command, true, new KeyGesture(Key.G, ModifierKeys.Control), true, ProjectResources.Tools_Menu_InteractiveGeocoder_Hint, false);
        }

        /// <summary>
        /// Executes the interactive geocoder command
        /// </summary>
        private void InteractiveGeocoderCommandExecute()
        {
            // IGeocoderView is registered without a lifetime manager, so each execution resolves
            // and adds a new view instance.
            RegionTool.AddView(_container.Resolve<IGeocoderView>(), null);
        }

        /// <summary>
        /// Returns whether the InteractiveGeocoderCommmand can be excuted.
        /// </summary>
        /// <returns><c>True</c> if the command can be executed; <c>False</c> if it cannot.</returns>
        private bool CanInteractiveGeocoderCommandExecute()
        {
            // Enabled only for users allowed to save ServiceLocation entities. Read access alone
            // is not enough.
            return UserPermissions.Current.CanSave(typeof(ServiceLocation));
        }

        #endregion

    }
}
