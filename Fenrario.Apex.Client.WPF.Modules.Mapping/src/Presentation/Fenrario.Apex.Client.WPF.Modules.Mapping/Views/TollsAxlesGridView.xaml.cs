/*
 * Dialog that lists tolls in a grid and offers edit and delete actions on them. The constructor
 * wires up the grid's selection, right-click and double-click handlers and creates the two
 * commands. It then restores the grid layout from the injected mapping settings, and the layout
 * XML is written back when the view unloads. Selection changes copy the selected rows into the
 * view model. The commands' can-execute checks and their actions use that view-model state, while
 * a double-click reads the grid's selected item directly.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TollsAxlesGridViewResources = Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Resources.TollsAxlesGridView;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    /// <summary>
    /// Interaction logic for TollsAxlesGridView.xaml
    /// </summary>
    public partial class TollsAxlesGridView : BaseDialogView
    {
        #region Private members
        /// <summary>
        /// Resolves the context-menu view each time a right-click shows a menu.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Layout settings taken from the injected mapping settings. The layout XML is read from
        /// here in RestoreLayout and written back here in SaveLayout.
        /// </summary>
        private TollsAxlesGridViewSettings _settings;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor for the tolls list view
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="container"></param>
        /// <param name="mappingSettings"></param>
        public TollsAxlesGridView(TollsAxlesGridViewModel viewModel, IUnityContainer container, MappingPersistableSettings mappingSettings)
        {
            ViewModel = viewModel;
            _container = container;

            // The grid only exists after InitializeComponent, so the handlers below must be
            // attached after this call.
            InitializeComponent();
            tollsGrid.SelectionChanged += SelectionChanged;
            tollsGrid.MouseRightButtonUp += TollsGrid_MouseRightButtonUpHandler;
            tollsGrid.MouseDoubleClick += TollsGrid_MouseDoubleClickHandler;

            this.IsResizingAllowed = true;

            InitializeCommands();
            // Must be assigned before RestoreLayout runs, because RestoreLayout reads it.
            _settings = mappingSettings.TollsAxlesGridViewSettings;

            RestoreLayout();
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Saving on unload lets the next instance of this view restore the layout the user left.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }
        
        /// <summary>
        /// Persist gridview layout using settings model
        /// </summary>
        private void SaveLayout()
        {
            _settings.TollsAxlesGridLayoutManagerXml = tollsGrid.GetLayoutXML();
        }

        /// <summary>
        /// Restore previously persisted layout from settings model
        /// </summary>
        private void RestoreLayout()
        {
            // Null means no layout has been saved yet, so the grid keeps the columns defined in
            // XAML.
            if (_settings.TollsAxlesGridLayoutManagerXml != null)
            {
                tollsGrid.RestoreLayoutFromXML(_settings.TollsAxlesGridLayoutManagerXml, true);
            }
        }

        private void SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // An empty selection leaves the earlier SelectedToll and SelectedTolls unchanged.
            if (tollsGrid.SelectedItems != null && tollsGrid.SelectedItems.Count > 0)
            {
                // A fresh list is built each time, so it holds only the current selection.
                ViewModel.SelectedTolls = new List<Toll>();

                foreach (var item in tollsGrid.SelectedItems)
                {
                    // SelectedToll ends up as the last item in SelectedItems order. For example,
                    // with rows A and B selected, SelectedToll is B.
                    ViewModel.SelectedToll = item as Toll;
                    ViewModel.SelectedTolls.Add((Toll)item);
                }
            }
        }

        private void tollsGrid_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            if (e.Column == ArcFromToColumn || e.Column == NumberOfAxlesColumn || e.Column == TollCostColumn) return;
           
        }

        private void TollsGrid_MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // Any negative row handle (see IsRightClickingOnColumnHeader) returns early without
            // setting Handled, so the grid's own handling of the event is not suppressed.
            if (IsRightClickingOnColumnHeader(e) == true) return;

            // The menu is offered only when the grid's current item is a Toll.
            if (tollsGrid.SelectedItem as Toll != null)
            {
                var view = _container.Resolve<IContextMenuView>();
                view.ViewModel.ContextMenuItems = GetTollGridContextMenuItems();
                view.Show();
            }

            // The event is marked handled even when no menu was shown.
            e.Handled = true;
        }

        private void TollsGrid_MouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            var toll = tollsGrid.SelectedItem as Toll;

            if (toll != null)
            {
             // Opens the editor in the Existing state for the toll the user double-clicked.
             ViewModel.DisplayTollsEditor(EntityEditState.Existing, toll);
            }
        }

        private List<IContextMenuItem> GetTollGridContextMenuItems()
        {
            var contextMenuItems = new List<IContextMenuItem>();

            var editTollCommand = new ContextMenuItem
                                    (
                                        "Edit",
                                        TollsAxlesGridViewResources.EditTollMenuCaption,
                                        TollsAxlesGridViewResources.EditTollMenuCaption,
                                        EditTollCommand,
                                        true
                                    );

            contextMenuItems.Add(editTollCommand);

            var deleteTollCommand = new ContextMenuItem
                                    (
                                        "Delete",
                                        TollsAxlesGridViewResources.DeleteTollMenuCaption,
                                        TollsAxlesGridViewResources.DeleteTollMenuCaption,
                                        DeleteTollCommand
                                    );

            contextMenuItems.Add(deleteTollCommand);

            return contextMenuItems;
        }

        private bool IsRightClickingOnColumnHeader(MouseButtonEventArgs e)
        {
            // Treats any negative row handle, meaning the point is not on a data row, as a click
            // on the header area.
            return tollsGrid.View.GetRowHandleByMouseEventArgs(e) < 0;
        }

        #endregion

        #region Command handlers
        private void InitializeCommands()
        {
            // Both commands pair an action with a can-execute check that reads the view model.
            EditTollCommand = new DelegateCommandEx(EditTollExecute, EditTollCanExecute);
            DeleteTollCommand = new DelegateCommandEx(DeleteTollExecute, DeleteTollCanExecute);
        }

        private bool EditTollCanExecute()
        {
            // SelectedToll is set only by SelectionChanged, so this command is enabled once a row
            // has been selected.
            return ViewModel.SelectedToll != null;
        }

        private bool DeleteTollCanExecute()
        {
            return ViewModel.SelectedToll != null;
        }

        private void EditTollExecute()
        {
            // Leaves the actual editing to the view model, which works from the selection copied
            // in SelectionChanged.
            ViewModel.EditTollsExecute();
        }

        private void DeleteTollExecute()
        {
            ViewModel.RemoveTollsExecute();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Provides access to the view model.
        /// </summary>
        public ITollViewModel ViewModel
        {
            // Typed as ITollViewModel, so any view model that implements it works. Returns null if
            // the DataContext is something else.
            get { return DataContext as ITollViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Both commands are created in InitializeCommands and handed to the context-menu items in
        /// GetTollGridContextMenuItems.
        /// </summary>
        public ICommand EditTollCommand { get; set; }
        public ICommand DeleteTollCommand { get; set; }

        #endregion
    }
}
