/*
 * Code-behind for the simple order override edit view. ViewModel is a typed view over DataContext:
 * setting it replaces the DataContext, and reading it gives null unless that holds an
 * IEntityViewModel<SimpleOrder>.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class SimpleOrderOverrideEditView : BaseEntityView, IEntityView<SimpleOrder>
    {
        public SimpleOrderOverrideEditView()
        {
            InitializeComponent();
        }

        #region IEntityView Implementation
        public IEntityViewModel<SimpleOrder> ViewModel 
        {
            get { return DataContext as IEntityViewModel<SimpleOrder>; }

            set { DataContext = value; } 
        }
        #endregion
    }
}
