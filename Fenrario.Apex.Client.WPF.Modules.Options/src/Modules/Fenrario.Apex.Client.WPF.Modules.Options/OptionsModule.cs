/*
 * Sets up the options module of the client. Initialize first registers services, view models and
 * views with the Unity container and then adds entries to the Tools menu, so the commands behind
 * those entries can resolve the registered types when invoked. The Options entry runs a command
 * that resolves the options view, populates its view model and hands the view to RegionTool. The
 * Search, route query and build matrix entries each configure an IOpenViewCommand aimed at the
 * region named WorkspaceRegion. Route query needs routing or dispatch permission, and build matrix
 * also needs the experimental feature code held in the constant.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Resources;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions;
using Fenrario.Apex.Client.WPF.Modules.Options.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Options
{
  public class OptionsModule : BaseModule
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private readonly IApplicationCommandManager _applicationCommandManager;
        /// <summary>
        /// Looked up in the current user's experimental feature codes; the build matrix menu item
        /// is added only when this code is present.
        /// </summary>
        private const string EXPERIMENTALFEATURESAMEDAYMATRIX = "samedaymatrix";

        public OptionsModule(IUnityContainer container,
            IApplicationCommandManager applicationCommandManager,
            ICustomLogger logger)
            : base(container, logger)
        {
            _container = container;
            _applicationCommandManager = applicationCommandManager;
            _logger = logger;

            // Created in the constructor so the command exists before Initialize adds the Options
            // menu item that uses it; its can-execute check always returns true.
            EditOptionsCommand = new DelegateCommandEx(EditOptionsCommandExecute, CanEditOptionsCommandExecute);
        }

        public override void Initialize()
        {
            // Registration runs before the menu items are added, so the views the menu commands
            // open are already known to the container when a command executes.
            RegisterViewsAndServices();
            AddMenuItems();
        }

        /// <summary>
        /// This module registers no entity caches.
        /// </summary>
        public override void RegisterEntityCaches()
        {
        }

        public ICommand EditOptionsCommand { get; set; }

        /// <summary>
        /// Many registrations map a type to itself so it can be resolved by concrete type; the
        /// interface mappings pick the implementation for the services, the options view and view
        /// model, and the map options views and view model.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // The culture data service is registered through the singleton helper with a
            // region-context lifetime manager, while the matrix build service below uses plain
            // RegisterType with the same kind of manager.
            _container.RegisterTypeAsSingleton<ICultureDataService, CultureDataService>(new RegionContextLifetimeManager());
            _container.RegisterType<IMatrixBuildService, MatrixBuildService>(new RegionContextLifetimeManager());
            // Generic entity data service closed over SameDayMatricesJobInfo, registered with no
            // lifetime manager, so Unity's default transient lifetime applies.
            _container.RegisterType<IEntityDataService<SameDayMatricesJobInfo>, EntityDataService<SameDayMatricesJobInfo>>();

            _container.RegisterType<IOptionsViewModel, OptionsViewModel>();
            _container.RegisterType<DragDropActionsOptionsViewModel, DragDropActionsOptionsViewModel>();
            _container.RegisterType<RoutingRulesOptionsViewModel, RoutingRulesOptionsViewModel>();
            _container.RegisterType<GeneralOptionsViewModel, GeneralOptionsViewModel>();
            _container.RegisterType<OptionsViewMeasurementOptionsEditViewModel, OptionsViewMeasurementOptionsEditViewModel>();
            _container.RegisterType<AdvancedOptionsViewModel, AdvancedOptionsViewModel>();
            _container.RegisterType<BuildMatrixViewModel, BuildMatrixViewModel>();
            _container.RegisterType<RouteViewMapOptionsViewModel, RouteViewMapOptionsViewModel>();
            _container.RegisterType<PlanningDispatchMapOptionsViewModel, PlanningDispatchMapOptionsViewModel>();
            _container.RegisterType<TerritoryViewMapOptionsViewModel, TerritoryViewMapOptionsViewModel>();
            _container.RegisterType<IMapOptionsViewModel, MapOptionsViewModel>();
            _container.RegisterType<RoutePathsMapOptionsGroupViewModel, RoutePathsMapOptionsGroupViewModel>();

            _container.RegisterType<IOptionsView, OptionsView>();
            _container.RegisterType<DragDropActionsOptionsEditView, DragDropActionsOptionsEditView>();
            _container.RegisterType<RoutingRulesOptionsEditView, RoutingRulesOptionsEditView>();
            _container.RegisterType<GeneralOptionsEditView, GeneralOptionsEditView>();
            _container.RegisterType<AdvancedOptionsEditView, AdvancedOptionsEditView>();
            _container.RegisterType<BuildMatrixView, BuildMatrixView>();
            _container.RegisterType<IMapOptionsView, MapOptionsView>();
            _container.RegisterType<IRouteViewMapOptionsView, RouteViewMapOptionsView>();
            _container.RegisterType<ITerritoryViewMapOptionsView, TerritoryViewMapOptionsView>();
            // The route template map options interface resolves to the planning dispatch map
            // options view.
            _container.RegisterType<IRouteTemplateViewMapOptionsView, PlanningDispatchMapOptionsView>();
        }

        /// <summary>
        /// Items are added in call order: Search, Options, then route query and build matrix when
        /// the user qualifies.
        /// </summary>
        private void AddMenuItems()
        {
            // Populate Options menu items
            var toolsMenu = _applicationCommandManager.ToolsMenu;

            AddSearchMenuItem(toolsMenu);
            // The Options item is bound to EditOptionsCommand and is given no key gesture.
            _applicationCommandManager.AddMenuItem(toolsMenu, "Options",
                ProjectResources.Tools_Menu_Options_Title,
                ProjectResources.Tools_Menu_Options_Icon,
                EditOptionsCommand, false, null, true);

            // Build matrix is nested in this check, so it needs routing or dispatch permission as
            // well as the experimental feature code.
            if ((UserPermissions.HasRouting || UserPermissions.HasDispatch) )
            {
                AddRouteQueryMenuItem(toolsMenu);
                if (UserPermissions.Current.ExperimentalFeatureCodes.Contains(EXPERIMENTALFEATURESAMEDAYMATRIX))
                {
                    AddBuildMatrixMenuItem(toolsMenu);
                }
            }
        }

        private void AddSearchMenuItem(IApplicationMenuItem parentMenu)
        {
            // The resolved command is set up with the region to open into and the view type to
            // open; the Search item also gets the Ctrl+S key gesture.
            var command = _container.Resolve<IOpenViewCommand>();
            command.TargetRegionName = "WorkspaceRegion";
            command.ViewType = typeof(ISearchView);
            _applicationCommandManager.AddMenuItem(parentMenu, "Search",
                ProjectResources.Tools_Menul_Search_Title,
                ProjectResources.Search,
                command, false, new KeyGesture(Key.S, ModifierKeys.Control), false);
        }

        /// <summary>
        /// Same pattern as the search item, but it opens RouteQueryManifestView and passes a hint
        /// string as an extra last argument.
        /// </summary>
        private void AddRouteQueryMenuItem(IApplicationMenuItem parentMenu)
        {
            string menuTitle = ProjectResources.RouteQueryMenuCaption;
            Bitmap icon = ProjectResources.RouteQueryIcon;
            var openCommand = _container.Resolve<IOpenViewCommand>();
            openCommand.TargetRegionName = "WorkspaceRegion";
            openCommand.ViewType = typeof(RouteQueryManifestView);
            _applicationCommandManager.AddMenuItem(parentMenu, "Route_Query",
                                                   menuTitle, icon,
                                                   openCommand, true, null,
                                                   true, ProjectResources.Tools_Menu_RouteQuery_Hint);
        }

        /// <summary>
        /// Opens BuildMatrixView, which asks its view model for the job status when it is
        /// constructed and again whenever it is brought to the front.
        /// </summary>
        private void AddBuildMatrixMenuItem(IApplicationMenuItem parentMenu)
        {
            string menuTitle = ProjectResources.Tools_Menu_BuildMatrix_Title;
            Bitmap icon = ProjectResources.BuildMatrixIcon;
            var openCommand = _container.Resolve<IOpenViewCommand>();
            openCommand.TargetRegionName = "WorkspaceRegion";
            openCommand.ViewType = typeof(BuildMatrixView);
            _applicationCommandManager.AddMenuItem(parentMenu, "Build_Matrix",
                                                   menuTitle, icon,
                                                   openCommand, true, null,
                                                   true, ProjectResources.Tools_Menu_BuildMatrix_Hint);
        }

        private void EditOptionsCommandExecute()
        {
            // IOptionsView is registered without a lifetime manager, so each execution resolves a
            // new view under Unity's default transient lifetime.
            var view = _container.Resolve<IOptionsView>();
            // Populate runs before the view is added, so the options are loaded by the time the
            // view appears.
            view.ViewModel.Populate();
            RegionTool.AddView(view);
        }

        private bool CanEditOptionsCommandExecute()
        {
            // The Options command is therefore never disabled.
            return true;
        }
    }
}
