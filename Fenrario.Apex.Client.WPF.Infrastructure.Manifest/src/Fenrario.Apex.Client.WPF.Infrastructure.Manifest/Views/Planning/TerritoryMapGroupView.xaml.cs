using System.Windows;
using DevExpress.Xpf.Docking.Base;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Point = System.Windows.Point;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for TerritoryMapGroupView.xaml
    /// </summary>
    public partial class TerritoryMapGroupView : BaseView, IFitOnMapView
    {
        private ITerritoryDataStore _dataStore;
        /// <summary>
        /// The toggle, map-view and show/hide methods dereference this without a check, so it must
        /// be set before any of them runs.
        /// </summary>
        private TerritoryMapViewSettings _settings;
        private PlottedRouteSummaryView _plottedRouteSummaryView;
        private readonly PickListView _pickListView;

        /// <summary>
        /// Loaded fires again each time the view re-enters the visual tree, so the registration
        /// below can repeat. With no DataStore yet, the null-conditional skips registration
        /// entirely.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            //if pick list is visible
            if (_pickListView.IsVisible)
            {
                //Restore settings for pick list grid
                _pickListView.RestoreSettings();
            }

            //Register the view of pick list for synchronized grid selection.
            TerritoryMapView.ViewModel.DataStore?.SelectionManager.Register(_pickListView.ViewModel);
        }

        public TerritoryMapGroupViewModel ViewModel
        {
            get { return DataContext as TerritoryMapGroupViewModel; }
            set { DataContext = value; }
        }

        public ITerritoryDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                // This pushes the store into both child view models, so _plottedRouteSummaryView
                // must exist with its view model set. The pick list is registered with a store's
                // selection manager only in OnLoaded, so a store assigned after loading is not
                // registered here.
                _dataStore = value;
                TerritoryMapView.ViewModel.DataStore = _dataStore;
                _plottedRouteSummaryView.ViewModel.DataStore = _dataStore;
            }
        }

        /// <summary>
        /// Provides access to the Pick List
        /// </summary>
        public PickListView PickListView => _pickListView;
        
        private void RouteSummaryVisibilityToggledHandler(object sender, System.EventArgs e)
        {
            // The panel's current visibility, not the persisted flag, decides the direction; the
            // flag is written before showing or hiding.
            if (RouteSummaryPanel.Visibility == Visibility.Collapsed)
            {
                //Set the persisted state to be visible
                _settings.RouteSummaryViewIsVisible = true;

                ShowRouteSummaryView();
            }
            else
            {
                //Set the persisted state to be invisible
                _settings.RouteSummaryViewIsVisible = false;

                HideRouteSummaryView();
            }
        }

        private void MapViewTypeUpdatedHandler(object sender, System.EventArgs e)
        {
            var mapViewType = TerritoryMapView.ViewModel.MapViewType;
            // Leaving the route summary map hides the panel without clearing
            // RouteSummaryViewIsVisible, so returning to that map shows it again.
            if (mapViewType == Common.Core.Models.TerritoryMapViewType.PlannedRouteSummaryMap)
            {
                //If the user navigates to Route summary map and route summary view has to be visible
                if (_settings.RouteSummaryViewIsVisible &&
                    RouteSummaryPanel.Visibility == Visibility.Collapsed)
                {
                    ShowRouteSummaryView();
                }
            }
            else
            {
                //If the user navigates from Route Summary map to a different map, hide the Route summary panel
                if (RouteSummaryPanel.Visibility == Visibility.Visible)
                {
                    HideRouteSummaryView();
                }
            }
        }

        private void PickListVisibilityToggledHandler(object sender, System.EventArgs e)
        {
            // This follows the same pattern as the route summary toggle.
            if (PickListPanel.Visibility == Visibility.Collapsed)
            {
                //Set the persisted state to be visible
                _settings.PickListViewIsVisible = true;

                ShowPickListView();
            }
            else
            {
                //Set the persisted state to be invisible
                _settings.PickListViewIsVisible = false;

                HidePickListView();
            }
        }

        private void ShowRouteSummaryView()
        {
            // Widths are restored as star weights relative to the other items sharing the space:
            // saved values 2 and 1 split it 2:1.
            var visible = new GridLength(1, GridUnitType.Star);

            //Show the PlottedRouteSummary view
            RouteSummaryPanel.Visibility = Visibility.Visible;
            RouteSummaryPanel.Content = _plottedRouteSummaryView;
            RouteSummaryPanel.ItemHeight = visible;
            TerritoryMapPanel.ItemHeight = visible;

            //Restore width
            RouteSummaryLayoutGroup.ItemWidth = new GridLength(_settings.RouteSummaryLayoutGroupItemWidth, GridUnitType.Star);
            TerritoryMapLayoutGroup.ItemWidth = new GridLength(_settings.TerritoryMapLayoutGroupItemWidth, GridUnitType.Star);
        }

        private void HideRouteSummaryView()
        {
            // Widths are read before collapsing so the stored values reflect the visible layout.
            // TerritoryMapLayoutGroupItemWidth is also written by HidePickListView, so whichever
            // panel is hidden last sets the map width that both show methods restore.
            var visible = new GridLength(1, GridUnitType.Star);

            //Save width of territory map
            _settings.TerritoryMapLayoutGroupItemWidth = TerritoryMapLayoutGroup.ItemWidth.Value;

            //Save width of route summary map
            _settings.RouteSummaryLayoutGroupItemWidth = RouteSummaryLayoutGroup.ItemWidth.Value;

            //Hide the PlottedRouteSummary view
            RouteSummaryPanel.Visibility = Visibility.Collapsed;
            // Removing the content detaches the summary view; ShowRouteSummaryView puts the same
            // instance back.
            RouteSummaryPanel.Content = null;
            TerritoryMapPanel.ItemHeight = visible;
            TerritoryMapPanel.ItemWidth = visible;
        }

        private void ShowPickListView()
        {
            var visible = new GridLength(1, GridUnitType.Star);

            //Show the PickListView
            PickListPanel.Visibility = Visibility.Visible;
            PickListPanel.Content = _pickListView;
            PickListPanel.ItemHeight = visible;
            TerritoryMapPanel.ItemHeight = visible;

            //Restore width
            PickListLayoutGroup.ItemWidth = new GridLength(_settings.PickListLayoutGroupItemWidth, GridUnitType.Star);
            TerritoryMapLayoutGroup.ItemWidth = new GridLength(_settings.TerritoryMapLayoutGroupItemWidth, GridUnitType.Star);
        }

        private void HidePickListView()
        {
            // This mirrors HideRouteSummaryView and writes the same shared map width.
            var visible = new GridLength(1, GridUnitType.Star);

            //Save width of territory map
            _settings.TerritoryMapLayoutGroupItemWidth = TerritoryMapLayoutGroup.ItemWidth.Value;

            //Save width of Pick List
            _settings.PickListLayoutGroupItemWidth = PickListLayoutGroup.ItemWidth.Value;
            
            //Hide the PickListView
            PickListPanel.Visibility = Visibility.Collapsed;
            PickListPanel.Content = null;
            TerritoryMapPanel.ItemHeight = visible;
            TerritoryMapPanel.ItemWidth = visible;
        }

        /// <summary>
        /// Returns whether the item at the specified mouse location can be dragged. True means the mouse is close to a pin or route that can be dragged by the user.
        /// </summary>
        /// <param name="dragPoint">Position of cursor during drag.</param>
        /// <returns>True to allow the item to be dragged, false to prevent dragging.</returns>
        public bool CanDrag(Point dragPoint)
        {
            // All drag-and-drop members forward to the inner TerritoryMapView unchanged.
            return TerritoryMapView.CanDrag(dragPoint);
        }

        /// <summary>
        /// Returns whether the object being drug is accepted by this map.
        /// </summary>
        /// <param name="dropPoint">Position of cursor during drag.</param>
        /// <param name="dropObject">Object being dragged.</param>
        /// <returns>True to accept the object, false otherwise.</returns>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            return TerritoryMapView.CanDrop(dropPoint, dropObject);
        }

        /// <summary>
        /// Returns complex object for dragging operation. 
        /// </summary>
        /// <param name="dragPoint">Position of cursor during drag.</param>
        /// <returns>Object being dragged</returns>
        public DropObject GetDragItem(Point dragPoint)
        {
            return TerritoryMapView.GetDragItem(dragPoint);
        }

        /// <summary>
        /// Completes a drag drop operation on this map.
        /// </summary>
        /// <param name="dropPoint">Position of cursor during drop.</param>
        /// <param name="dropObject">Object being dragged</param>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            TerritoryMapView.HandleDrop(dropPoint, dropObject);
        }

        /// <summary>
        /// Notifies this map that the drag has exited onto another arbitrary surface. This allows the map to hide any visal cues it may be displaying.
        /// </summary>
        public void DragExit()
        {
            TerritoryMapView.DragExit();
        }

        /// <summary>
        /// Notifies this map that the drag is hovering over it. Gives an opportunity to for this map to display appropriate visual cues.
        /// </summary>
        /// <param name="dropPoint">Position of cursor during drop.</param>
        /// <param name="dropObject">Object being dragged</param>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            TerritoryMapView.DragHover(dropPoint, dropObject);
        }

        #region IFitOnMapView Implementation

        /// <summary>
        /// This requires ViewModel and its TitleInfo to be set.
        /// </summary>
        public string Title => ViewModel.TitleInfo.Title;

        /// <summary>
        /// The explicit implementation maps the interface member to UIElement.IsVisible, which is
        /// false while the view or an ancestor is hidden or out of the visual tree.
        /// </summary>
        bool IFitOnMapView.IsVisible => IsVisible;

        public void FitOnMap(IEnumerable<DomainEntity> items)
        {
            TerritoryMapView.ViewModel.FitOnMap(items);
        }

        public Fenrario.Base.Spatial.Viewport CurrentViewport
        {
            get { return TerritoryMapView.ViewModel.CurrentViewport; }
        }

        #endregion
    }
}
