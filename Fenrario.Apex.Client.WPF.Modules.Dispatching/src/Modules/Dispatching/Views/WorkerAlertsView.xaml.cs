/*
 * Code-behind for an alerts list that keeps its detail pane and its "ActionString" column in step
 * with the shared AlertActionsManager instance, and picks a default selected row whenever the
 * list's data changes. View_Loaded sets the initial state and then subscribes to the manager's two
 * events, so that later changes rerun the same logic through UpdateAlertColumns.
 */
using Fenrario.Apex.Client.WPF.Controls.GridsAndRows;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using System;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    /// <summary>
    /// Interaction logic for WorkerAlertsView.xaml
    /// </summary>
    public partial class WorkerAlertsView : IAlertsView
    {
        public WorkerAlertsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the pane and column state once before subscribing, so the view is correct even
        /// if the manager never raises an event.
        /// </summary>
        private void View_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Refresh and auto filter
            Alerts.DataCollectionChanged += Alerts_DataCollectionChanged;
            Alerts.View.AutoFilterRow.Visible = true;
            Alerts.DetailPaneVisibility.Value = AlertActionsManager.Instance.HasVisibleActions ? ListViewPanelVisibility.Visible : ListViewPanelVisibility.Collapsed;
            // The pane is locked exactly when it is collapsed, that is, whenever the manager
            // reports no visible actions.
            Alerts.DetailPaneVisibility.Locked = !AlertActionsManager.Instance.HasVisibleActions;
            
            // Only the first column bound to "ActionString" is changed; the break skips any later
            // match.
            foreach (ListViewColumn col in Alerts.Columns)
            {
                if (col.PropertyName == "ActionString")
                {
                    col.Visibility = AlertActionsManager.Instance.AnyActionEnabled ? ListViewColumnVisibility.Visible : ListViewColumnVisibility.Hidden;
                    col.Visibility.Locked = !AlertActionsManager.Instance.AnyActionEnabled;
                    break;
                }
            }
            AlertActionsManager.Instance.ActionToggled += AlertActionsManager_ActionToggled;
            AlertActionsManager.Instance.ActionVisibilityChanged += AlertActionsManager_ActionVisibilityChanged;
        }

        private void AlertActionsManager_ActionVisibilityChanged(object sender, EventArgs e)
        {
            UpdateAlertColumns();
        }

        private void AlertActionsManager_ActionToggled(object sender, EventArgs e)
        {
            UpdateAlertColumns();
        }

        /// <summary>
        /// Reads the manager's flags fresh on each call, so it gives the same result whichever
        /// event triggered it and in whatever order events arrive.
        /// </summary>
        private void UpdateAlertColumns()
        {
            Alerts.DetailPaneVisibility.Value = AlertActionsManager.Instance.HasVisibleActions ? ListViewPanelVisibility.Visible : ListViewPanelVisibility.Collapsed;
            Alerts.DetailPaneVisibility.Locked = !AlertActionsManager.Instance.HasVisibleActions;
            foreach (ListViewColumn col in Alerts.Columns)
            {
                if (col.PropertyName == "ActionString")
                {
                    col.Visibility = AlertActionsManager.Instance.AnyActionEnabled ? ListViewColumnVisibility.Visible : ListViewColumnVisibility.Hidden;
                    col.Visibility.Locked = !AlertActionsManager.Instance.AnyActionEnabled;
                    break;
                }
            }
        }

        private void Alerts_DataCollectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Selects the first row whose OriginatingMessageId is Guid.Empty, or null when no
                // row matches; if the lookup throws, the catch discards the exception and the
                // previous selection stays.
                Alerts.SelectedItem = Alerts.DataRows.FirstOrDefault(item => Guid.Equals(Guid.Empty, (item as WorkerAlertRow).OriginatingMessageId));
            }
            catch { }
        }
    }
}
