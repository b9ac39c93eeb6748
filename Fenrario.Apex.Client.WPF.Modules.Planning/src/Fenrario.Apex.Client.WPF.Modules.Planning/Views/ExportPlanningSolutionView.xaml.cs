/*
 * Hosts the export planning solution screen as a workspace view that cannot be duplicated, reports
 * no lock state or configuration data, and is kept out of perspectives by default. The constructor
 * sets the supplied view model as DataContext and restores its saved settings, and ViewModel reads
 * it back from DataContext. Initialize, which BringToFront also calls, hands the view model the
 * weeks panel and populates it from a routing session or a territory collection. Grid selection is
 * mirrored into the view model, and Close disposes the view model.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for ExportPlanningSolutionView.xaml
    /// </summary>
    public partial class ExportPlanningSolutionView : BaseView, IExportPlanningSolutionView
    {
        public ExportPlanningSolutionView(ExportPlanningSolutionViewModel viewModel)
        {
            InitializeComponent();
            // The setter writes DataContext, so RestoreSettings below runs on the same instance
            // that the bindings use.
            ViewModel = viewModel;
            ViewModel.RestoreSettings();
            ExcludeFromPerspectives = true;
        }

        #region IWorkspaceView Members

        public event EventHandler RequestBringToFront;
        public bool AllowDuplication { get { return false; } }
        public bool AllowRestoreDefaultLayout { get { return false; } }
        public bool ExcludeFromPerspectives { get; set; }
        public bool InitiallyFloating { get; set; }
        public bool? IsLocked { get { return null; } }

        public string ConfigurationData { get { return null; } }

        public ExportPlanningSolutionViewModel ViewModel
        {
            // Returns null when DataContext is not an ExportPlanningSolutionViewModel.
            get { return (DataContext as ExportPlanningSolutionViewModel); }
            set { DataContext = value; }
        }

        public System.Windows.Size InitialFloatSize { get; set; }

        public WorkspaceViewPerspective Perspective { get; set; }

        public bool CompareViews(Type viewType, object parameter)
        {
            // Matches when the requested type is this class, a base class or an interface it
            // implements. The parameter is ignored, so an existing instance matches any parameter.
            return viewType.IsAssignableFrom(GetType());
        }

        /// <summary>
        /// Brings this <see cref="T:IView"/> to the front of the UI's stacking order.
        /// </summary>
        /// <param name="parameter">An optional parameter for this event.</param>
        public void BringToFront(object parameter)
        {
            // Subscribers are raised first, and then Initialize repopulates from the parameter, so
            // bringing an open view forward with a new session or territory set refreshes its
            // content.
            if (RequestBringToFront != null) RequestBringToFront(this, new System.EventArgs());
            Initialize(parameter);
        }

        public void DuplicateView()
        {
            // Not provided for this class
        }

        public void Initialize(object parameter)
        {
            // The panel is set on every call before populating, so the view model has it whatever
            // the parameter type.
            ViewModel.WeeksPanel = WeeksPanel;
            // A StrategicRoutingSession is checked first; any other parameter type, including
            // null, only sets the weeks panel.
            if (parameter is StrategicRoutingSession)
            {
                ViewModel.Populate(parameter as StrategicRoutingSession);
            }
            else if (parameter is ICollection<Territory>)
            {
                ViewModel.Populate(parameter as ICollection<Territory>);
            }
        }

        public void OnActivate()
        {
            // no action necessary due to using latest state on display.
        }

        public void RestoreDefaultLayout()
        {
            // Not provided for this class
        }

        #endregion

        public override void Close()
        {
            base.Close();
            // Disposal comes after base.Close, so the view model is still usable while the base
            // close runs.
            ViewModel.Dispose();
        }

        private void TerritoriesGridControl_SelectionChanged(object sender, DevExpress.Xpf.Grid.GridSelectionChangedEventArgs eventArgs)
        {
            var viewModel = ViewModel;
            // The collection is cleared and refilled rather than diffed, so it always equals the
            // grid's full current selection. The foreach cast expects every selected item to be a
            // Territory.
            viewModel.SelectedTerritories.Clear();
            foreach (Territory territory in TerritoriesGridControl.SelectedItems)
            {
                viewModel.SelectedTerritories.Add(territory);
            }
        }
    }
}
