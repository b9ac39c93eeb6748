/*
 * Runs a resizable dialog that lists a node's penalized turns in a grid and lets the user edit the
 * selected one. Outside the designer, it gets a NodeEditViewModel from the service locator and
 * links the two sides: moving the grid's current row loads that turn into the view model, and the
 * view model's TurnUpdated event refreshes the grid. The grid layout is stored as XML in the
 * shared mapping settings, restored when the view is built and saved when it unloads.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    /// <summary>
    /// Interaction logic for NodeEditView.xaml
    /// </summary>
    public partial class NodeEditView : BaseDialogView
    {
        private NodeEditViewSettings _settings;

        public NodeEditView(MappingPersistableSettings mappingSettings)
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                IsResizingAllowed = true;
                ViewModel = ServiceLocator.Current.GetInstance<NodeEditViewModel>();
                TurnsGrid.SelectionMode = MultiSelectMode.None;
                TurnsGrid.CurrentItemChanged += TurnsGrid_CurrentItemChanged;
                ViewModel.TurnUpdated += ViewModel_TurnUpdated;
            }

            // This runs outside the design-mode check, so mappingSettings must not be null even in
            // the designer. It also runs after InitializeComponent, so TurnsGrid exists when
            // RestoreLayout uses it.
            _settings = mappingSettings.NodeEditViewSettings;
            RestoreLayout();
        }

        private void ViewModel_TurnUpdated(object sender, EventArgs e)
        {
            // The grid is refreshed first so that BestFitColumns sizes the columns to the updated
            // turn values rather than the old ones.
            TurnsGrid.RefreshData();
            TurnsGrid.TableView.BestFitColumns();
        }

        public override void Close()
        {
            BaseMapView.Close();

            base.Close();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }

        private void SaveLayout()
        {
            _settings.NodeEditLayoutManagerXml = TurnsGrid.GetLayoutXML();
        }

        private void RestoreLayout()
        {
            // On first use no layout has been saved, so the grid keeps the layout defined in its
            // XAML.
            if (_settings.NodeEditLayoutManagerXml != null)
            {
                TurnsGrid.RestoreLayoutFromXML(_settings.NodeEditLayoutManagerXml, true);
            }
        }

        private void TurnsGrid_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            var turn = e.NewItem as NetworkPenalizedTurn;
            // A cleared current row (null) or a row that is not a NetworkPenalizedTurn is ignored,
            // so the view model keeps the turn it last loaded.
            if (turn == null)
            {
                return;
            }
            ViewModel.PopulateTurn(turn);
        }

        public NodeEditViewModel ViewModel
        {
            // Returns null if DataContext is not a NodeEditViewModel.
            get { return DataContext as NodeEditViewModel; }
            set { DataContext = value; }
        }
    }
}
