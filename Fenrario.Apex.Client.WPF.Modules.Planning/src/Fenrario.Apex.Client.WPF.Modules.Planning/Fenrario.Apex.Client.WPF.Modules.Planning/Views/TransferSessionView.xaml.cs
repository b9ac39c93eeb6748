/*
 * Dialog for the transfer session. It resolves a strategic routing session list from the Unity
 * container under a named registration, turns off export and open-selected on that list, and
 * shares the list's view model with the dialog view model. Territory selections are copied into
 * the view model's collection.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    public partial class TransferSessionView : BaseDialogView
    {
        /// <summary>
        /// This is the registration name used to resolve the destination session list.
        /// </summary>
        private const string _destination = "Destination";

        public TransferSessionView(
            TransferSessionViewModel viewModel,
            IUnityContainer container)
        {
            this.InitializeComponent();
            // The resolve uses the named registration, so it depends on a list view registered
            // under this exact name.
            EntityListView<StrategicRoutingSession> entityListView = container.Resolve<EntityListView<StrategicRoutingSession>>(_destination);
            entityListView.ViewModel.AllowExport = false;
            entityListView.ViewModel.AllowOpenSelectedItems = false;
            this.DestinationSessionsControl.Content = entityListView;
            // The dialog view model is wired to the embedded list's view model before it becomes
            // the DataContext.
            viewModel.DestinationSessionsViewModel = entityListView.ViewModel;
            this.ViewModel = viewModel;
        }

        public TransferSessionViewModel ViewModel
        {
            get { return (this.DataContext) as TransferSessionViewModel; }
            private set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// This handler clears the view model's territory collection and refills it from the grid's
        /// current selection, casting each item to Territory.
        /// </summary>
        public void TerritoriesGridSelectionChanged(object sender, GridSelectionChangedEventArgs eventArgs)
        {
            this.ViewModel.SelectedTerritoriesCollection.Clear();
            foreach (Territory entity in this.TerritoriesGrid.SelectedItems)
            {
                this.ViewModel.SelectedTerritoriesCollection.Add(entity);
            }
        }
    }
}
