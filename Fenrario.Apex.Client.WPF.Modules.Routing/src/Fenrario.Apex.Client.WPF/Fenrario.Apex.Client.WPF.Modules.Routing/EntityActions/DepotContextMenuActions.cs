/*
 * Extends the base depot context menu with a geocode-locations item that opens the geocode
 * locations view in the workspace region for the selected depots. InitializeCommands creates the
 * command, and InitializeContextMenuItems wraps it in one menu item that is shared by both item
 * lists. GetContextMenuItems records the selection and appends that item when at least one depot
 * is selected. The command reads the recorded selection when it runs, so it always works on the
 * list from the most recent menu build.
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
    public class DepotContextMenuActions : AggregateRootEntityActions<Depot>
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Items for a one-depot selection and for a multi-depot selection;
        /// InitializeContextMenuItems puts the same single item into both.
        /// </summary>
        private List<IContextMenuItem> _menuItemsForSingleDepot;
        private List<IContextMenuItem> _menuItemsForMultipleDepots;
        /// <summary>
        /// Selection from the latest GetContextMenuItems call, read by both command methods.
        /// </summary>
        private List<Depot> _targetDepots;

        public DepotContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _container = container;
            _customLogger = customLogger;
        }

        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            _menuItemsForSingleDepot = new List<IContextMenuItem>();
            _menuItemsForMultipleDepots= new List<IContextMenuItem>();

            // The item receives whatever GeocodeLocationsCommand holds when this line runs, so the
            // command has to be assigned before this method is called.
            var geocodeLocationsCommand = new ContextMenuItem(
                ContextMenuItemKey.GeocodeLocations,
                ProjectResources.GeocodeLocationsCaption,
                ProjectResources.GeocodeLocationsTooltip,
                GeocodeLocationsCommand,
                true);
            _menuItemsForSingleDepot.Add(geocodeLocationsCommand);
            // Both lists share one item instance; an empty selection gets neither list.
            _menuItemsForMultipleDepots.Add(geocodeLocationsCommand);
        }

        protected override void InitializeCommands()
        {
            base.InitializeCommands();

            GeocodeLocationsCommand = new DelegateCommandEx(GeocodeLocationsExecute, GeocodeLocationsCanExecute, _customLogger);
        }

        private bool GeocodeLocationsCanExecute()
        {
            // False before any menu build (null list), for an empty selection, or when the base
            // class reports a deleted target.
            return _targetDepots != null && _targetDepots.Count > 0 && !IsAnyTargetEntityDeleted;
        }

        private void GeocodeLocationsExecute()
        {
            // The open-view command is resolved from the container on every execution, not stored.
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = Infrastructure.Core.Tools.RegionTool.WorkspaceRegion;
            openViewCommand.ViewType = typeof(GeocodeLocationsView);
            // The recorded depot list itself becomes the view's parameter.
            openViewCommand.OpenViewParameter = _targetDepots;
            // The argument is null because every input is supplied through the properties set
            // above.
            openViewCommand.Execute(null);
        }

        private ICommand GeocodeLocationsCommand
        {
            get; set;
        }

        public override List<IContextMenuItem> GetContextMenuItems(List<Depot> targetEntities, Depot focusedEntity = null)
        {
            var menuItems = base.GetContextMenuItems(targetEntities, focusedEntity);
            // Stored after the base call; replaces the selection that the command will act on.
            _targetDepots = targetEntities;

            // Example: one depot appends the single-depot list, three depots append the
            // multi-depot list, and zero depots add nothing. A null list would throw at this Count
            // read.
            if (targetEntities.Count == 1)
            {
                menuItems.AddRange(_menuItemsForSingleDepot);
            }
            else if (targetEntities.Count > 1)
            {
                menuItems.AddRange(_menuItemsForMultipleDepots);
            }

            return menuItems;
        }

        /// <summary>
        /// Fixed value of Planning for every instance.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.Planning;
    }
}
