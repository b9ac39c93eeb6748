using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.ServiceLocation;
using Resources2 = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public class EntityToolbar : Bar
    {
        #region Constructors

        public EntityToolbar()
        {
            _defaultButtons = new List<BarButtonItem>();

            #if !UI_AUTOMATION
            Loaded += EntityToolbar_Loaded;
            #endif
        }

        #endregion

        #region Top Level Objects

        public Guid? ToolbarLayoutKey { get; set; }

        #endregion

        #region Nested Objects

        private bool _defaultButtonsAdded;
        private List<BarButtonItem> _defaultButtons;
        public static readonly DependencyProperty ShowDefaultButtonsProperty = DependencyProperty.Register("ShowDefaultButtons", typeof(bool), typeof(EntityToolbar), new PropertyMetadata(true, ShowDefaultButtonsChanged));

        #endregion

        #region Properties

        // Holds a toolbar's default buttons
        protected BarButtonItem _newButton { get; set; }
        protected BarButtonItem _editButton { get; set; }
        protected BarButtonItem _cloneButton { get; set; }
        protected BarButtonItem _deleteButton { get; set; }
        protected BarButtonItem _exportButton { get; set; }
        protected BarButtonItem _printButton { get; set; }
        protected BarButtonItem _removeButton { get; set; }
        protected BarButtonItem _fitOnMapButton { get; set; }
        protected BarButtonItem _fitOnExistingMapButton { get; set; }

        public bool ShowDefaultButtons
        {
            get { return (bool)GetValue(ShowDefaultButtonsProperty); }
            set { SetValue(ShowDefaultButtonsProperty, value); }
        }

        #endregion

        #region Methods

        public void EnableExport(ICommand command)
        {
            if (_exportButton != null)
            {
                _exportButton.IsVisible = true;
                _exportButton.Command = command;
            }
        }

        public void EnablePrint(ICommand command)
        {
            if (_printButton != null)
            {
                _printButton.IsVisible = true;
                _printButton.Command = command;
            }
        }

        public void EnableRemove(ICommand command)
        {
            if (_removeButton != null)
            {
                _removeButton.IsVisible = true;
                _removeButton.Command = command;
            }
        }

        public void EnableMultiMap()
        {
            if (_fitOnMapButton != null)
            {
                _fitOnMapButton.Name = "FitOnNewMap";
                _fitOnMapButton.Content = Manifest.Controls.Resources.EntityToolbar.FitOnNewMapCaption;
                _fitOnMapButton.Hint = Manifest.Controls.Resources.EntityToolbar.FitOnNewMapCaption;
                _fitOnMapButton.CommandParameter = true;
            }

            if (_fitOnExistingMapButton != null)
                _fitOnExistingMapButton.IsVisible = true;
        }

        public IEnumerable<string> GetDefaultButtonNames()
        {
            return _defaultButtons.Select(b => b.Name);
        }

        #endregion

        #region Overrides

        public string BarTypeName
        {
            get { return typeof(Bar).FullName; }
            set { }
        }

        protected virtual void InitializeControl()
        {
            AddDefaultButtons();
        }

        /// <summary>
        /// Creates a toolbar button with the given configuration and adds it to this toolbar's Items
        /// </summary>
        /// <param name="name">Name of the toolbar item</param>
        /// <param name="caption">Display text of the toolbar item</param>
        /// <param name="icon">Icon (System.Drawing) to use for this toolbar item</param>
        /// <param name="keyGesture">Keyboard shortcut for this toolbar item</param>
        /// <param name="commandParameter">Parameter for Command event raised by this item</param>
        /// <param name="commandPath">Bound path in XAML path to command on DataContext</param>
        protected BarButtonItem CreateAndAddBarButton(string name, string caption, Bitmap icon, KeyGesture keyGesture, object commandParameter,
                                                        PurchasableFeaturesEx? purchaseFeature = null,
                                                        string commandPath = "EntityActionCommand",
                                                        PurchasableModules? purchasableModule = null)
        {
            BarButtonItem item = new BarButtonItem
            {
                Name = name,
                KeyGesture = keyGesture,
                Content = caption,
                Hint = caption
            };

            if (UserPermissions.Current.Purchased(purchaseFeature, purchasableModule))
            {
                item.Glyph = icon.BitmapToBitmapImage(ImageFormat.Png);

                Binding commandBinding = new Binding() { Source = DataContext, Path = new PropertyPath(commandPath) };

                item.CommandParameter = commandParameter;
                item.SetBinding(BarItem.CommandProperty, commandBinding);
            }
            else
            {
                Bitmap purchasableIcon = PurchasableIconTool.CreatePurchasableToolbarButtonBitmap(icon);
                item.Glyph = purchasableIcon.BitmapToBitmapImage(ImageFormat.Png);
                item.CommandParameter = purchaseFeature;
                item.Command = new DelegateCommandEx<PurchasableFeaturesEx>(PurchasableCommandExecute, false);

                string tooltip = string.Format(Infrastructure.Manifest.Resources.ProjectResources.PurchaseRequiredTooltipFormat, purchaseFeature.Value.ToLocalizedString());
                item.Hint += Environment.NewLine + tooltip;
            }

            ItemLinks.Add(item);
            return item;
        }

        public static BarButtonItem CreateNonPurchaseableBarButton(string name, string caption, Bitmap icon, KeyGesture keyGesture, object commandParameter,
            string commandPath, object dataContext)
        {
            BarButtonItem item = new BarButtonItem
            {
                Name = name,
                KeyGesture = keyGesture,
                Content = caption,
                Hint = caption,
                Glyph = icon.BitmapToBitmapImage(ImageFormat.Png)
            };

            {
                Binding commandBinding = new Binding() { Source = dataContext, Path = new PropertyPath(commandPath) };

                item.CommandParameter = commandParameter;
                item.SetBinding(BarItem.CommandProperty, commandBinding);
            }

            return item;
        }

        #endregion

        #region Event Handlers

        private void EntityToolbar_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateDefaultButtons();
        }

        #endregion

        #region Helper Methods

        #region Default Buttons

        private void AddDefaultButtons()
        {
            if (_defaultButtonsAdded)
                return;

            // New button
            _newButton = CreateAndAddBarButton("New", EntityListContentView.NewTooltip, EntityListContentView.NewEntityImage, new KeyGesture(Key.Insert), "New");
            _defaultButtons.Add(_newButton);

            // Edit button
            _editButton = CreateAndAddBarButton("Edit", EntityListContentView.EditTooltip, EntityListContentView.EditEntityImage, new KeyGesture(Key.Return), "Edit");
            _defaultButtons.Add(_editButton);

            // Clone button
            _cloneButton = CreateAndAddBarButton("Clone", EntityListContentView.CloneSelectedItemsTooltip, EntityListContentView.CloneEntityImage, null, "Clone");
            _defaultButtons.Add(_cloneButton);

            // Delete button
            _deleteButton = CreateAndAddBarButton("Delete", EntityListContentView.DeleteTooltip, EntityListContentView.DeleteEntityImage, new KeyGesture(Key.Delete), "Delete");
            _defaultButtons.Add(_deleteButton);

            // Export button (hidden by default, until enabled)
            _exportButton = CreateAndAddBarButton("ExportAll", EntityListContentView.ExportTooltip, EntityListContentView.ExportItemsImage, null, "ExportAll");
            _defaultButtons.Add(_exportButton);
            _exportButton.IsVisible = false;
            _exportButton.Command = null;
            _exportButton.CommandParameter = null;

            CreateFitOnMapButtons();

            _defaultButtonsAdded = true;
        }

        #endregion

        private static void ShowDefaultButtonsChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            EntityToolbar toolbar = o as EntityToolbar;
            toolbar?.UpdateDefaultButtons();
        }

        protected virtual void UpdateDefaultButtons()
        {
            if (IsLoaded)
            {
                // Add or remove the default buttons, depending on the ShowDefaultButtons property
                if (ShowDefaultButtons)
                    AddDefaultButtons();
                else // Remove
                {
                    // Remove these items from the ItemLinks
                    List<BarItemLink> itemLinksToRemove = GetDefaultButtonItemLinks();
                    itemLinksToRemove.ForEach(l => ItemLinks.Remove(l));

                    // Remove these items from the Bar Items, decoupling the tool bar button from its manager
                    if (Manager != null)
                        _defaultButtons.ForEach(b => Manager.Items.Remove(b));

                    _defaultButtons.Clear();
                    _defaultButtonsAdded = false;
                }
            }
        }

        private List<BarItemLink> GetDefaultButtonItemLinks()
        {
            List<BarItemLink> links = new List<BarItemLink>();

            foreach (BarItemLinkBase linkBase in ItemLinks)
            {
                BarItemLink link = linkBase as BarItemLink;
                if (link != null && _defaultButtons.Contains(link.Item))
                    links.Add(link);
            }

            return links;
        }

        private void PurchasableCommandExecute(PurchasableFeaturesEx feature)
        {
            string message = string.Format(ProjectResources.PurchaseRequiredFormatMessage, feature.ToLocalizedString());
            System.Windows.Controls.StackPanel panel = new System.Windows.Controls.StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
            System.Windows.Controls.Image image = new System.Windows.Controls.Image()
            {
                Source = ProjectResources.UpgradeToolbarIcon.BitmapToBitmapSource(),
                Margin = new System.Windows.Thickness(0, 0, 5, 0)
            };
            System.Windows.Controls.TextBlock textBlock = new System.Windows.Controls.TextBlock()
            {
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Text = ProjectResources.ViewOptionalFeaturesCaption
            };

            panel.Children.Add(image);
            panel.Children.Add(textBlock);

            if (CustomMessageBox.Show(
                message,
                ProjectResources.PurchaseRequiredTitle,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Asterisk,
                element: panel)
                == MessageBoxResult.OK)
            {
                RegionTool.AddView(ServiceLocator.Current.GetInstance<IPurchasedFeaturesView>());
            }
        }

        #endregion

        #region Virtual Methods
        
        protected virtual void CreateFitOnMapButtons(string buttonName = null)
        {

        }

        #endregion
    }
}
