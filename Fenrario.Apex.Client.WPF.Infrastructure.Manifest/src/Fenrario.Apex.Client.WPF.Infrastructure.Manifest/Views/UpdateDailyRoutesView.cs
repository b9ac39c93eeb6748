/*
 * Dialog view that copies its grid's row selection into the view model's SelectedRoutes list. The
 * view model comes in through the constructor and is stored only as the DataContext.
 */
using System.Linq;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class UpdateDailyRoutesView : BaseDialogView
    {
        #region Constructor
        public UpdateDailyRoutesView(UpdateDailyRoutesViewModel viewModel)
        {
            InitializeComponent();
            RoutesGrid.SelectionChanged += RoutesGridSelectionChanged;
            ViewModel = viewModel;
        }
        #endregion

        #region Public Properties

        public UpdateDailyRoutesViewModel ViewModel
        {
            get { return DataContext as UpdateDailyRoutesViewModel; }
            private set { DataContext = value; }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// On each selection change, clears SelectedRoutes and adds back every currently selected
        /// row, so the list tracks the grid's selection instead of collecting earlier selections.
        /// </summary>
        private void RoutesGridSelectionChanged(object sender, GridSelectionChangedEventArgs eventArgs)
        {
            if (ViewModel.SelectedRoutes != null)
            {
                ViewModel.SelectedRoutes.Clear();
            }
            // The cast requires every selected grid row to be a Route.
            foreach (var route in RoutesGrid.SelectedItems.Cast<Common.Core.Models.Route>())
            {
                ViewModel.SelectedRoutes.Add(route);
            }
        }
        #endregion
    }
}
