/*
 * Adds a geocode-locations entry to the base context menu for landmark locations. Choosing it
 * opens the geocode locations view in the workspace region and passes it the selected landmark
 * locations. InitializeCommands builds the command, InitializeContextMenuItems wraps it in a
 * single menu item, and GetContextMenuItems both records the current selection and appends that
 * item for a non-empty selection. Because the command reads the recorded field when it runs, it
 * always uses the selection from the most recent menu build.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;
using Microsoft.Practices.Unity;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class LandmarkLocationContextMenuActions : AggregateRootEntityActions<LandmarkLocation>
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Item lists for one selected landmark location and for several; both are filled with the
        /// same item.
        /// </summary>
        private List<IContextMenuItem> _menuItemsForSingleLandmarkLocation;
        private List<IContextMenuItem> _menuItemsForMultipleLandmarkLocations;
        /// <summary>
        /// Latest selection passed to GetContextMenuItems; null until the first menu build.
        /// </summary>
        private List<LandmarkLocation> _targetLandmarkLocations;

        public LandmarkLocationContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _container = container;
            _customLogger = customLogger;
        }

        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            _menuItemsForSingleLandmarkLocation = new List<IContextMenuItem>();
            _menuItemsForMultipleLandmarkLocations = new List<IContextMenuItem>();

            // GeocodeLocationsCommand is read at this point, so it must already be assigned or the
            // item gets no command.
            var geocodeLocationsCommand = new ContextMenuItem(
                ContextMenuItemKey.GeocodeLocations,
                ProjectResources.GeocodeLocationsCaption,
                ProjectResources.GeocodeLocationsTooltip,
                GeocodeLocationsCommand,
                true);
            _menuItemsForSingleLandmarkLocation.Add(geocodeLocationsCommand);
            // One shared instance goes into both lists.
            _menuItemsForMultipleLandmarkLocations.Add(geocodeLocationsCommand);
        }

        protected override void InitializeCommands()
        {
            base.InitializeCommands();

            GeocodeLocationsCommand = new DelegateCommandEx(GeocodeLocationsExecute, GeocodeLocationsCanExecute, _customLogger);
        }

        private bool GeocodeLocationsCanExecute()
        {
            // Requires a recorded, non-empty selection with no target that the base class reports
            // as deleted.
            return _targetLandmarkLocations != null && _targetLandmarkLocations.Count > 0 && !IsAnyTargetEntityDeleted;
        }

        private void GeocodeLocationsExecute()
        {
            // Resolved on each run from the container kept by the constructor.
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = Infrastructure.Core.Tools.RegionTool.WorkspaceRegion;
            openViewCommand.ViewType = typeof(GeocodeLocationsView);
            // Hands the view the recorded list object rather than a copy.
            openViewCommand.OpenViewParameter = _targetLandmarkLocations;
            // Passes null because the region, view type and parameter were all set as properties.
            openViewCommand.Execute(null);
        }

        private ICommand GeocodeLocationsCommand
        {
            get; set;
        }

        public override List<IContextMenuItem> GetContextMenuItems(List<LandmarkLocation> targetEntities, LandmarkLocation focusedEntity = null)
        {
            var menuItems = base.GetContextMenuItems(targetEntities, focusedEntity);
            // Each build overwrites the earlier selection, after the base items are collected.
            _targetLandmarkLocations = targetEntities;

            // A count of 1 chooses the single list, 2 or more chooses the multiple list, and 0
            // matches neither branch, so no geocode item is added. A null list fails on this Count
            // read.
            if (targetEntities.Count == 1)
            {
                menuItems.AddRange(_menuItemsForSingleLandmarkLocation);
            }
            else if (targetEntities.Count > 1)
            {
                menuItems.AddRange(_menuItemsForMultipleLandmarkLocations);
            }

            return menuItems;
        }

        /// <summary>
        /// Always Planning, whatever the selection.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.Planning;
    }
}
