/*
 * Keeps a model of the application's main menu and toolbars and turns it into DevExpress bars. The
 * constructor builds ten empty top-level menus under the root item and eight toolbar models.
 * Modules then fill them through AddMenuItem, AddEntityListViewMenuItem, AddSubMenu and
 * AddToolbar. BuildMenusAndToolbars must be called with a BarManager before ReconcileToolbars or
 * the reset command can use it, because that call stores the manager. It walks the menu tree
 * recursively into BarSubItem and BarButtonItem objects, then builds each visible toolbar and the
 * extra bar controls. Menus and toolbars are linked only by identifier: a menu's toolbar is named
 * Toolbar_ plus the menu identifier, and bars and items are found again by their Name.
 */
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IApplicationMenuItem = Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IApplicationMenuItem;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    public partial class ApplicationCommandManager : IApplicationCommandManager
    {
        /// <summary>
        /// Resolves every menu item, toolbar item, view model and open-view command this class
        /// creates, and the admin session checked in AddMenuItem.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Root of the menu model. Its direct children are the top-level menus that GetMenuItem
        /// searches and that become the main menu bar.
        /// </summary>
        private IApplicationMenuItem _rootMenuItem;
        /// <summary>
        /// Toolbar models in the order they were added. Each child is one button, and the list
        /// order is the order in which toolbars are built.
        /// </summary>
        private List<IApplicationToolbarItem> _toolbarList;
        /// <summary>
        /// Extra controls that are each built as their own bar right after the File toolbar. Their
        /// identifiers also mark bars that RemoveOldBars keeps.
        /// </summary>
        private IList<IApplicationBarControlItem> _barControlItems;
        /// <summary>
        /// Null until BuildMenusAndToolbars runs. ReconcileToolbars, ResetToolbarsExecute and the
        /// bar cleanup helpers all use the stored instance.
        /// </summary>
        private BarManager _barManager;

        /// <summary>
        /// Identifiers of the top-level menus. They name the bar items built from them and, through
        /// the formats below, form each menu's title resource key and toolbar identifier.
        /// </summary>
        private const string _fileMenuIdentifier = "File_Menu";
        private const string _viewMenuIdentifier = "View_Menu";
        private const string _administrationMenuIdentifier = "Administration_Menu";
        private const string _maintenanceMenuIdentifier = "Maintenance_Menu";
        private const string _importMenuIdentifier = "Import_Menu";
        private const string _planningMenuIdentifier = "Planning_Menu";
        private const string _routingMenuIdentifier = "Routing_Menu";
        private const string _dispatchingMenuIdentifier = "Dispatching_Menu";
        private const string _toolsMenuIdentifier = "Tools_Menu";
        private const string _helpMenuIdentifier = "Help_Menu";
        /// <summary>
        /// Resource key for a menu title, e.g. File_Menu becomes File_Menu_Title.
        /// </summary>
        private const string _titleFormat = "{0}_Title";
        /// <summary>
        /// Identifier of a module menu item, e.g. Reports becomes Reports_Menu_Item.
        /// </summary>
        private const string _menuItemIdentifierFormat = "{0}_Menu_Item";
        /// <summary>
        /// Toolbar identifier for a menu, e.g. Planning_Menu becomes Toolbar_Planning_Menu.
        /// </summary>
        private const string _toolbarItemIdentifierFormat = "Toolbar_{0}";
        /// <summary>
        /// Name of the main menu bar. RemoveOldBars always keeps a bar with this name.
        /// </summary>
        private const string _applicationMainMenuIdentifier = "Application_Main_Menu";

        /// <summary>
        /// Sets up the menu model only. No BarManager exists yet, so no bars are created here. The
        /// logger is named after the runtime type before any debug scope is opened.
        /// </summary>
        public ApplicationCommandManager(IUnityContainer container, IApplicationMenuItem rootMenuItem, ICustomLogger logger)
        {
            _container = container;
            _rootMenuItem = rootMenuItem;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _toolbarList = new List<IApplicationToolbarItem>();
            _barControlItems = new List<IApplicationBarControlItem>();

            _rootMenuItem = rootMenuItem;
            // The root gets a fixed identifier. GetMenuItem returns the root only for a null or
            // empty identifier, because it compares identifiers among the root's children alone.
            _rootMenuItem.Identifier = "MainMenu";

            // Fills the root with the ten top-level menus and _toolbarList with eight toolbars, so
            // the menu and toolbar properties return items as soon as the constructor finishes.
            BuildEmptyMenusAndToolbars();

            // BuildToolbarsMenuItem binds this command to the Reset Toolbars button it places in
            // the View menu.
            ResetToolbarsCommand = new DelegateCommandEx(ResetToolbarsExecute, true);
        }

        /// <summary>
        /// Each menu property searches the root's direct children on every call. After
        /// TearDownMenusAndToolbars it returns null until RebuildMenusAndToolbars adds the menus
        /// again.
        /// </summary>
        public IApplicationMenuItem MaintenanceMenu
        {
            get { return GetMenuItem(_maintenanceMenuIdentifier); }
        }

        public IApplicationMenuItem FileMenu
        {
            get { return GetMenuItem(_fileMenuIdentifier); }
        }

        public IApplicationMenuItem ViewMenu
        {
            get { return GetMenuItem(_viewMenuIdentifier); }
        }

        public IApplicationMenuItem AdministrationMenu
        {
            get { return GetMenuItem(_administrationMenuIdentifier); }
        }

        public IApplicationMenuItem ToolsMenu
        {
            get { return GetMenuItem(_toolsMenuIdentifier); }
        }

        public IApplicationMenuItem HelpMenu
        {
            get { return GetMenuItem(_helpMenuIdentifier); }
        }

        public IApplicationMenuItem PlanningMenu
        {
            get { return GetMenuItem(_planningMenuIdentifier); }
        }

        /// <summary>
        /// Looks up Toolbar_Planning_Menu in _toolbarList. Like the other toolbar properties, it
        /// returns null when that toolbar is absent.
        /// </summary>
        public IApplicationToolbarItem PlanningToolbar
        {
            get { return GetToolbar(string.Format(_toolbarItemIdentifierFormat, _planningMenuIdentifier)); }
        }

        public IApplicationMenuItem RoutingMenu
        {
            get { return GetMenuItem(_routingMenuIdentifier); }
        }

        public IApplicationToolbarItem RoutingToolbar
        {
            get { return GetToolbar(string.Format(_toolbarItemIdentifierFormat, _routingMenuIdentifier)); }
        }

        public IApplicationMenuItem DispatchingMenu
        {
            get { return GetMenuItem(_dispatchingMenuIdentifier); }
        }

        public IApplicationToolbarItem DispatchingToolbar
        {
            get { return GetToolbar(string.Format(_toolbarItemIdentifierFormat, _dispatchingMenuIdentifier)); }
        }

        public IApplicationMenuItem ImportMenu
        {
            get { return GetMenuItem(_importMenuIdentifier); }
        }

        #region Private Methods

        /// <summary>
        /// Removes old bars from the Bar Manager.
        /// </summary>
        private void RemoveOldBars()
        {
            // Bars to keep, matched by name: the main menu, every toolbar model and every bar
            // control.
            List<string> identifierList = new List<string>();
            identifierList.Add(_applicationMainMenuIdentifier);
            identifierList.AddRange(_toolbarList.Select(tn => tn.Identifier));
            identifierList.AddRange(_barControlItems.Select(bcin => bcin.Identifier));

            // Walks backwards so that RemoveAt never shifts a bar that has not yet been checked.
            // Any bar whose name matches none of the kept identifiers is removed.
            for (int i = _barManager.Bars.Count - 1; i >= 0; i--)
            {
                if (!identifierList.Contains(_barManager.Bars[i].Name))
                {
                    _barManager.Bars.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes old item links from the BarsManager and Bars.
        /// </summary>
        private void RemoveOldItemLinks()
        {
            foreach (Bar barManager in _barManager.Bars)
            {
                // Walks backwards for the same RemoveAt reason. Only button links whose item is
                // gone are removed; separators and other link types stay.
                for (int i = barManager.ItemLinks.Count - 1; i >= 0; i--)
                {
                    BarButtonItemLink barButtonItemLink = barManager.ItemLinks[i] as BarButtonItemLink;
                    if (barButtonItemLink != null && barButtonItemLink.Item == null)
                        barManager.ItemLinks.RemoveAt(i);

                }
            }
        }

        /// <summary>
        /// Removes the bars and items built into the Bar Manager, so that the menus and toolbars can be built again.
        /// </summary>
        private void ClearBarManager()
        {
            // There is nothing to clear before the first BuildMenusAndToolbars call, since the
            // manager is stored there.
            if (_barManager == null)
                return;

            // Items are cleared as well as bars, leaving the manager empty for
            // BuildMenusAndToolbars to fill again.
            _barManager.Bars.Clear();
            _barManager.Items.Clear();
        }

        /// <summary>
        /// Sets the hiding for bar controls using the AllowHide property from the barControlItem
        /// </summary>
        private void SetHidingForBarControls()
        {
            foreach (var barControlItem in _barControlItems)
            {
                // Bars are matched by name. A bar control that was never added, for example
                // because its feature is not purchased, has no bar and is skipped.
                Bar bar = _barManager.Bars.FirstOrDefault(b => b.Name == barControlItem.Identifier);
                if (bar != null)
                    bar.AllowHide = barControlItem.AllowHide ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Builds the application's menu and toolbar framework
        /// </summary>
        private void BuildEmptyMenusAndToolbars()
        {
            // Creates the ten top-level menus in a fixed order. Each menu gets its identifier, a
            // title read from the resources under {identifier}_Title for the current UI culture,
            // and an Alt+letter key gesture. A toolbar is added for every menu except View and
            // Help. Nothing is cleared first, so each call appends ten more menus to the root and
            // eight more toolbars to _toolbarList.
            string titleToken;
            IApplicationMenuItem fileMenu;
            IApplicationMenuItem maintenanceMenu;
            IApplicationMenuItem importMenu;
            IApplicationMenuItem planningMenu;
            IApplicationMenuItem routingMenu;
            IApplicationMenuItem dispatchingMenu;
            IApplicationMenuItem toolsMenu;
            IApplicationMenuItem administrationMenu;
            IApplicationMenuItem helpMenu;
            IApplicationMenuItem viewMenu;

            fileMenu = _container.Resolve<IApplicationMenuItem>();
            fileMenu.Identifier = _fileMenuIdentifier;
            titleToken = string.Format(_titleFormat, fileMenu.Identifier);
            // ResourceManager.GetString returns null when no resource exists under the key, and
            // the title is then null.
            fileMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            fileMenu.ItemKeyGesture = new KeyGesture(Key.F, ModifierKeys.Alt);
            // The toolbar title comes from a fixed resource property, not from the formatted key
            // used for the menu title.
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, fileMenu.Identifier), ProjectResources.Toolbar_File_Title);

            viewMenu = _container.Resolve<IApplicationMenuItem>();
            viewMenu.Identifier = _viewMenuIdentifier;
            titleToken = string.Format(_titleFormat, viewMenu.Identifier);
            viewMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            viewMenu.ItemKeyGesture = new KeyGesture(Key.V, ModifierKeys.Alt);

            maintenanceMenu = _container.Resolve<IApplicationMenuItem>();
            maintenanceMenu.Identifier = _maintenanceMenuIdentifier;
            titleToken = string.Format(_titleFormat, maintenanceMenu.Identifier);
            maintenanceMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            maintenanceMenu.ItemKeyGesture = new KeyGesture(Key.M, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, maintenanceMenu.Identifier), ProjectResources.Toolbar_Maintenance_Title);

            importMenu = _container.Resolve<IApplicationMenuItem>();
            importMenu.Identifier = _importMenuIdentifier;
            titleToken = string.Format(_titleFormat, importMenu.Identifier);
            importMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            importMenu.ItemKeyGesture = new KeyGesture(Key.I, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, importMenu.Identifier), ProjectResources.Toolbar_Import_Title);

            planningMenu = _container.Resolve<IApplicationMenuItem>();
            planningMenu.Identifier = _planningMenuIdentifier;
            // Planning, Routing and Dispatching start hidden. BuildMenusAndToolbars skips
            // invisible root menus, and their toolbars are added with visible set to false, so
            // neither appears until something makes them visible.
            planningMenu.Visible = false;
            titleToken = string.Format(_titleFormat, planningMenu.Identifier);
            planningMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            planningMenu.ItemKeyGesture = new KeyGesture(Key.P, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, planningMenu.Identifier), ProjectResources.Toolbar_Planning_Title, false);

            routingMenu = _container.Resolve<IApplicationMenuItem>();
            routingMenu.Identifier = _routingMenuIdentifier;
            routingMenu.Visible = false;
            titleToken = string.Format(_titleFormat, routingMenu.Identifier);
            routingMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            routingMenu.ItemKeyGesture = new KeyGesture(Key.R, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, routingMenu.Identifier), ProjectResources.Toolbar_Routing_Title, false);

            dispatchingMenu = _container.Resolve<IApplicationMenuItem>();
            dispatchingMenu.Visible = false;
            dispatchingMenu.Identifier = _dispatchingMenuIdentifier;
            titleToken = string.Format(_titleFormat, dispatchingMenu.Identifier);
            dispatchingMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            dispatchingMenu.ItemKeyGesture = new KeyGesture(Key.D, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, dispatchingMenu.Identifier), ProjectResources.Toolbar_Dispatching_Title, false);

            toolsMenu = _container.Resolve<IApplicationMenuItem>();
            toolsMenu.Identifier = _toolsMenuIdentifier;
            titleToken = string.Format(_titleFormat, toolsMenu.Identifier);
            toolsMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            toolsMenu.ItemKeyGesture = new KeyGesture(Key.T, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, toolsMenu.Identifier), ProjectResources.Toolbar_Tools_Title);

            administrationMenu = _container.Resolve<IApplicationMenuItem>();
            administrationMenu.Identifier = _administrationMenuIdentifier;
            titleToken = string.Format(_titleFormat, administrationMenu.Identifier);
            administrationMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            administrationMenu.ItemKeyGesture = new KeyGesture(Key.A, ModifierKeys.Alt);
            AddToolbar(string.Format(_toolbarItemIdentifierFormat, administrationMenu.Identifier), ProjectResources.Toolbar_Administration_Title);

            helpMenu = _container.Resolve<IApplicationMenuItem>();
            helpMenu.Identifier = _helpMenuIdentifier;
            titleToken = string.Format(_titleFormat, helpMenu.Identifier);
            helpMenu.ViewModel.Title = ProjectResources.ResourceManager.GetString(titleToken, CultureInfo.CurrentUICulture);
            helpMenu.ItemKeyGesture = new KeyGesture(Key.H, ModifierKeys.Alt);

            //Add menus to root menu item
            _rootMenuItem.Children.Add(fileMenu);
            // The order of these Add calls is the left-to-right order of the main menu, because
            // BuildMenusAndToolbars walks the root's children in list order.
            _rootMenuItem.Children.Add(viewMenu);
            _rootMenuItem.Children.Add(maintenanceMenu);
            _rootMenuItem.Children.Add(importMenu);
            _rootMenuItem.Children.Add(planningMenu);
            _rootMenuItem.Children.Add(routingMenu);
            _rootMenuItem.Children.Add(dispatchingMenu);
            _rootMenuItem.Children.Add(toolsMenu);
            _rootMenuItem.Children.Add(administrationMenu);
            _rootMenuItem.Children.Add(helpMenu);
        }

        /// <summary>
        /// Creates a bar and related bar item for the barControlItem param.
        /// </summary>
        /// <param name="barControlItem"></param>
        /// <param name="barManager"></param>
        private void BuildBarControlItem(IApplicationBarControlItem barControlItem, BarManager barManager)
        {
            // The bar is built before the purchase check, but it is added to the manager only when
            // the check passes.
            Bar bar = new Bar
            {
                Caption = barControlItem.Caption,
                AllowQuickCustomization = DevExpress.Utils.DefaultBoolean.False,
                Name = barControlItem.Identifier,
                AllowHide = barControlItem.AllowHide ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False
            };

            // The static item fills the bar and is named after the identifier plus Item, so its
            // name differs from the bar's name.
            var barItem = new BarStaticItem
            {
                Alignment = BarItemAlignment.Near,
                AutoSizeMode = BarItemAutoSizeMode.Fill,
                Name = barControlItem.Identifier + "Item",
                ToolTip = barControlItem.ToolTip,
                Content = barControlItem.ToolTip
            };

            // The control type is created through a DataTemplate, so WPF instantiates the control
            // when the item is displayed. The negative margins pull it out to the item's top, left
            // and bottom edges.
            FrameworkElementFactory fef = new FrameworkElementFactory(barControlItem.ControlItemType);
            fef.SetValue(FrameworkElement.MarginProperty, new Thickness(-3, -3, 0, -3));
            barItem.ContentTemplate = new DataTemplate { VisualTree = fef };

            // The control is added when it has no purchasable feature, when the user's purchased
            // features include that flag, or when purchasable features are set to be shown.
            if (barControlItem == null || 
                !barControlItem.PurchasableFeature.HasValue || 
                UserPermissions.Current.PurchasedFeaturesEx.HasFlag(barControlItem.PurchasableFeature.Value) || 
                PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                barManager.Items.Add(barItem);
                bar.ItemLinks.Add(barItem);
                barManager.Bars.Add(bar);
            }
        }

        private void BuildToolbarsMenuItem(BarManager barManager)
        {
            // Adds a Toolbars submenu to the View menu: the DevExpress toolbar list, then a
            // separator, then the reset button. It finds the View menu bar item by name, so it
            // must run after the main menu is built. That item is a BarSubItem only when the View
            // menu has children.
            ToolbarListItem toolbarListItem = new ToolbarListItem();
            toolbarListItem.Name = "Menu_ToolbarList";
            barManager.Items.Add(toolbarListItem);

            BarSubItem toolbarsSubItem = new BarSubItem();
            // GetObject with an as cast gives null when the resource is missing or is not a
            // string.
            toolbarsSubItem.Content = ProjectResources.ResourceManager.GetObject("View_Menu_Toolbars_Title") as string;
            toolbarsSubItem.Name = "View_Menu_Toolbars";
            barManager.Items.Add(toolbarsSubItem);
            toolbarsSubItem.ItemLinks.Add(toolbarListItem);
            (barManager.Items[_viewMenuIdentifier] as BarSubItem).ItemLinks.Add(toolbarsSubItem);

            BarButtonItem resetToolbarsButton = new BarButtonItem();
            resetToolbarsButton.Content = ProjectResources.ResetToolbarsTitle;
            resetToolbarsButton.Hint = ProjectResources.ResetToolbarsToolTip;
            resetToolbarsButton.Name = "View_Menu_Toolbars_Reset_Toolbars";
            // Clicking this runs ResetToolbarsExecute, which clears and rebuilds the whole
            // manager.
            resetToolbarsButton.Command = ResetToolbarsCommand;
            barManager.Items.Add(resetToolbarsButton);
            toolbarsSubItem.ItemLinks.Add(new BarItemLinkSeparator());
            toolbarsSubItem.ItemLinks.Add(resetToolbarsButton);
        }

        /// <summary>
        /// Create a submenu item with a menu name
        /// Recursively build each sub module menu
        /// </summary>
        /// <param name="menuItem">Menu item.</param>
        /// <param name="barManager">Bar manager.</param>
        private BarItem BuildSubMenuItem(IApplicationMenuItem menuItem, BarManager barManager)
        {
            //If menu has children...
            if (menuItem.Children.Count > 0)
            {
                //Create menu item...
                BarSubItem barSubItem = new BarSubItem();
                // A menu with children becomes a BarSubItem named by its identifier. Each child is
                // built by recursion and linked in order, so a tree of any depth maps to nested
                // submenus. Every item created at any level is also added to the manager's Items.
                barSubItem.Content = menuItem.ViewModel.Title;
                barSubItem.Name = menuItem.Identifier;
                barManager.Items.Add(barSubItem);

                //Create a child menu item, then recurse
                foreach (IApplicationMenuItem child in menuItem.Children)
                {
                    //Start a new group if requested
                    if (child.StartsNewGroup)
                        barSubItem.ItemLinks.Add(new BarItemLinkSeparator());

                    // The separator is linked just before the child that asks for it. For example,
                    // children A and B, with B starting a new group, give the links A, separator,
                    // B.
                    barSubItem.ItemLinks.Add(BuildSubMenuItem(child, barManager));
                }
                return barSubItem;
            }
            else
            {
                //Create a subsubmenu item with the actual command
                BarButtonItem barButtonItem = new BarButtonItem();
                // A leaf becomes a button. This includes a top-level menu with no children, which
                // then shows as a plain button on the main menu.
                barButtonItem.Content = menuItem.ViewModel.Title;
                barButtonItem.Name = menuItem.Identifier;
                barButtonItem.Hint = menuItem.ViewModel.Description;
                // An unpurchased item keeps its entry but runs the purchase command instead of the
                // real one. BuildToolbar applies the same rule to toolbar buttons.
                if (menuItem.ViewModel.Purchased)
                {
                    barButtonItem.Command = menuItem.ViewModel.Command;
                }
                else
                {
                    barButtonItem.Command = menuItem.ViewModel.PurchaseCommand;
                }
                // Only leaves receive a key gesture. The Alt gestures set on top-level menus
                // therefore take effect only for a menu built as a leaf.
                barButtonItem.KeyGesture = menuItem.ItemKeyGesture;
                // The icon bitmap is converted to a PNG-encoded WPF image. Items without an icon
                // get no glyph.
                if (menuItem.ViewModel.Icon != null)
                    barButtonItem.Glyph = ImageTool.BitmapToBitmapImage(menuItem.ViewModel.Icon, ImageFormat.Png);
                barManager.Items.Add(barButtonItem);
                return barButtonItem;
            }
        }

        /// <summary>
        /// Build a toolbar
        /// </summary>
        /// <param name="toolbarItems"></param>
        /// <param name="barManager"></param>
        private void BuildToolbar(IApplicationToolbarItem toolbarItems, BarManager barManager)
        {
            //Do we have a toolbar for the group?
            Bar newToolbar = barManager.Bars.FirstOrDefault(b => b.Name == toolbarItems.Identifier);
            // Finds the bar by the toolbar's identifier and creates it only when missing. A later
            // ReconcileToolbars call therefore adds new buttons to the existing bar.
            if (newToolbar == null)
            {
                newToolbar = new Bar();
                newToolbar.Caption = toolbarItems.ViewModel.Title;
                newToolbar.Name = toolbarItems.Identifier;
                barManager.Bars.Add(newToolbar);
            }

            // Each child becomes a button, found by name in the manager's Items or created when
            // absent. Items added through AddMenuItemToParent carry a ToolBar suffix, which keeps
            // their names apart from the menu buttons for the same command.
            foreach (IApplicationToolbarItem toolbarItem in toolbarItems.Children)
            {
                //Make/find the screen's toolbar button
                BarItem newToolbarButton = barManager.Items.FirstOrDefault(bi => bi.Name == toolbarItem.Identifier);
                if (newToolbarButton == null)
                {
                    newToolbarButton = new BarButtonItem();
                    newToolbarButton.Content = toolbarItem.ViewModel.Title;
                    newToolbarButton.Name = toolbarItem.Identifier;
                    newToolbarButton.Hint = toolbarItem.ViewModel.Description;
                    if (toolbarItem.ViewModel.Purchased)
                    {
                        newToolbarButton.Command = toolbarItem.ViewModel.Command;
                    }
                    else
                    {
                        newToolbarButton.Command = toolbarItem.ViewModel.PurchaseCommand;
                    }
                    if (toolbarItem.ViewModel.Icon != null)
                    {
                        newToolbarButton.Glyph = ImageTool.BitmapToBitmapImage(toolbarItem.ViewModel.Icon, ImageFormat.Png);
                    }
                    barManager.Items.Add(newToolbarButton);
                }
                //Add the toolbutton to the group if it's not already there
                if (!newToolbar.ItemLinks.Contains(newToolbarButton))
                {
                    // The button goes at its child's position in the model. Example: for the third
                    // child, index 2, with StartsNewGroup set, a separator is inserted at 2 and
                    // the button at 3.
                    int insertCurrentIndex = toolbarItems.Children.IndexOf(toolbarItem);

                    //Insert separator to start of the group
                    if (toolbarItem.StartsNewGroup)
                    {
                        if (insertCurrentIndex >= 0)
                        {
                            newToolbar.ItemLinks.Insert(insertCurrentIndex, new BarItemLinkSeparator());
                            insertCurrentIndex++;
                        }
                        else
                            newToolbar.ItemLinks.Add(new BarItemLinkSeparator());
                    }

                    //Insert new button at specified index, or on the end where it is negative
                    if (insertCurrentIndex >= 0)
                        newToolbar.ItemLinks.Insert(insertCurrentIndex, newToolbarButton);
                    else
                        newToolbar.ItemLinks.Add(newToolbarButton);
                }
            }
        }

        /// <summary>
        /// Gets Menu Item by identifier
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        private IApplicationMenuItem GetMenuItem(string identifier)
        {
            // Only the root's direct children are searched, so nested submenus cannot be found
            // here. A missing identifier gives null.
            return string.IsNullOrEmpty(identifier)
                    ? _rootMenuItem
                    : _rootMenuItem.Children.Find(c => c.Identifier == identifier);
        }

        /// <summary>
        /// Gets toolbar by identifier
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        private IApplicationToolbarItem GetToolbar(string identifier)
        {
            // Returns the first toolbar with that identifier, or null.
            return _toolbarList.Find(c => c.Identifier == identifier);
        }

        /// <summary>
        /// Adds menu items to parent menu item to support dynamic menu(s)
        /// </summary>
        /// <param name="menuItemToAdd"></param>
        /// <param name="parentMenu"></param>
        /// <param name="createToolbarItem"></param>
        private void AddMenuItemToParent(IApplicationMenuItem menuItemToAdd, IApplicationMenuItem parentMenu, bool createToolbarItem)
        {
            //Add the command to the selected menu item
            parentMenu.Children.Add(menuItemToAdd);
            // A toolbar button is added only when requested and only when the parent menu has a
            // toolbar. That excludes View, Help and AddSubMenu submenus unless a toolbar was added
            // under the matching name; otherwise the request is silently dropped.
            if (createToolbarItem)
            {
                IApplicationToolbarItem toolBarItem = GetToolbar(string.Format(_toolbarItemIdentifierFormat, parentMenu.Identifier));
                if (toolBarItem != null)
                {
                    // The button shares the menu item's view model, so it gets the same title,
                    // icon, command and purchase state. Its identifier is the menu item's
                    // identifier with ToolBar appended.
                    AddToolbarItem(menuItemToAdd.Identifier + "ToolBar", toolBarItem, menuItemToAdd.ViewModel);
                }
            }
        }

        /// <summary>
        /// Creates a menu item with the passed identifier, key gesture and grouping
        /// </summary>
        /// <param name="keyGesture"></param>
        /// <param name="startsNewGroup"></param>
        /// <param name="menuItemIdentifier"></param>
        /// <returns></returns>
        private IApplicationMenuItem CreateMenuItem(KeyGesture keyGesture, bool startsNewGroup, string menuItemIdentifier)
        {
            // Only the identifier, gesture and grouping are set here; callers assign the view
            // model afterwards.
            IApplicationMenuItem menuItem = _container.Resolve<IApplicationMenuItem>();
            menuItem.Identifier = menuItemIdentifier;
            menuItem.ItemKeyGesture = keyGesture;
            menuItem.StartsNewGroup = startsNewGroup;
            return menuItem;
        }

        /// <summary>
        /// Creates the view model for a menu or toolbar item
        /// </summary>
        private IApplicationCommandViewModel CreateViewModel(string title, string tooltip, Bitmap icon, ICommand openViewCommand, bool showPurchaseRequiredMessage,
                                                             PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
        {
            IApplicationCommandViewModel viewModel = _container.Resolve<IApplicationCommandViewModel>();
            viewModel.Title = title;
            // A null tooltip falls back to the title, so the hint shows the title when no tooltip
            // is given.
            viewModel.Description = tooltip ?? title;
            viewModel.Icon = icon;
            viewModel.Command = openViewCommand;
            viewModel.PurchasableFeature = purchaseFeature;
            viewModel.PurchasableModule = purchaseModule;
            viewModel.ShowPurchaseRequiredMessage = showPurchaseRequiredMessage;
            return viewModel;
        }

        /// <summary>
        /// Adds a toolbar item to the parent toolbar
        /// </summary>
        /// <param name="newToolbarItemName"></param>
        /// <param name="parentToolbar"></param>
        /// <param name="viewModel"></param>
        private void AddToolbarItem(string newToolbarItemName, IApplicationToolbarItem parentToolbar, IApplicationCommandViewModel viewModel)
        {
            // The new item is appended, so BuildToolbar places it at the end of the parent
            // toolbar.
            IApplicationToolbarItem toolbarItem = _container.Resolve<IApplicationToolbarItem>();
            toolbarItem.Identifier = newToolbarItemName;
            toolbarItem.ViewModel = viewModel;
            parentToolbar.Children.Add(toolbarItem);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Resets the menus and toolbars to their initial states
        /// </summary>
        private void ResetToolbarsExecute()
        {
            // Clears bars and items, then builds them again from the current model, which is kept
            // as it is. It uses the manager stored by the last BuildMenusAndToolbars call.
            ClearBarManager();
            BuildMenusAndToolbars(_barManager);
        }

        /// <summary>
        /// Adds a BarControlItem
        /// </summary>
        public void AddBarControlItem(IApplicationBarControlItem barControlItem)
        {
            // The constructor normally creates the list; this guard only covers a null list.
            // Duplicates are not checked. The control appears only on the next
            // BuildMenusAndToolbars, because ReconcileToolbars does not build bar controls.
            if (_barControlItems == null)
                _barControlItems = new List<IApplicationBarControlItem>();
            _barControlItems.Add(barControlItem);
        }

        /// <summary>
        /// Build the application's menus and toolbars based on modules added
        /// </summary>
        public void BuildMenusAndToolbars(BarManager barManager)
        {
            // Stored for ReconcileToolbars and the reset command. The manager is added to without
            // being cleared first; ResetToolbarsExecute clears it before calling here.
            _barManager = barManager;
            using (_logger.CreateDebugScope("BuildMenuItems"))
            {
                // The main menu bar docks at the top, spans the whole row, and is found again by
                // its fixed name.
                Bar mainMenu = new Bar();
                mainMenu.Caption = ProjectResources.MenuBar_Title;
                mainMenu.IsMainMenu = true;
                mainMenu.Name = _applicationMainMenuIdentifier;
                mainMenu.UseWholeRow = DevExpress.Utils.DefaultBoolean.True;
                mainMenu.DockInfo = new BarDockInfo() { ContainerType = BarContainerType.Top };
                barManager.Bars.Add(mainMenu);

                string fileMenuToolbarIdentifier = string.Format(_toolbarItemIdentifierFormat, _fileMenuIdentifier);

                // Unpurchased File menu entries are removed from the model itself unless
                // purchasable features are shown, so they stay gone on later builds. ToList copies
                // the matches first, because removing from the list while enumerating it would
                // throw.
                foreach (IApplicationMenuItem subMenuItem in FileMenu.Children
                                                                     .Where(subMenuItem => !subMenuItem.ViewModel.Purchased && !PurchasableFeatureSettings.ShowPurchasableFeatures)
                                                                     .ToList())
                {
                    FileMenu.Children.Remove(subMenuItem);
                }

                // The same filter is applied to the File toolbar. Other menus rely on the checks
                // made when items are added in AddMenuItem and AddEntityListViewMenuItem.
                var toolBarItem = _toolbarList.FirstOrDefault(tb => tb.Identifier == fileMenuToolbarIdentifier);
                if (toolBarItem != null)
                {
                    foreach (IApplicationToolbarItem toolbarItem in toolBarItem.Children
                                                                               .Where(toolbarItem => !toolbarItem.ViewModel.Purchased && !PurchasableFeatureSettings.ShowPurchasableFeatures)
                                                                               .ToList())
                    {
                        toolBarItem.Children.Remove(toolbarItem);
                    }
                }

                // Hidden top-level menus are skipped entirely, together with all their children.
                foreach (IApplicationMenuItem rootMenuItem in _rootMenuItem.Children)
                {
                    if (rootMenuItem.Visible)
                        mainMenu.ItemLinks.Add(BuildSubMenuItem(rootMenuItem, barManager));
                }

                // Toolbars are built in _toolbarList order. An invisible toolbar produces no bar.
                foreach (IApplicationToolbarItem childItem in _toolbarList)
                {
                    if (childItem.Visible)
                        BuildToolbar(childItem, barManager);

                    //This creates and adds the bar controls to the toolbar collection, but this really isn't a toolbar.
                    //It is just a overly complex way to add controls to the right side of the F/L bar.
                    if (childItem.Identifier == fileMenuToolbarIdentifier)
                    {
                        // Bar controls are built when the loop reaches the File toolbar entry,
                        // even if that toolbar is hidden, so their bars are added right after it.
                        foreach (IApplicationBarControlItem barControlItem in _barControlItems)
                        {
                            BuildBarControlItem(barControlItem, barManager);
                        }
                    }
                }

                // This must follow the menu loop, because it looks up the View menu bar item built
                // there.
                BuildToolbarsMenuItem(barManager);
            }
        }

        /// <summary>
        /// Removes all menu items and toolbars.
        /// </summary>
        public void TearDownMenusAndToolbars()
        {
            // Empties both the model and the manager. Afterwards the menu and toolbar properties
            // return null until RebuildMenusAndToolbars creates the top-level menus again.
            using (_logger.CreateDebugScope("TearDownMenu"))
            {
                _rootMenuItem.Children.Clear();
                _toolbarList.Clear();
                _barControlItems.Clear();
                ClearBarManager();
            }
        }
        #endregion

        #region IApplicationCommandManager Interface
        /// <summary>
        /// Adds toolbar with passed title to the toolbar list
        /// </summary>
        public IApplicationToolbarItem AddToolbar(string identifier, string title, bool visible = true)
        {
            // There is no duplicate check. A second toolbar with the same identifier is added, but
            // GetToolbar returns only the first, and BuildToolbar puts both into one bar of that
            // name.
            IApplicationToolbarItem toolbar = _container.Resolve<IApplicationToolbarItem>();
            toolbar.Identifier = identifier;
            toolbar.Visible = visible;

            var viewModel = _container.Resolve<IApplicationCommandViewModel>();
            viewModel.Title = title;
            toolbar.ViewModel = viewModel;

            // Appended last, so it is built after the existing toolbars.
            _toolbarList.Add(toolbar);

            return toolbar;
        }

        /// <summary>
        /// Create and add menu item for list view
        /// </summary>
        public void AddEntityListViewMenuItem<T>(IApplicationMenuItem parentMenu, bool createToolbarItem, Type viewType, KeyGesture keyGesture = null, bool startsNewGroup = false, string toolbarItemHint = null, bool showPurchaseRequiredMessage = false, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
        where T : DomainEntity
        {
            // The identifier comes from the entity type's name, e.g. a type named Invoice gives
            // Invoice_Menu_Item.
            string menuItemIdentifier = string.Format(_menuItemIdentifierFormat, typeof(T).Name);
            IApplicationMenuItem newEntityListMenuItem = CreateMenuItem(keyGesture, startsNewGroup, menuItemIdentifier);

            // The command opens the given view type in the region named WorkspaceRegion.
            IOpenViewCommand openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = viewType;

            // The title and the small icon come from the entity type's attributes; the plural
            // title is used.
            newEntityListMenuItem.ViewModel = CreateViewModel(EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural, toolbarItemHint,
                EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).IconImageSmall, openViewCommand, showPurchaseRequiredMessage, purchaseFeature, purchaseModule);

            // Returns without adding anything when the item is not purchased, unless purchasable
            // features are shown. Unlike AddMenuItem, there is no permissions or admin-session
            // check here.
            if (!newEntityListMenuItem.ViewModel.Purchased && !PurchasableFeatureSettings.ShowPurchasableFeatures)
                return;

            AddMenuItemToParent(newEntityListMenuItem, parentMenu, createToolbarItem);
        }

        /// <summary>
        /// Creates and adds a menu item for the passed module.
        /// </summary>
        public void AddMenuItem(IApplicationMenuItem parentMenu, string identifier, string title, Bitmap icon, ICommand openViewCommand, bool createToolbarItem, 
                                KeyGesture keyGesture = null, bool startsNewGroup = false, string toolbarItemHint = null, bool showPurchaseRequiredMessage = false, 
                                PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
        {
            // For example, identifier Reports gives Reports_Menu_Item.
            string menuItemIdentifier = string.Format(_menuItemIdentifierFormat, identifier);
            IApplicationMenuItem newMenuItem = CreateMenuItem(keyGesture, startsNewGroup, menuItemIdentifier);

            newMenuItem.ViewModel = CreateViewModel(title, toolbarItemHint, icon, openViewCommand, showPurchaseRequiredMessage, purchaseFeature, purchaseModule);

            //The menu item will not be added if the module is not an InitiallyPurchasedModule and is not purchased.
            if (UserPermissions.Current != null && UserPermissions.Current.Permissions != null && !newMenuItem.ViewModel.Purchased && !PurchasableFeatureSettings.ShowPurchasableFeatures &&
                !_container.Resolve<AdminUserSession>().IsValid)
            {
                // An item is dropped only when permissions are loaded, the item is not purchased,
                // purchasable features are hidden and the admin session is not valid. If any one
                // of these does not hold, the item is added.
                return;
            }

            AddMenuItemToParent(newMenuItem, parentMenu, createToolbarItem);
        }

        /// <summary>
        /// Create and add a sub menu
        /// </summary>
        public IApplicationMenuItem AddSubMenu(IApplicationMenuItem parentMenu, string identifier, string title, bool startsNewGroup = false)
        {
            // Returns the new submenu so callers can pass it as parentMenu. It has no key gesture
            // and no toolbar of its own, and it is built as a submenu only once it has children.
            IApplicationMenuItem newMenuItem = _container.Resolve<IApplicationMenuItem>();
            newMenuItem.Identifier = identifier;
            newMenuItem.StartsNewGroup = startsNewGroup;
            // Relies on the resolved item already having a view model, as
            // BuildEmptyMenusAndToolbars does too.
            newMenuItem.ViewModel.Title = title;
            parentMenu.Children.Add(newMenuItem);
            return newMenuItem;
        }

        /// <summary>
        /// Makes sure that control buttons are built and removes ones that need removed.
        /// </summary>
        public void ReconcileToolbars()
        {
            // Brings the manager in line with the model after modules change, without touching the
            // main menu. It removes bars that no longer match a toolbar or bar control, drops
            // links to deleted items and reapplies AllowHide, all on the manager stored by
            // BuildMenusAndToolbars.
            RemoveOldBars();
            RemoveOldItemLinks();
            SetHidingForBarControls();

            //Add item to toolbar
            foreach (IApplicationToolbarItem childItem in _toolbarList)
            {
                // BuildToolbar reuses existing bars and buttons, so only the missing ones are
                // added. New bar controls are not built here.
                if (childItem.Visible)
                    BuildToolbar(childItem, _barManager);
            }
        }

        /// <summary>
        /// Gets teh ResetToolbarsCommand.
        /// </summary>
        public ICommand ResetToolbarsCommand
        {
            // Assigned in the constructor; the setter is private.
            get;
            private set;
        }

        /// <summary>
        /// Rebuilds the menus and toolbars.
        /// </summary>
        public void RebuildMenusAndToolbars()
        {
            // Recreates the top-level menus and toolbars in the model only. The manager is left
            // unchanged until the next BuildMenusAndToolbars call.
            BuildEmptyMenusAndToolbars();
        }
        #endregion
    }
}
