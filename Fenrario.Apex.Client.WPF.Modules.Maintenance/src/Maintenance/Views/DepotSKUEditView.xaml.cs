/*
 * Dialog-based edit view for a DepotSKU. Unlike the sibling entity views it derives from
 * BaseDialogView, and unlike the calibration dialogs it does not set SizeToContentMode.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

    public partial class DepotSKUEditView : BaseDialogView, IEntityView<DepotSKU>
    {
        public DepotSKUEditView()
        {
            InitializeComponent();
        }

        #region Properties
        public IEntityViewModel<DepotSKU> ViewModel
        {
            // Returns null if DataContext is not an IEntityViewModel<DepotSKU>.
            get { return DataContext as IEntityViewModel<DepotSKU>; }
            set { DataContext = value; }
        }
        #endregion
    }
}
