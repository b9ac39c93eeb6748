/*
 * Code-behind for a tabbed service location editor, one of whose tabs hosts the geocode editor.
 * Selecting a tab whose Name contains "GeocodeTab" runs the view model's geocode command. Before
 * any tab change, if coordinate editing is active, the user is asked whether to cancel it: a No
 * answer blocks the change, and any other answer cancels the edit. Both tab handlers cast the view
 * model to ServiceLocationViewModel. Close closes the embedded GeocodeEditView, which also closes
 * its map. Mouse wheel input from a Canvas is re-raised on that Canvas.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using DevExpress.Xpf.Core;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ServiceLocationEditView.xaml
    /// </summary>
    public partial class ServiceLocationEditView : BaseEntityView, IStandardEntityView<ServiceLocation>, IResizingAwareView, ITabbed
    {
        public ServiceLocationEditView()
        {
            InitializeComponent();
            // IdentifierCaption is never assigned in this class, so it stays null.
            IsStandardDescribable = true;
        }

        public override void Close()
        {
            GeocodeEditView.Close();
            base.Close();
        }

        public IEntityViewModel<ServiceLocation> ViewModel
        {
            get { return DataContext as IEntityViewModel<ServiceLocation>; }
        }

        #region IStandardEntityView<ServiceLocation> Members

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        /// <summary>
        /// Always true here, while other editors store this value in an auto-property.
        /// </summary>
        public bool IsIdentifierVisible
        {
			get {return true;}
        }
        #endregion

        public override void SetInitialFocus()
        {
            base.SetInitialFocus();
        }

        #region ITabbed implementation
        public void SelectDefaultTab()
        {
            // An empty tab control is left with no selection.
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
            if ((sender as DXTabControl).Items.Count > 0)
            {
                DXTabItem newSelectedItem = e.NewSelectedItem as DXTabItem;

                // The name is matched as a substring, and the geocode command runs every time such
                // a tab becomes selected, not only the first time.
                if (newSelectedItem != null && newSelectedItem.Name.Contains("GeocodeTab"))
                {
                    (ViewModel as ServiceLocationViewModel).GeocodeLocationCommand.Execute(null);
                }
            }
        }
        /// <summary>
        /// Runs before the selection moves, so cancelling here keeps the current tab selected.
        /// </summary>
        private void tabControl_SelectionChanging(object sender, TabControlSelectionChangingEventArgs e)
        {
            if ((sender as DXTabControl).Items.Count > 0)
            {
                ServiceLocationViewModel vm = ViewModel as ServiceLocationViewModel;

                // When leaving the Geocode tab, ensure that we handle any existing edit state
                if (vm.GeocodeViewModel.CoordinateEditingEnabled)
                {
                    // The check depends only on CoordinateEditingEnabled, not on which tab is
                    // being left.
                    if (vm.GeocodeViewModel.UserMessageService.AskQuestion(ProjectResources.DoYouWishToCancelGeocodeEditingMessage) == System.Windows.MessageBoxResult.No)
                    {
                        // Cancel keeps the current tab, and the pending coordinate edit stays
                        // active.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Any answer other than No discards the coordinate edit and lets the tab
                        // change go ahead.
                        vm.GeocodeViewModel.CancelModifyCoordinateCommand.Execute(null);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// split scroll event from Canvas event and pass to scrolling container
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A new MouseWheelEventArgs is built from the device, timestamp and delta so the wheel
            // input can be raised again as the MouseWheel event.
            MouseWheelEventArgs args = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);

            args.RoutedEvent = UIElement.MouseWheelEvent;

            args.Source = e.Source;

            // Only input whose original source is a Canvas is redirected; other wheel input passes
            // through unchanged.
            Canvas canvas = e.OriginalSource as Canvas;
            if (canvas != null)
            {
                canvas.RaiseEvent(args);
                // Marking the preview event handled keeps the ScrollViewer from also processing
                // this wheel input.
                e.Handled = true;
            }
        }
    }
}
