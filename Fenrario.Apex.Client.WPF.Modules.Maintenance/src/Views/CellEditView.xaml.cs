/*
 * Code-behind for the tabbed cell edit view. Its view model is assigned from outside through the
 * ViewModel property, which reads and writes the DataContext. Closing it closes the embedded cell
 * map view before the base view.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CellEditView.xaml
    /// </summary>
    public partial class CellEditView : BaseEntityView, IEntityView<Cell>, ITabbed
    {
        public CellEditView()
        {
            InitializeComponent();
        }

        public override void Close()
        {
            // The nested map view is closed first, while this view is still open.
            CellMapEditView.Close();
            base.Close();
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public IEntityViewModel<Cell> ViewModel
        {
            get { return DataContext as IEntityViewModel<Cell>; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Selects the default tab.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (tabControl.HasItems)
            {
                // The enum value is used directly as a tab index, so the order of CellTabs must
                // match the order of tabs in the XAML; a control with no tabs is left untouched.
                tabControl.SelectedIndex = (int)CellTabs.BasicProperties;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }
    }
}
