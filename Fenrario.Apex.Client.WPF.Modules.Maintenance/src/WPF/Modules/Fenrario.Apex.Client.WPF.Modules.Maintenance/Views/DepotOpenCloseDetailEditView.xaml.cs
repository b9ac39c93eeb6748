/*
 * Code-behind for the depot open/close detail edit view. The constructor stores the given view
 * model as the DataContext, and ViewModel reads it back typed.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class DepotOpenCloseDetailEditView : BaseEntityView, IEntityView<DepotOpenCloseDetail>
    {
        public DepotOpenCloseDetailEditView(IEntityViewModel<DepotOpenCloseDetail> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        #region IEntityView Implementation
        public IEntityViewModel<DepotOpenCloseDetail> ViewModel
        {
            // The "as" cast gives null when the DataContext holds anything other than an
            // IEntityViewModel<DepotOpenCloseDetail>.
            get { return DataContext as IEntityViewModel<DepotOpenCloseDetail>; }

            set { DataContext = value; }
        }
        #endregion
    }
}
