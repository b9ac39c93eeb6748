/*
 * Code-behind for the depot edit view, which expects its DataContext to be a DepotViewModel and
 * exposes that view model and its tab control to callers. Before a tab switch, if geocode
 * coordinate editing is enabled, the user is asked whether to cancel that editing: answering No
 * cancels the switch, and any other answer runs the cancel-modify command and lets the switch go
 * ahead. After a switch to the tab that holds a GeocodeEditView, the geocode location command
 * runs. Closing the view closes that embedded geocode view first.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class DepotEditView : BaseEntityView, IStandardEntityView<Depot>
    {
        public DepotEditView()
        {
            InitializeComponent();
            // The setter is private, so this flag stays true for the life of the view.
            IsStandardDescribable = true;
        }

        public override void Close()
        {
            // The embedded geocode view is closed before the base close, so one call closes both.
            GeocodeEditView.Close();
            base.Close();
        }

        private void tabControl_SelectionChanged(object sender, DevExpress.Xpf.Core.TabControlSelectionChangedEventArgs e)
        {
            // Does nothing while the tab control has no items.
            if (((DXTabControl)sender).Items.Count > 0)
            {
                // Each tab item is a ContentControl, so the check looks at its Content. The
                // command runs each time the tab holding the GeocodeEditView becomes selected.
                if (e.NewSelectedItem is ContentControl && (e.NewSelectedItem as ContentControl).Content is GeocodeEditView)
                {
                    (ViewModel as DepotViewModel).GeocodeLocationCommand.Execute(null);
                }
            }
        }

        private void tabControl_SelectionChanging(object sender, DevExpress.Xpf.Core.TabControlSelectionChangingEventArgs e)
        {
            if (((DXTabControl)sender).Items.Count > 0)
            {
                var depotViewModel = (ViewModel as DepotViewModel);
                // The prompt appears only while coordinate editing is enabled. Otherwise the tab
                // changes without a question.
                if (depotViewModel.GeocodeViewModel.CoordinateEditingEnabled)
                {
                    MessageBoxResult messageBoxResult = depotViewModel.GeocodeViewModel.UserMessageService.AskQuestion(ProjectResources.DoYouWishToCancelGeocodeEditingMessage);
                    // Only an explicit No keeps the current tab. Yes or any other result discards
                    // the coordinate edits through the cancel command, and the switch proceeds.
                    if (messageBoxResult == MessageBoxResult.No)
                    {
                        //Cancel the Selection
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        depotViewModel.GeocodeViewModel.CancelModifyCoordinateCommand.Execute(null);
                    }
                }
            }
        }

        #region IEntityView Implementation

        public IEntityViewModel<Depot> ViewModel
        {
            get { return DataContext as IEntityViewModel<Depot>; }
        }

        public bool IsStandardDescribable { get; private set; }

        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible
        {
            get { return true; }
        }

        public override void SetInitialFocus()
        {
            base.SetInitialFocus();
        }

        public void SelectDefaultTab()
        {
            // Setting SelectedIndex to 0 on an empty tab control is avoided, so an empty control
            // is left untouched.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get
            {
                return tabControl;
            }
        }

        #endregion
    }
}
