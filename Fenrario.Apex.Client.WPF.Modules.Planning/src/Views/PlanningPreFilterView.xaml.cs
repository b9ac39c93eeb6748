/*
 * Code-behind for a planning pre-filter view. It gives its view model the WeeksPanel element, both
 * at construction and whenever the data context changes, and copies the territory grid's selection
 * into the view model's SelectedTerritories list.
 */
using System.Windows;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    public partial class PlanningPreFilterView
    {
        #region Constructor(s)

        public PlanningPreFilterView(PlanningPreFilterViewModel viewModel)
        {
            InitializeComponent();

            ViewModel = viewModel;

            ViewModel.WeeksPanel = WeeksPanel;
        }

        #endregion

        #region Properties

        public PlanningPreFilterViewModel ViewModel
        {
            get { return DataContext as PlanningPreFilterViewModel; }
            private set { DataContext = value; }
        }

        #endregion

        #region Event Handlers

        private void PlanningPreFilterControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs eventArgs)
        {
            var viewModel = ViewModel;

            if (viewModel != null)
                viewModel.WeeksPanel = WeeksPanel;
        }

        /// <summary>
        /// Rebuilds SelectedTerritories from scratch on each selection change, so the list matches
        /// the grid afterwards. Each selected item must be a Territory, or the cast in the foreach
        /// throws.
        /// </summary>
        private void PlanningPreFilterControl_SelectionChanged(object sender, GridSelectionChangedEventArgs eventArgs)
        {
            var viewModel = ViewModel;
            viewModel.SelectedTerritories.Clear();

            foreach (Territory selectedItem in TerritoriesGrid.SelectedItems)
            {
                viewModel.SelectedTerritories.Add(selectedItem);
            }
        }

        #endregion
    }
}
