using System;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common ways for all analagous implementations of this interface to offer to interact with commands.
    /// </summary>
    public interface IApplicationCommandManager
    {
        /// <summary>
        /// Build menus and toolbars based on configuration contents of all implementations of IViewMetaData.
        /// </summary>
        /// <param name="barManager">BarManager instance to use.</param>
        void BuildMenusAndToolbars(BarManager barManager);

        /// <summary>
        /// Clear out command manager menu item lists, IViewMetaData objects and dispose of loaded views.
        /// </summary>
        void TearDownMenusAndToolbars();

        /// <summary>
        /// Gets the File top-level menu.
        /// </summary>
        IApplicationMenuItem FileMenu { get; }

        /// <summary>
        /// Gets the View top-level menu.
        /// </summary>
        IApplicationMenuItem ViewMenu { get; }

        /// <summary>
        /// Gets the Administration top-level menu.
        /// </summary>
        IApplicationMenuItem AdministrationMenu { get; }

        /// <summary>
        /// Gets the Maintenance top-level menu.
        /// </summary>
        IApplicationMenuItem MaintenanceMenu { get; }

        /// <summary>
        /// Gets the Import top-level menu.
        /// </summary>
        IApplicationMenuItem ImportMenu { get; }

        /// <summary>
        /// Gets the Planning top-level menu.
        /// </summary>
        IApplicationMenuItem PlanningMenu { get; }

        /// <summary>
        /// Gets the Planning toolbar.
        /// </summary>
        IApplicationToolbarItem PlanningToolbar { get; }

        /// <summary>
        /// Gets the Routing top-level menu.
        /// </summary>
        IApplicationMenuItem RoutingMenu { get; }

        /// <summary>
        /// Gets the Routing top-level toolbar.
        /// </summary>
        IApplicationToolbarItem RoutingToolbar { get; }

        /// <summary>
        /// Gets the Dispatching top-level menu.
        /// </summary>
        IApplicationMenuItem DispatchingMenu { get; }

        /// <summary>
        /// Gets the Dispatching top-level toolbar.
        /// </summary>
        IApplicationToolbarItem DispatchingToolbar { get; }

        /// <summary>
        /// Gets the Tools top-level menu.
        /// </summary>
        IApplicationMenuItem ToolsMenu { get; }

        /// <summary>
        /// Gets the Help top-level menu.
        /// </summary>
        IApplicationMenuItem HelpMenu { get; }

        /// <summary>
        /// Add a new toolbar group to the application command manager metadata.
        /// </summary>
        /// <returns>A new IApplicationToolbarItem.</returns>
        IApplicationToolbarItem AddToolbar(string identifier, string title, bool visible = true);

        /// <summary>
        /// Add a BarControl item to an implementation of IApplicationCommandManager (i.e. ApplicationCommandManage.ApplicationBarControl).
        /// </summary>
        /// <param name="barControlItem">Menu item to add to an instance of BarControl.</param>
        void AddBarControlItem(IApplicationBarControlItem barControlItem);

        /// <summary>
        /// Add an entity list view menu item to the specified parent app menu item as well as a toolbar item.
        /// </summary>
        /// <typeparam name="T">General reference to any Domain Entity class.</typeparam>
        /// <param name="createToolbarItem">true = create a toolbar item, false = include menu item only.</param>
        /// <param name="viewType">View type associated with command.</param>
        /// <param name="keyGesture">Input gesture for the menu item.</param>
        /// <param name="startsNewGroup">A value indicating whether the menu item begins a new icon group.</param>
        /// <param name="showPurchaseRequiredMessage">A value indicating whether a Showpurchase required message should appear.</param>
        /// <param name="purchaseFeature">An enum representing the specific purchasable feature.</param>
        /// <param name="purchaseModule">An enum representing the specific purchasable module.</param>
        void AddEntityListViewMenuItem<T>(
            IApplicationMenuItem parentMenu,
            bool createToolbarItem,
            Type viewType,
            KeyGesture keyGesture = null,
            bool startsNewGroup = false,
            string toolbarItemHint = null,
            bool showPurchaseRequiredMessage = false,
            PurchasableFeaturesEx? purchaseFeature = null,
            PurchasableModules? purchaseModule = null) where T : Fenrario.Apex.Client.Common.Core.Models.DomainEntity;

        /// <summary>
        /// Add a menu item to the specified parent app menu item.
        /// </summary>
        /// <param name="parentMenu">Parent menu</param>
        /// <param name="identifier">Unique identifier for item's data store.</param>
        /// <param name="title">Menu item title to display.</param>
        /// <param name="icon">Menu item icon to display.</param>
        /// <param name="command">Command to execute when menu item is clicked.</param>
        /// <param name="createToolbarItem">true = create a toolbar item, false = include menu item only.</param>
        /// <param name="keyGesture">Input gesture for the menu item.</param>
        /// <param name="startsNewGroup">A value indicating whether the menu item begins a new icon group.</param>
        void AddMenuItem(
            IApplicationMenuItem parentMenu,
            string identifier,
            string title,
            System.Drawing.Bitmap icon,
            ICommand command,
            bool createToolbarItem,
            KeyGesture keyGesture = null,
            bool startsNewGroup = false,
            string toolbarItemHint = null,
            bool showPurchaseRequiredMessage = false,
            PurchasableFeaturesEx? purchaseFeature = null,
            PurchasableModules? purchaseModule = null);

        /// <summary>
        /// Add a submenu item to the specified parent app menu item.
        /// </summary>
        /// <param name="parentMenu">Parent menu</param>
        /// <param name="identifier">Unique identifier for item's data store</param>
        /// <param name="title">Menu item title to display</param>
        /// <param name="startsNewGroup">A value indicating whether the menu item begins a new icon group.</param>
        IApplicationMenuItem AddSubMenu(IApplicationMenuItem parentMenu, string identifier, string title, bool startsNewGroup = false);

        /// <summary>
        /// Reconciles the state of the ApplicationToolbarItems and their corresponding Toolbars, to the state displayed by the associated ApplicationStatusViewModel.
        /// </summary>
        void ReconcileToolbars();

        /// <summary>
        /// Returns the reset toolbars command.
        /// </summary>
        ICommand ResetToolbarsCommand { get; }

        /// <summary>
        /// Rebuilds the menus and toolbars.
        /// </summary>
        void RebuildMenusAndToolbars();
    }
}
