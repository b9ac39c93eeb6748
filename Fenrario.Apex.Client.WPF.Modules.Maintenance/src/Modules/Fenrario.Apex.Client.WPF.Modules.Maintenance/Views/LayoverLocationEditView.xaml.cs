/*
 * Tabbed edit view for a layover location that ties tab changes to geocoding. Selecting a tab
 * whose content is a GeocodeEditView runs the view model's geocode command. Leaving a tab while
 * coordinate editing is on first asks the user, then either blocks the change or cancels the
 * coordinate edit. Both handlers cast the data context to LayoverLocationViewModel, so they need
 * that concrete type.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for LayoverLocationEditView.xaml
    /// </summary>
    public partial class LayoverLocationEditView : BaseEntityView, IStandardEntityView<Common.Core.Models.LayoverLocation>, IResizingAwareView, ITabbed
    {
        public LayoverLocationEditView()
        {
            InitializeComponent();
            // Only IsStandardDescribable is set here; IdentifierCaption stays null.
            IsStandardDescribable = true;
        }

        public IEntityViewModel<Common.Core.Models.LayoverLocation> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<Common.Core.Models.LayoverLocation>;
            }
        }

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// An empty tab control is ignored; the geocode command runs only when the new item is a
        /// ContentControl hosting a GeocodeEditView.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e)
        {
            if ((sender as DXTabControl).Items.Count <= 0)
                return;

            if (e.NewSelectedItem is System.Windows.Controls.ContentControl newItem && newItem.Content is GeocodeEditView)
                (ViewModel as LayoverLocationViewModel).GeocodeLocationCommand.Execute(null);
        }

        /// <summary>
        /// Answering No sets e.Cancel and keeps the current tab; any other answer runs the
        /// cancel-coordinate command and lets the change proceed.
        /// </summary>
        private void tabControl_SelectionChanging(object sender, TabControlSelectionChangingEventArgs e)
        {
            if ((sender as DXTabControl).Items.Count <= 0)
                return;

            LayoverLocationViewModel viewModel = ViewModel as LayoverLocationViewModel;

            if (viewModel.GeocodeViewModel.CoordinateEditingEnabled)
            {
                if (viewModel.GeocodeViewModel.UserMessageService.AskQuestion(ProjectResources.DoYouWishToCancelGeocodeEditingMessage, "") == System.Windows.MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                viewModel.GeocodeViewModel.CancelModifyCoordinateCommand.Execute(null);
            }
        }

        /// <summary>
        /// Index 0 is set only when the control has items.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }

        public DXTabControl TabControl
        {
            get
            {
                return tabControl;
            }
        }
    }
}
