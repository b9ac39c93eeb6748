/*
 * Builds a WPF context menu from the view model's item tree and opens it. Show creates a new menu
 * on each call and fills it recursively. It then optionally adds a Cancel item, bolds the item
 * whose command matches the view model's default item, passes the menu to the optional handler and
 * opens it. Unpurchased items are shown disabled, with a tooltip naming the feature or module they
 * need. Purchased items get their command, parameter and optional checked binding, and Escape
 * closes the menu.
 */
#region Usings

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Keyboard = System.Windows.Input.Keyboard;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class ContextMenuView : IContextMenuView
    {
        /// <summary>
        /// Holds the menu from the latest Show, which IsOpen reports on.
        /// </summary>
        private ContextMenu _contextMenu;
        private readonly IContextMenuHandler _handler;

        public ContextMenuView(IContextMenuViewModel viewModel, IContextMenuHandler handler)
        {
            ViewModel = viewModel;
            _handler = handler;
            // Cancel is added only if the caller sets AddCancel before Show.
            AddCancel = false;
        }

        #region Methods

        /// <summary>
        /// Sub-items go recursively into the parent MenuItem's own Items. A hidden item is skipped
        /// together with its sub-items. A separator goes before a new group only when the
        /// collection already has entries: [A, B starting a group] gives A, separator, B, while a
        /// first item starting a group gets no leading separator.
        /// </summary>
        private void AddContextMenuItemsToCollection(List<IContextMenuItem> contextMenuItems, ItemCollection collection)
        {
            foreach (var item in contextMenuItems)
            {
                if (!item.IsHidden)
                {
                    if ((item.StartsNewGroup) && (collection.Count > 0))
                    {
                        collection.Add(new Separator());
                    }

                    var menuItem = new MenuItem();

                    if (string.IsNullOrEmpty(item.ToolTip) == false)
                    {
                        menuItem.ToolTip = item.ToolTip;
                    }
                    #region Add Purchasable Content Control to Context Menu Item

                    // An unpurchased item has no command. Its header wraps a disabled copy of the
                    // title in a PurchasableContentControl, and the attached properties name the
                    // required feature or module. ShowOnDisabled lets the tooltip appear while the
                    // item is disabled.
                    if (!item.Purchased)
                    {
                        menuItem.Header = new PurchasableContentControl
                        {
                            Content = new MenuItem()
                            {
                                Header = item.Title,
                                IsEnabled = false
                            }
                        };
                        menuItem.SetValue(PurchasableContentControl.PurchasableFeatureProperty, item.RequiredPurchaseFeature);
                        menuItem.SetValue(PurchasableContentControl.PurchasableModuleProperty, item.RequiredPurchaseModule);
                        menuItem.SetValue(ToolTipService.ShowOnDisabledProperty, true);

                        string reasonNotPurchasedMessage = null;
                        // The feature takes priority over the module. If neither is set, the
                        // message stays null.
                        if (item.RequiredPurchaseFeature.HasValue)
                        {
                            reasonNotPurchasedMessage = string.Format(
                                ProjectResources.UpgradeRequiredFormatMessage,
                                item.RequiredPurchaseFeature.Value.ToLocalizedString());
                        }
                        else if (item.RequiredPurchaseModule.HasValue)
                        {
                            reasonNotPurchasedMessage = string.Format(
                                ProjectResources.UpgradeRequiredFormatMessage,
                                item.RequiredPurchaseModule.Value.ToLocalizedString());
                        }
                        // A null tooltip adds nothing, so the result starts with a line break.
                        // With the tooltip "Export", the result is "Export", a line break, then
                        // the message.
                        menuItem.ToolTip = menuItem.ToolTip?.ToString() + Environment.NewLine + reasonNotPurchasedMessage;

                        // The replacement template is a DockPanel with a presenter docked at the
                        // top that shows Header, followed by a second ContentPresenter. The
                        // standard MenuItem template is not used for these items.
                        var factory = new FrameworkElementFactory(typeof(DockPanel));
                        var menuHeader = new FrameworkElementFactory(typeof(ContentPresenter));
                        menuHeader.SetValue(DockPanel.DockProperty, Dock.Top);
                        menuHeader.SetValue(ContentPresenter.ContentSourceProperty, "Header");

                        factory.AppendChild(menuHeader);
                        factory.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));

                        menuItem.Template = new ControlTemplate(typeof(MenuItem)) { VisualTree = factory };
                    }
                    else
                    {
                        menuItem.Header = item.Title;
                        if (item.CommandParameter != null)
                        {
                            menuItem.CommandParameter = item.CommandParameter;
                        }

                        menuItem.Command = item.Command;
                        if (item.IsCheckable)
                        {
                            menuItem.IsCheckable = item.IsCheckable;
                            menuItem.StaysOpenOnClick = item.IsCheckable;
                            // The binding path is the item's Identifier, resolved on
                            // ContextMenuItemsViewModel, so that object needs a property of that
                            // name. StaysOpenOnClick keeps the menu open while checks are toggled.
                            var binding = new Binding(item.Identifier);
                            binding.Source = ViewModel.ContextMenuItemsViewModel;
                            menuItem.SetBinding(MenuItem.IsCheckedProperty, binding);
                        }
                        if (item.OnGotFocus != null)
                        {
                            // Each loop pass has its own item variable, so each handler calls its
                            // own item's OnGotFocus.
                            menuItem.GotFocus += (sender, args) => item.OnGotFocus();
                        }
                    }
                    #endregion

                    if (item.SubItems != null)
                    {
                        AddContextMenuItemsToCollection(item.SubItems, menuItem.Items);
                    }
                    collection.Add(menuItem);
                }
            }
        }


        /// <summary>
        /// Searches depth-first in menu order and returns the first match. ICommand is compared by
        /// reference, and separators are skipped. A null command matches the first MenuItem whose
        /// Command is null.
        /// </summary>
        MenuItem FindMenuItemByCommand(ItemCollection menuItems, ICommand command)
        {
            foreach (var menuItem in menuItems)
            {
                if (menuItem is MenuItem)
                {
                    if (((MenuItem) menuItem).Command == command)
                    {
                        return ((MenuItem) menuItem);
                    }
                    if (((MenuItem) menuItem).HasItems)
                    {
                        var retVal = FindMenuItemByCommand(((MenuItem) menuItem).Items, command);
                        if (retVal != null)
                        {
                            return retVal;
                        }
                    }
                }
            }
            return null;
        }

        private void ContextMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is ContextMenu contextMenu)
            {
                if (e.Key == Key.Escape)
                {
                    contextMenu.IsOpen = false;
                }
            }
        }
        #endregion

        #region IContextMenuView Members

        public IContextMenuViewModel ViewModel { get; set; }
        
        public bool AddCancel { get; set; }

        public void Show()
        {
            _contextMenu = new ContextMenu();
            _contextMenu.KeyDown += ContextMenu_KeyDown;
            AddContextMenuItemsToCollection(ViewModel.ContextMenuItems, _contextMenu.Items);
            if (AddCancel)
            {
                _contextMenu.Items.Add(new Separator());
                // Cancel has no command; clicking it just closes the menu, as any menu item click
                // does.
                var cancel = new MenuItem();
                cancel.Header = Resources.ContextMenuView.CancelCaption;
                cancel.ToolTip = Resources.ContextMenuView.CancelCaption;

                _contextMenu.Items.Add(cancel);
            }

            if (ViewModel.DefaultMenuItem != null)
            {
                var itemMenuItem = FindMenuItemByCommand(_contextMenu.Items, ViewModel.DefaultMenuItem.Command);
                if (itemMenuItem != null)
                {
                    itemMenuItem.FontWeight = FontWeights.Bold;
                }
            }

            if (_handler != null)
            {
                // The handler gets the menu before it opens.
                _handler.Register(_contextMenu);
            }

            _contextMenu.IsOpen = true;
        }

        public bool IsOpen
        {
            // Returns false before the first Show.
            get { return _contextMenu != null && _contextMenu.IsOpen; }
        }

        #endregion

        
    }
}
