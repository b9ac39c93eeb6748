/*
 * Provides a split toolbar button whose drop-down lists existing map views onto which the current
 * selection can be fitted. Setting DataStore to a territory, route, route template or route query
 * store sets the caption, hint and glyph, and publishes this item's FitOnExistingMapMenuParameters
 * on that store's local event aggregator. The same parameters object is read later:
 * UpdateIsEnabled asks its MenuCommand whether it can run, and each time the popup opens,
 * BuildMenu rebuilds the entries from it. Closing the popup clears any drop indicator that
 * hovering over an entry drew.
 */
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Resources2 = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources; 

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public class FitOnExistingMapBarItem : BarSplitButtonItem
    {
        public static readonly DependencyProperty DataStoreProperty = DependencyProperty.Register(
            "DataStore",
            typeof(DataStore),
            typeof(FitOnExistingMapBarItem),
            new PropertyMetadata(OnDataStoreChanged));

        /// <summary>
        /// Built once per button and reused; only its ItemLinks are replaced on each opening.
        /// </summary>
        private PopupMenu _popupMenu;

        public FitOnExistingMapBarItem()
        {
            Name = "existing_map_items";

            _popupMenu = new PopupMenu { Name = "existing_map_items_root" };

            FitOnExistingMapMenuParameters = new FitOnExistingMapMenuParameters(null, null);

            _popupMenu.Opening += popupMenu_Opening;
            _popupMenu.Closed += popupMenu_Closed;

            ItemClick += FitOnMapBarItem_ItemClick;
            PopupControl = _popupMenu;
        }

        internal FitOnExistingMapMenuParameters FitOnExistingMapMenuParameters { get; set; }

        public DataStore DataStore
        {
            get { return GetValue(DataStoreProperty) as DataStore; }
            set { SetValue(DataStoreProperty, value); }
        }

        public void UpdateIsEnabled()
        {
            // CanExecute is called with null, so the result depends only on the command's own
            // state and not on any per-view parameter.
            IsEnabled = FitOnExistingMapMenuParameters.MenuCommand.CanExecute(null);
        }

        private void BuildMenu()
        {
            // Clearing first keeps entries from a previous opening from being listed twice.
            _popupMenu.ItemLinks.Clear();
            
            FitOnExistingMapMenuFactory.BuildButtonMenu(FitOnExistingMapMenuParameters, _popupMenu.ItemLinks);
        }
        
        private static void OnDataStoreChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            FitOnExistingMapBarItem fitOnExistingMapBarItem = sender as FitOnExistingMapBarItem;

            DataStore dataStore = e.NewValue as DataStore;

            // Other store types keep whatever caption and glyph they already had and publish
            // nothing, but still get their enabled state recalculated below.
            if (dataStore is ITerritoryDataStore || dataStore is IRouteDataStore || dataStore is RouteTemplateDataStore || dataStore is RouteQueryDataStore)
            {
                fitOnExistingMapBarItem.Content = Manifest.Controls.Resources.EntityToolbar.FitOnExistingMapCaption;
                fitOnExistingMapBarItem.Hint = Manifest.Controls.Resources.EntityToolbar.FitOnExistingMapCaption;
                fitOnExistingMapBarItem.Glyph = Manifest.Controls.Resources.EntityToolbar.PlotImage.BitmapToBitmapSource();
                // The payload is this item's own parameters object, so the popup is later built
                // from that same instance.
                dataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Publish(fitOnExistingMapBarItem.FitOnExistingMapMenuParameters);
            }

            fitOnExistingMapBarItem.UpdateIsEnabled();
        }

        /// <summary>
        /// Signature matches CollectionChanged, so it can be attached to a selection collection to
        /// refresh the enabled state on every change.
        /// </summary>
        public void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateIsEnabled();
        }

        private void popupMenu_Opening(object sender, CancelEventArgs e)
        {
            BuildMenu();
        }

        private void popupMenu_Closed(object sender, System.EventArgs e)
        {
            // Removes the highlight box that hovering over a menu entry may have left on a view.
            DropIndicatorTool.ClearDragDropIndicator();
        }

        private void FitOnMapBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs only for the link shown on the bar itself. It hit-tests the element under the
            // mouse inside the bar manager and walks up to the Grid around that image, so the
            // popup opens anchored to the clicked glyph.
            if (e.Link.LinkControl.IsOnBar)
            {
                BarManager barManager = BarManager.GetBarManager(this);
                Grid selectedImageGridControl = (barManager.InputHitTest(Mouse.GetPosition(barManager)) as Image).FindVisualParent<Grid>();
                if (selectedImageGridControl != null)
                    _popupMenu.ShowPopup(selectedImageGridControl);
            }
        }
    }
}
