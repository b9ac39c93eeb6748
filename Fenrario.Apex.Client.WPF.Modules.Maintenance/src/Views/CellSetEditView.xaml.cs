/*
 * Code-behind for the tabbed cell set edit view. The constructor receives a CellSetViewModel and
 * stores it as the DataContext, which the ViewModel property exposes as IEntityViewModel<CellSet>.
 * Close shuts the embedded CellSetMapView before the base view. SelectDefaultTab and TabControl
 * let callers drive the tab control.
 */
using DevExpress.Xpf.Core;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CellSetEditView.xaml.
    /// </summary>
    public partial class CellSetEditView : BaseEntityView, IEntityView<CellSet>, ITabbed
    {
        public CellSetEditView(CellSetViewModel viewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent so the loaded elements pick up the DataContext.
            ViewModel = viewModel;
        }

        public override void Close()
        {
            // The embedded map is closed first, while this view is still open.
            this.CellSetMapView.Close();
            base.Close();
        }

        #region IEntityView<CellSet>

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public IEntityViewModel<CellSet> ViewModel
        {
            get { return DataContext as IEntityViewModel<CellSet>; }
            set { DataContext = value; }
        }

      

        /// <summary>
        /// Selects the default tab.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (tabControl.HasItems)
            {
                // Casting CellSetTabs.BasicProperties to int relies on the enum values matching
                // the XAML tab order; a control with no tabs is left untouched.
                tabControl.SelectedIndex = (int)CellSetTabs.BasicProperties;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }

        #endregion //IEntityView<CellSet>
    }
}
