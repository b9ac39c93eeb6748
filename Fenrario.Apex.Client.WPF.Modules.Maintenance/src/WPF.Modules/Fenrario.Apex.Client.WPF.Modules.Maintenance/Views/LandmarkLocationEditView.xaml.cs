/*
 * Code-behind for a tabbed landmark location editor that takes its view model from the DataContext
 * and ties its geocode tab to that view model's geocoding commands. Before a tab change, if
 * coordinate editing is on, the user is asked whether to cancel it. Answering No keeps the current
 * tab; any other answer cancels the coordinate edit and lets the change go ahead. When a tab that
 * hosts a GeocodeEditView becomes selected, the geocode command runs. Closing the view closes the
 * geocode editor first and then runs the base close.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class LandmarkLocationEditView : IStandardEntityView<LandmarkLocation>, ITabbed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LandmarkLocationEditView"/> class.
        /// </summary>
        public LandmarkLocationEditView()
            : base()
        {
            InitializeComponent();

            IsStandardDescribable = true;
        }

        public override void Close()
        {
            // The geocode editor is closed before the view's own base close runs.
            GeocodeEditView.Close();
            base.Close();
        }

        /// <summary>
        /// The <see cref="LandmarkLocationViewModel"/> this view supports.
        /// </summary>
        public IEntityViewModel<LandmarkLocation> ViewModel
        {
            // Returns null when the DataContext is unset or is not a LandmarkLocation entity view
            // model.
            get { return DataContext as IEntityViewModel<LandmarkLocation>; }
        }

        /// <summary>
        /// Determines if the Identifier supports generic descriptions.
        /// </summary>
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// An overrideable description of the Identifier.
        /// </summary>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// Determines if the Identifier is visible to the user.
        /// </summary>
        public bool IsIdentifierVisible
        {
            // Fixed at true, so nothing in this class can hide the identifier.
            get { return true; }
        }
       
        public override void SetInitialFocus()
        {
            base.SetInitialFocus();
        }

        public void SelectDefaultTab()
        {
            // The guard stops index 0 being set on an empty tab control, which has no item at that
            // position.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }

        private void tabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e)
        {
            var tabs = sender as DXTabControl;
            // The handler does nothing while the tab control has no items.
            if (tabs.Items.Count > 0)
            {
                var tc = e.NewSelectedItem as ContentControl;
                // Each tab is a ContentControl. The geocode command runs only when the newly
                // selected tab hosts a GeocodeEditView; switching to any other tab does nothing
                // here.
                if (tc != null && tc.Content is GeocodeEditView)
                {
                    // The DataContext is cast to the concrete LandmarkLocationViewModel because
                    // the geocoding commands are not on the generic interface.
                    var locationViewModel = ViewModel as LandmarkLocationViewModel;
                    locationViewModel.GeocodeLocationCommand.Execute(null);
                }
            }
        }

        private void tabControl_SelectionChanging(object sender, TabControlSelectionChangingEventArgs e)
        {
            var tabs = sender as DXTabControl;
            if (tabs.Items.Count > 0)
            {
                var locationViewModel = ViewModel as LandmarkLocationViewModel;
                // The prompt appears only while coordinates are being edited; otherwise the tab
                // change proceeds unchanged.
                if (locationViewModel.GeocodeViewModel.CoordinateEditingEnabled)
                {
                    if (locationViewModel.GeocodeViewModel.UserMessageService.AskQuestion(ProjectResources.DoYouWishToCancelGeocodeEditingMessage) == MessageBoxResult.No)
                    {
                        // Setting Cancel keeps the current tab selected, so the pending coordinate
                        // edit stays open.
                        e.Cancel = true;
                        return;
                    }
                    // Any answer other than No drops the coordinate edit before the tab switches,
                    // so editing mode does not carry over into another tab.
                    locationViewModel.GeocodeViewModel.CancelModifyCoordinateCommand.Execute(null);
                }
            }
        }
    }
}
