/*
 * Adds service-location entries to the common aggregate-root context menu: Save Substitutions for
 * a single location, Geocode Locations for one or more, and Suggest Route Template for one or more
 * when the routing module has been purchased. InitializeCommands builds the three commands and
 * InitializeContextMenuItems wraps them in menu items split into single- and multiple-selection
 * lists, so the commands must exist first. GetContextMenuItems records the selection in
 * _targetServiceLocations and appends the matching list to the base items; the can-execute and
 * execute methods all read that recorded selection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class ServiceLocationContextMenuActions : AggregateRootEntityActions<ServiceLocation>
    {
        #region Fields

        /// <summary>
        /// The execute methods resolve their views, view models and open-view command through this
        /// container.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;

        private List<IContextMenuItem> _menuItemsForSingleServiceLocation;
        private List<IContextMenuItem> _menuItemsForMultipleServiceLocations;

        /// <summary>
        /// Set by GetContextMenuItems after the base call; null before the first menu request,
        /// which disables all three commands.
        /// </summary>
        private List<ServiceLocation> _targetServiceLocations;
        #endregion

        #region Ctor

        public ServiceLocationContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _container = container;
            _customLogger = customLogger;
        }

        #endregion

        #region Init

        protected override void InitializeContextMenuItems()
        {
            // Initialize standard menu item collection
            base.InitializeContextMenuItems();

            // Both lists are rebuilt each time this method runs; an item that applies to both
            // selection sizes is the same instance in each list.
            _menuItemsForSingleServiceLocation = new List<IContextMenuItem>();
            _menuItemsForMultipleServiceLocations = new List<IContextMenuItem>();

            // Suggest Route Template 
            var suggestRouteTemplateItem = new ContextMenuItem(
                    identifier: "SuggestRouteTemplate",
                    title: ProjectResources.SuggestRouteTemplateCaption,
                    toolTip: ProjectResources.SuggestRouteTemplateTooltip,
                    command: SuggestRouteTemplateCommand);

            // Save Service Location Substitutions
            var saveSubstitutionsItem = new ContextMenuItem(
                    identifier: "SaveSubstitutions",
                    title: ProjectResources.SaveServiceLocationSubstitutionsCaption,
                    toolTip: ProjectResources.SaveServiceLocationSubstitutionsTooltip,
                    command: SaveServiceLocationSubstitutionsCommand);

            // Geocode Locations
            var geocodeItem = new ContextMenuItem(
                    identifier: "GeocodeLocations",
                    title: ProjectResources.GeocodeLocationsCaption,
                    toolTip: ProjectResources.GeocodeLocationsTooltip,
                    command: GeocodeLocationsCommand);


            // Single ServiceLocation
            _menuItemsForSingleServiceLocation.Add(saveSubstitutionsItem);
            // Substitutions appears only in the single list; its execute method uses just the
            // first target's identifier.
            _menuItemsForSingleServiceLocation.Add(geocodeItem);

            // Multiple ServiceLocations
            _menuItemsForMultipleServiceLocations.Add(geocodeItem);

            // if user has the routing module, add the route templates related actions
            if (UserPermissions.Current.PurchasedModules
                .HasFlag(PurchasableModules.RoutingModule))
            {
                // The permission is checked once while the items are built, so the suggest item is
                // absent from both lists when the RoutingModule flag is not set in the purchased
                // modules.
                _menuItemsForSingleServiceLocation.Add(suggestRouteTemplateItem);
                _menuItemsForMultipleServiceLocations.Add(suggestRouteTemplateItem);
            }
        }

        protected override void InitializeCommands()
        {
            // Initialize standard commands
            base.InitializeCommands();

            // Each can-execute checks the recorded selection rather than a command parameter, so
            // the commands reflect only the selection passed to the latest GetContextMenuItems
            // call.
            SuggestRouteTemplateCommand = new DelegateCommandEx(SuggestRouteTemplateExecute, SuggestRouteTemplateCanExecute, logger: _customLogger);
            SaveServiceLocationSubstitutionsCommand = new DelegateCommandEx(SaveServiceLocationSubstitutionsExecute, SaveServiceLocationSubstitutionsCanExecute, logger: _customLogger);
            GeocodeLocationsCommand = new DelegateCommandEx(GeocodeLocationsExecute, GeocodeLocationsCanExecute, logger: _customLogger);
        }
        #endregion

        #region Command Methods

        // SaveServiceLocationSubstitutions Command
        private bool SaveServiceLocationSubstitutionsCanExecute()
        {
            // Requires a non-empty recorded selection in which the base class reports no deleted
            // entity; the other two checks below apply the same rule.
            return _targetServiceLocations != null && _targetServiceLocations.Count > 0 && !IsAnyTargetEntityDeleted;
        }

        // SuggestRouteTemplate Command
        private bool SuggestRouteTemplateCanExecute()
        {
            // Example: two selected locations with one of them deleted make this false, disabling
            // the entry.
            return _targetServiceLocations != null && _targetServiceLocations.Count > 0 && !IsAnyTargetEntityDeleted;
        }

        // GeocodeLocation Command
        private bool GeocodeLocationsCanExecute()
        {
            return _targetServiceLocations != null && _targetServiceLocations.Count > 0 && !IsAnyTargetEntityDeleted;
        }
        #endregion

        #region Command Methods

        // Save ServiceLocation Substitutions
        private void SaveServiceLocationSubstitutionsExecute()
        {
            // Populate Substitution View Model for relevant views 
            var saveServiceLocationSubstitutionsViewModel = _container.Resolve<SaveServiceLocationSubstitutionsViewModel>();
            // The view model is resolved separately and assigned to the view before its
            // destination identifier is set.
            var saveServiceLocationSubstitutionsView = _container.Resolve<SaveServiceLocationSubstitutionsView>();

            saveServiceLocationSubstitutionsView.ViewModel = saveServiceLocationSubstitutionsViewModel;
            // FirstOrDefault returns a location here because the can-execute check requires at
            // least one target; as the item is listed only for single selections, this is the
            // selected location.
            saveServiceLocationSubstitutionsView.ViewModel.DestinationIdentifier = _targetServiceLocations.FirstOrDefault().Identifier;

            // Populate  view
            RegionTool.AddView(saveServiceLocationSubstitutionsView);
        }

        // Geocode ServiceLocation 
        private void GeocodeLocationsExecute()
        {
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(GeocodeLocationsView);
            // pass the target service locations as parameter
            openViewCommand.OpenViewParameter = _targetServiceLocations;

            // The recorded list itself is handed over as the parameter, and since the command is
            // configured through properties, Execute receives null.
            openViewCommand.Execute(null);
        }

        // Suggest Route Template
        private void SuggestRouteTemplateExecute()
        {
            // Populate Unrouted Service Locations property 
            var suggestRouteTemplateViewModel = _container.Resolve<SuggestRouteTemplateViewModel>();
            // The selection is copied into a new ObservableCollection, so later changes to the
            // recorded list do not alter the view model's collection.
            suggestRouteTemplateViewModel.UnroutedServiceLocations = new ObservableCollection<ServiceLocation>(_targetServiceLocations);

            // Populate  view
            var suggestRouteTemplateView = _container.Resolve<SuggestRouteTemplateView>();
            suggestRouteTemplateView.ViewModel = suggestRouteTemplateViewModel;

            // This view is added directly to a region, unlike Geocode, which goes through
            // IOpenViewCommand.
            RegionTool.AddView(suggestRouteTemplateView);
        }
        #endregion Command Methods

        #region Interfaces methods
        public override List<IContextMenuItem> GetContextMenuItems(List<ServiceLocation> targetEntities, ServiceLocation focusedEntity = null)
        {
            // Base items come first; with an empty selection nothing is appended and only the base
            // items are returned. Example: two selected locations with the routing module
            // purchased give the base items followed by Geocode and Suggest Route Template.
            var allItems = base.GetContextMenuItems(targetEntities, focusedEntity);
            _targetServiceLocations = targetEntities;

            if (targetEntities.Count == 1)
            {
                allItems.AddRange(_menuItemsForSingleServiceLocation);
            }
            else if (targetEntities.Count > 1)
            {
                allItems.AddRange(_menuItemsForMultipleServiceLocations);
            }

            return allItems;
        }
        #endregion Interfaces methods

        #region Properties

        /// <summary>
        /// Private; these commands only back the menu items built in InitializeContextMenuItems.
        /// </summary>
        private ICommand SuggestRouteTemplateCommand { get; set; }

        private ICommand SaveServiceLocationSubstitutionsCommand { get; set; }

        private ICommand GeocodeLocationsCommand { get; set; }

        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            // Constant Medium ordering index for this provider.
            get { return ContextMenuOrderIndex.Medium; }
        }

        #endregion Properties
    }
}
