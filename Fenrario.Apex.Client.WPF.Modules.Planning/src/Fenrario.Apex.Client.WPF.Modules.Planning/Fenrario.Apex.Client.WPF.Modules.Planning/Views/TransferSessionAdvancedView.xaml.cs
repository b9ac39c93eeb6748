/*
 * Dialog for the advanced transfer session. It hosts an injected recurring order list set to its
 * Transfer mode. It hands that list's view model to the dialog view model. It also copies the
 * account and territory grid selections into the dialog view model's collections each time they
 * change.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    public partial class TransferSessionAdvancedView : BaseDialogView
    {
        public TransferSessionAdvancedView(
            EntityListView<RecurringOrder> entityListView,
            TransferSessionAdvancedViewModel viewModel)
        {
            this.InitializeComponent();
            // The context menu and the actions bar are turned off on the embedded list.
            entityListView.EnableContextMenu = false;
            entityListView.ShowActionsBar = false;
            // This is a direct cast, so it throws if the injected list's view model is not a
            // RecurringOrderListViewModel.
            var entityListViewModel = (RecurringOrderListViewModel)entityListView.ViewModel;
            
            entityListViewModel.ViewType = RecurringOrdersViewModel.RecurringOrdersViewType.Transfer;
            this.RecurringOrdersControl.Content = entityListView;
            // The view model is assigned before the selection handlers are attached, because the
            // handlers read ViewModel and would fail on null.
            this.ViewModel = viewModel;
            // The dialog view model and the embedded list then share the same list view model
            // instance.
            this.ViewModel.RecurringOrdersViewModel = entityListViewModel;
            this.AccountsGrid.SelectionChanged += this.AccountsGridSelectionChanged;
            this.TerritoriesGrid.SelectionChanged += this.TerritoriesGridSelectionChanged;
        }

        public TransferSessionAdvancedViewModel ViewModel
        {
            get { return (this.DataContext) as TransferSessionAdvancedViewModel; }            
            private set 
            {
                this.DataContext = value;               
            }
        }

        /// <summary>
        /// This method rebuilds the collection from scratch on every change, so it always matches
        /// the grid's current selection. For example, selecting rows A and B and then deselecting A
        /// leaves only B. Each selected item is cast to Territory in the loop.
        /// </summary>
        public void TerritoriesGridSelectionChanged(object sender, GridSelectionChangedEventArgs eventArgs)
        {
            this.ViewModel.SelectedTerritoriesCollection.Clear();
            foreach (Territory entity in this.TerritoriesGrid.SelectedItems)
            {
                this.ViewModel.SelectedTerritoriesCollection.Add(entity);
            }            
        }

        /// <summary>
        /// This handler works the same way as the territory handler, but mirrors the accounts grid
        /// into SelectedAccountsCollection with each item cast to Account.
        /// </summary>
        public void AccountsGridSelectionChanged(object sender, GridSelectionChangedEventArgs eventArgs)
        {
            this.ViewModel.SelectedAccountsCollection.Clear();
            foreach (Account entity in this.AccountsGrid.SelectedItems)
            {
                this.ViewModel.SelectedAccountsCollection.Add(entity);
            }
        }
    }
}
