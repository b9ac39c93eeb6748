/*
 * Code-behind for the consignee history detail edit view. It loads its markup in the constructor
 * and exposes its DataContext as a typed entity view model that callers can both read and assign.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class ConsigneeHistoryDetailEditView : BaseEntityView, IEntityView<ConsigneeHistory>, IResizingAwareView, ICloseableView
    {
        public ConsigneeHistoryDetailEditView()
        {
            InitializeComponent();
        }

        #region Implementation of IEntityView<ConsigneeHistory>
        public IEntityViewModel<ConsigneeHistory> ViewModel
        {
            // The as cast yields null when DataContext holds anything other than an
            // IEntityViewModel<ConsigneeHistory>, so callers must handle a null view model.
            get { return DataContext as IEntityViewModel<ConsigneeHistory>; }
            // Assigning the view model replaces the DataContext, which gives the view's data
            // bindings the new object as their source.
            set { DataContext = value; }
        }
        #endregion
    }
}
