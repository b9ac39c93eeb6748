/*
 * Supplies the "SendOrders" context-menu entry for selected routes. The constructor builds two
 * fixed item lists: one for a single route and one for several, differing only in tooltip. Each
 * GetContextMenuItems call stores the current selection in fields, and both the enable check and
 * the execute action read those fields later. So GetContextMenuItems must run before an item's
 * command is queried or executed. Executing opens the send-orders view in the workspace region and
 * passes it the selected routes.
 */
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.EntityActions
{
    public class RouteContextMenuActions : IEntityContextMenuActions<Common.Core.Models.Route>
    {
        #region Private Fields

        private readonly ICustomLogger _customLogger;
        private readonly IRegionManager _regionManager;

        private IUnityContainer _container;

        /// <summary>
        /// Selection from the latest GetContextMenuItems call; the item delegates read it whenever
        /// they are evaluated.
        /// </summary>
        private List<Common.Core.Models.Route> _targetEntities;
        private Common.Core.Models.Route _focusedEntity;

        /// <summary>
        /// Built once in the constructor; GetContextMenuItems returns these same list instances
        /// rather than copies.
        /// </summary>
        private List<IContextMenuItem> _menuItemsForSingleEntity;
        private List<IContextMenuItem> _menuItemsForMultipleEntities;

        #endregion

        #region Constructor

        public RouteContextMenuActions(ICustomLogger customLogger,
            IUnityContainer container,
            IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;

            _customLogger = customLogger;
            // The logger must be assigned before InitializeContextMenuItems, because every item is
            // created with it.
            _customLogger.SetLoggerName(GetType());

            InitializeContextMenuItems();
        }

	    #endregion Constructor

	    #region Private Methods

        private void InitializeContextMenuItems()
        {
            _menuItemsForSingleEntity = new List<IContextMenuItem>();
            _menuItemsForMultipleEntities = new List<IContextMenuItem>();

            _menuItemsForSingleEntity.Add(new ContextMenuItem(
                        "SendOrders",
                        ProjectResources.SendOrdersCaption,
                        ProjectResources.SendOrdersSingleRouteTooltip,
                        SendOrdersExecute,
                        SendOrdersCanExecute,
                        _customLogger));

            // Same id, caption and delegates as the single-route item; only the tooltip text
            // changes.
            _menuItemsForMultipleEntities.Add(new ContextMenuItem(
                        "SendOrders",
                        ProjectResources.SendOrdersCaption,
                        ProjectResources.SendOrdersMultipleRoutesTooltip,
                        SendOrdersExecute,
                        SendOrdersCanExecute,
                        _customLogger));

        }

        /// <summary>
        /// Enabled only for a non-empty selection where every route is Pending, or is Planned with
        /// neither a mobile nor a telematics device key. For example, two Pending routes enable it,
        /// but one Planned route with a mobile device key disables it for the whole selection.
        /// </summary>
        private bool SendOrdersCanExecute()
        {
            if (_targetEntities != null && _targetEntities.Count > 0)
            {
                return _targetEntities.All(r => r.Phase == RoutePhase.Pending || (r.Phase == RoutePhase.Planned && !r.MobileDeviceEntityKey.HasValue && !r.TelematicsDeviceEntityKey.HasValue));
            }

            return false;
        }

        /// <summary>
        /// Resolves the open-view command from the container on each run and gives the new view the
        /// selection list as its parameter.
        /// </summary>
        private void SendOrdersExecute()
        {
            var openViewCommand = _container.Resolve<IOpenViewCommand>();

            openViewCommand.ViewType = typeof(SendOrdersView);
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.OpenViewParameter = _targetEntities;

            openViewCommand.Execute(null);
        }

        #endregion
       
        #region Public Properties

        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            get
            {
                // Fixed slot that places these items among other context-menu providers.
                return ContextMenuOrderIndex.Fifth;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Picks the cached single or multiple list by selection size; an empty selection gets a
        /// new empty list.
        /// </summary>
        public virtual List<IContextMenuItem> GetContextMenuItems(List<Common.Core.Models.Route> targetEntities, Common.Core.Models.Route focusedEntity = null)
        {
            _targetEntities = targetEntities;
            _focusedEntity = focusedEntity;

            List<IContextMenuItem> menu;
            if (targetEntities.Count == 1)
                menu = _menuItemsForSingleEntity;
            else if (targetEntities.Count > 1)
                menu = _menuItemsForMultipleEntities;
            else
            {
                menu = new List<IContextMenuItem>();
            }
            // An empty selection also passes All, but its menu is then empty.
            if (targetEntities.All(r => r.Phase == RoutePhase.Completed))
            {
                // The assignment inside the lambda evaluates to true, so All visits and hides
                // every item in the list.
                menu.All(m => m.IsHidden = true);
            }

            return menu;
        }

        #endregion
    }
}
