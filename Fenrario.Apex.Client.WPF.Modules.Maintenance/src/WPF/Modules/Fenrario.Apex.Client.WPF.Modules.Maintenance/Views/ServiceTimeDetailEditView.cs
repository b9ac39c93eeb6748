/*
 * Wraps a ServiceTimeDetailEditContentView in a generic entity view for any ServiceTimeDetail
 * type. The view model becomes this view's DataContext, and each DataContext change is copied on
 * to the content view. The content view's resizing and sizing settings are copied once in the
 * constructor.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    internal class ServiceTimeDetailEditView<T> : BaseEntityView, IEntityView<T>
        where T : ServiceTimeDetail
    {
        private ServiceTimeDetailEditContentView _contentView = new ServiceTimeDetailEditContentView();

        public ServiceTimeDetailEditView(IEntityViewModel<T> viewModel)
        {
            // Attached before ViewModel is set, so the content view receives the first view model
            // as well as later ones.
            DataContextChanged += DataContextChangedHandler;
            ViewModel = viewModel;

            Content = _contentView;

            // These sizing values are copied only at construction, so later changes on the content
            // view are not followed.
            IsResizingAllowed = _contentView.IsResizingAllowed;
            SizeToContentMode = _contentView.SizeToContentMode;
            DefaultSize = _contentView.DefaultSize;
        }
        private void DataContextChangedHandler(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            _contentView.DataContext = DataContext;
        }
        #region IEntityView Implementation
        public IEntityViewModel<T> ViewModel
        {
            get { return DataContext as IEntityViewModel<T>; }

            set { DataContext = value; }
        }
        #endregion
    }
}
