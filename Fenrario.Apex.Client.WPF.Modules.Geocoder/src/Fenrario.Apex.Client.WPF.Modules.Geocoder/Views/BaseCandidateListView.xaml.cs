/*
 * Hosts a DevExpress grid of geocode candidates and ties it to a
 * BaseGeocoderCandidateListViewModel and a resolved context menu view. A derived view calls
 * InitializeBaseControl once its DataContext is set. That call resolves services, restores the
 * saved layout, builds the menu and hooks grid and view model events. Close later unregisters the
 * view and writes the grid layout back through LayoutXML. Visibility checkboxes live in an unbound
 * "VisibilityColumn" backed by the view model's UnboundedColumnData list. That list is rebuilt on
 * collection changes and pushed into the grid when the view model raises
 * CandidateVisibilityChanged.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;

using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    /// <summary>
    /// Interaction logic for BaseCandidateListView.xaml
    /// </summary>
    public abstract class BaseCandidateListView : PurchasableView
    {
        /// <summary>
        /// Guards InitializeBaseControl, so grid and view model handlers are attached only on the
        /// first call even if the DataContext changes later.
        /// </summary>
        private bool _baseControlInitialized;
        /// <summary>
        /// The next four fields are assigned only in InitializeBaseControl and stay null until it
        /// runs.
        /// </summary>
        private IContextMenuView _contextMenuView;
        private IApplicationStatusService _statusService;
        private IUnityContainer _container;
        private BaseGridControl _candidatesGridControl;

        /// <summary>
        /// Storage chosen by the derived view for the serialized grid layout: read when the layout
        /// is restored during initialization and written on Close.
        /// </summary>
        protected abstract string LayoutXML
        {
            get;
            set;
        }

        public override void Close()
        {
            base.Close();
            // Layout is captured after base.Close() and unregistering, so the grid control must
            // still be readable at that point.
            _statusService.UnregisterView(this);

            LayoutXML = _candidatesGridControl.GetLayoutXML();
        }

        /// <summary>
        /// Needs DataContext to already hold the view model, because the context menu built below
        /// reads its commands directly. The early return makes repeat calls no-ops for everything
        /// in this method.
        /// </summary>
        protected void InitializeBaseControl(BaseGridControl control)
        {
            if (_baseControlInitialized)
            {
                return;
            }

            BaseGeocoderCandidateListViewModel viewModel = this.DataContext as BaseGeocoderCandidateListViewModel;

            // Services come from the global service locator's Unity container rather than being
            // injected, so this only works once that locator has been configured.
            _container = CommonServiceLocator.ServiceLocator.Current.GetInstance<IUnityContainer>();
            _contextMenuView = _container.Resolve<IContextMenuView>();
            _statusService = _container.Resolve<IApplicationStatusService>();
            _statusService.RegisterView(this, true);

            _candidatesGridControl = control;
            _candidatesGridControl.CustomColumnDisplayText += GridControl_CustomColumnDisplayText;
            // Layout is restored before the menu and event handlers are attached.
            _candidatesGridControl.RestoreLayoutFromXML(LayoutXML, true);
            InitializeContextMenu();

            control.TableView.MouseDoubleClick += BaseCandidateListView_MouseDoubleClick;
            control.TableView.ShowGridMenu += BaseCandidateListView_ShowGridMenu;
            control.MouseDown += GridControl_MouseDown;
            // Without a view model at this point the candidate list and visibility events are
            // never hooked, and the flag below still blocks a later retry.
            if (viewModel != null)
            {
                viewModel.GeocodeCandidateList.CollectionChanged += OnCollectionChanged;
                viewModel.CandidateVisibilityChanged += OnCandidateVisibilityChanged;
            }

            _baseControlInitialized = true;
        }

        /// <summary>
        /// Occurs when the grid asks for record data from the list of data objects.
        /// </summary>
        /// <param name="sender">Allows access to the candidate list grid</param>
        /// <param name="e">Allows access to the grid column properties when the list requests data.</param>
        protected void BaseCandidateGrid_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName != "VisibilityColumn")
            {
                return;
            }

            BaseGeocoderCandidateListViewModel viewModel = this.DataContext as BaseGeocoderCandidateListViewModel;
            if (viewModel.UnboundedColumnData.Count == 0)
            {
                return;
            }

            // Get the value.
            if (e.IsGetData)
            {
                // ListSourceRowIndex is the position in the source list, not the on-screen row, so
                // flags stay aligned with candidates when the grid is sorted.
                e.Value = viewModel.UnboundedColumnData[e.ListSourceRowIndex];
            }

            // Set the value.
            if (e.IsSetData)
            {
                bool result = (bool)e.Value;
                // Commands run only on an actual change. For example, ticking row 2 from false
                // sets UnboundedColumnData[2] to true and executes ShowCandidateOnMapCommand with
                // 2; writing true again does nothing.
                if (viewModel.UnboundedColumnData[e.ListSourceRowIndex] != result)
                {
                    viewModel.UnboundedColumnData[e.ListSourceRowIndex] = result;

                    if (result == true)
                    {
                        viewModel.ShowCandidateOnMapCommand.Execute(e.ListSourceRowIndex);
                    }
                    else
                    {
                        viewModel.HideCandidateOnMapCommand.Execute(e.ListSourceRowIndex);
                    }
                }
            }
        }

        #region Candidate Visibility

        /// <summary>
        /// This is triggered when candidates have been added or removed from the geocoder candidate list.
        /// In this handler we keep track of how many geocodes there are in the candidate list
        /// so that we can show and hide the candidates from the grid level.
        /// </summary>
        /// <param name="sender">Geocoder Candidate List</param>
        /// <param name="e"></param>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BaseGeocoderCandidateListViewModel viewModel = DataContext as BaseGeocoderCandidateListViewModel;
            viewModel.UnboundedColumnData = new System.Collections.Generic.List<bool>();

            for (int index = 0; index < viewModel.GeocodeCandidateList.Count; index++)
            {
                viewModel.UnboundedColumnData.Add(false);
            }
        }

        /// <summary>
        /// Copies every stored flag into the grid cell of its candidate, then refreshes the grid so
        /// the checkboxes redraw.
        /// </summary>
        private void OnCandidateVisibilityChanged(object sender, EventArgs e)
        {
            BaseGeocoderCandidateListViewModel viewModel = DataContext as BaseGeocoderCandidateListViewModel;

            if (viewModel.UnboundedColumnData != null)
            {
                for (int candidateIndex = 0; candidateIndex < viewModel.UnboundedColumnData.Count; candidateIndex++)
                {
                    bool visible = viewModel.UnboundedColumnData[candidateIndex];

                    // Converts the list position to the grid's row handle, because sorting or
                    // grouping can make the two differ.
                    int rowHandle = _candidatesGridControl.GetRowHandleByListIndex(candidateIndex);
                    // If the grid routes this write through
                    // BaseCandidateGrid_CustomUnboundColumnData, the value already matches the
                    // stored flag, so the show/hide commands are not executed again.
                    _candidatesGridControl.SetCellValue(rowHandle, "VisibilityColumn", visible);
                }
            }

            _candidatesGridControl.RefreshData();
        }

        #endregion

        #region ContextMenu Support
        /// <summary>
        /// Adds default context menu items to the current view
        /// </summary>
        private void InitializeContextMenu()
        {
            //if menu is already initialized then exit
            if (_contextMenuView.ViewModel.ContextMenuItems != null && _contextMenuView.ViewModel.ContextMenuItems.Count > 0)
            {
                return;
            }

            _contextMenuView.ViewModel.ContextMenuItems = new System.Collections.Generic.List<IContextMenuItem>();
            BaseGeocoderCandidateListViewModel viewModel = DataContext as BaseGeocoderCandidateListViewModel;

            // "Fit" has no command of its own and serves as the parent of the three fit sub-items
            // added below.
            var contextParent = new ContextMenuItem("Fit", Views.Resources.BaseCandidateListView.FitCaption, string.Empty, null);
            contextParent.SubItems = new System.Collections.Generic.List<IContextMenuItem>();

            var fitCandidateOnMapCommand = new ContextMenuItem("FitCandidateOnMap",
                                                                Views.Resources.BaseCandidateListView.FitCandidateOnMapCaption ,
                                                                Views.Resources.BaseCandidateListView.FitCandidateOnMapTooltip,
                                                                viewModel.FitCandidateOnMapCommand);

            var fitCandidateWithCurrentLocationCommand = new ContextMenuItem("FitCandidateWithCurrentLocation",
                                                                    Views.Resources.BaseCandidateListView.FitCandidateWithCurrentLocationCaption ,
                                                                    Views.Resources.BaseCandidateListView.FitCandidateWithCurrentLocationTooltip,
                                                                    viewModel.FitCandidateWithCurrentLocationOnMapCommand);

            var fitCandidateWithOtherCandidatesCommand = new ContextMenuItem("FitCandidateWithOtherCandidates",
                                                                    Views.Resources.BaseCandidateListView.FitCandidateWithOtherCandidatesCaption ,
                                                                    Views.Resources.BaseCandidateListView.FitCandidateWithOtherCandidatesTooltip,
                                                                    viewModel.FitCandidateWithOtherCandidatesCommand);

            var centerCandidateOnMapCommand = new ContextMenuItem("CenterCandidateOnMap",
                                                                    Views.Resources.BaseCandidateListView.CenterCandidateOnMapCaption ,
                                                                    Views.Resources.BaseCandidateListView.CenterCandidateOnMapTooltip,
                                                                    viewModel.CenterCandidateOnMapCommand);

            var geocodeHereCommand = new ContextMenuItem("GeocodeHere",
                                                                    Views.Resources.GeocoderView.GeocodeHereCaption ,
                                                                    Views.Resources.GeocoderView.GeocodeHereTooltip,
                                                                    viewModel.GeocodeHereCommand,
                                                                    true);

            var geocodeHereAndSaveCommand = new ContextMenuItem("GeocodeHereSave",
                                                                    Views.Resources.GeocoderView.GeocodeHereSaveCaption,
                                                                    Views.Resources.GeocoderView.GeocodeHereSaveTooltip,
                                                                    viewModel.GeocodeHereAndSaveCommand);

            var showAllCandidates = new ContextMenuItem("ShowAllCandidates",
                                                        Views.Resources.BaseCandidateListView.ShowAllCandidateCaption,
                                                        Views.Resources.BaseCandidateListView.ShowAllCandidateTooltip,
                                                        viewModel.ShowAllCandidatesCommand,
                                                        true);

            var hideAllCandidates = new ContextMenuItem("HideAllCandidates",
                                                        Views.Resources.BaseCandidateListView.HideAllCandidatesCaption,
                                                        Views.Resources.BaseCandidateListView.HideAllCandidatesTooltip,
                                                        viewModel.HideAllCandidatesCommand);
            // Resulting menu order is the Fit submenu, then center, geocode here, geocode here and
            // save, show all and hide all.
            contextParent.SubItems.Add(fitCandidateOnMapCommand);
            contextParent.SubItems.Add(fitCandidateWithCurrentLocationCommand);
            contextParent.SubItems.Add(fitCandidateWithOtherCandidatesCommand);

            _contextMenuView.ViewModel.ContextMenuItems.Add(contextParent);
            _contextMenuView.ViewModel.ContextMenuItems.Add(centerCandidateOnMapCommand);
            _contextMenuView.ViewModel.ContextMenuItems.Add(geocodeHereCommand);
            _contextMenuView.ViewModel.ContextMenuItems.Add(geocodeHereAndSaveCommand);
            _contextMenuView.ViewModel.ContextMenuItems.Add(showAllCandidates);
            _contextMenuView.ViewModel.ContextMenuItems.Add(hideAllCandidates);
            // The default item is what a double-click on a row runs, through
            // BaseCandidateListView_MouseDoubleClick.
            _contextMenuView.ViewModel.DefaultMenuItem = fitCandidateOnMapCommand;
        }

        /// <summary>
        /// Gather the geocodes that are selected in the grid
        /// </summary>
        /// <param name="sender">A DevExpress TableView</param>
        private bool AccumulateSelectedGeocodeCandidates(Object sender)
        {
            bool accumulated = false;

            BaseGeocoderCandidateListViewModel viewModel = DataContext as BaseGeocoderCandidateListViewModel;
            if (viewModel == null)
            {
                return false;
            }

            var tableView = sender as TableView;
            if (tableView == null)
            {
                return false;
            }

            BaseGridControl grid = tableView.Grid as BaseGridControl;
            // Clearing happens before the menu check, so a false result from the check below still
            // leaves the list empty.
            viewModel.SelectedGeocodeCandidateList.Clear();

            if (grid != null && _contextMenuView.ViewModel != null && _contextMenuView.ViewModel.ContextMenuItems != null && _contextMenuView.ViewModel.ContextMenuItems.Count > 0)
            {
                object row = grid.GetFocusedRow();
                var candidate = row as IGeocodeCandidate;
                if (candidate != null)
                {
                    viewModel.SelectedGeocodeCandidateList.Add(candidate);
                }

                accumulated = true;
            }
            return accumulated;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A double-click gathers the focused candidate and then runs the default menu command with
        /// a null parameter. It runs only if that command's CanExecute allows it.
        /// </summary>
        private void BaseCandidateListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if ((AccumulateSelectedGeocodeCandidates(sender) == true) &&
                (_contextMenuView.ViewModel.DefaultMenuItem != null) &&
                (_contextMenuView.ViewModel.DefaultMenuItem.Command.CanExecute(null)))
            {
                _contextMenuView.ViewModel.DefaultMenuItem.Command.Execute(null);
            }
        }

        /// <summary>
        /// Clicking a candidate row highlights that candidate on the map through the view model's
        /// WebBrowserMapViewModel. Clicks that do not resolve to a valid row handle, such as on
        /// headers or empty space, are left alone.
        /// </summary>
        private void GridControl_MouseDown(object sender, MouseButtonEventArgs args)
        {
            int rowHandle = _candidatesGridControl.TableView.GetRowHandleByMouseEventArgs(args);

            if (_candidatesGridControl.IsValidRowHandle(rowHandle))
            {
                IGeocodeCandidate candidate = _candidatesGridControl.GetRow(rowHandle) as IGeocodeCandidate;
                (DataContext as BaseGeocoderCandidateListViewModel).WebBrowserMapViewModel.HighlightCandidate(candidate);

                // Marking the event handled stops the mouse-down from being routed any further
                // once a row click has been processed.
                args.Handled = true;
            }
        }

        /// <summary>
        /// Shows the custom context menu only for a right-click on a row cell, only when it is not
        /// already open, and only after the focused candidate has been gathered for the menu
        /// commands to use.
        /// </summary>
        private void BaseCandidateListView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if (e != null && e.MenuType == (GridMenuType?)GridMenuType.RowCell)
            {
                if (_contextMenuView.IsOpen == false)
                {
                    if (AccumulateSelectedGeocodeCandidates(sender) == true)
                    {
                        _contextMenuView.Show();
                    }
                }
            }
        }

        /// <summary>
        /// CustomColumnDisplayText is called when a column's value should be displayed in a cell.
        /// This provides an opportunity to modify what is displayed.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">The nature of the column data displayed and what to do about it.</param>
        private void GridControl_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value is GoogleGeocodeCandidate.GoogleGeocodeAccuracy)
            {
                e.DisplayText = GoogleGeocodeCandidate.QualityToLocalizedString((GoogleGeocodeCandidate.GoogleGeocodeAccuracy)e.Value);
                return;
            }
            if(e.Value is GeocodeAccuracy)
            {
                e.DisplayText = FenrarioGeocodeCandidate.QualityToLocalizedString((GeocodeAccuracy)e.Value);
                return;
            }
        }

        #endregion
    }
}
