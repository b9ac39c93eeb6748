/*
 * Options panel for order imports, placed in the content view's options slot when the order entity
 * reports import options. Its ViewModel is simply the DataContext typed as the order import view
 * model, and it exposes its tab control so callers can switch back to the first tab.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    public partial class OrderImportOptionsView : BaseView, IEntityImportOptionsView<ImportOrderInfo>, ITabbed
    {
        public OrderImportOptionsView()
        {
            InitializeComponent();
        }

        public IEntityImportViewModel<ImportOrderInfo> ViewModel
        {
            get { return DataContext as IEntityImportViewModel<ImportOrderInfo>; }
            set { DataContext = value; }
        }

        public void SelectDefaultTab()
        {
            // With no tabs the index is left alone, so there is never an attempt to select index 0
            // in an empty control.
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }
    }
}
