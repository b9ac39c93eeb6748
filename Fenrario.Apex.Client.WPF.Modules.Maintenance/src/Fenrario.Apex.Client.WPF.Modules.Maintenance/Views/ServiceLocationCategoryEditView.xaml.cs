/*
 * Code-behind for the service location category edit view. Its constructor marks the view as
 * standard-describable with a visible identifier. Both flags are fixed after construction, and the
 * typed view model is read from DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class ServiceLocationCategoryEditView : BaseEntityView, IStandardEntityView<ServiceLocationCategory>, IResizingAwareView
    {
        public ServiceLocationCategoryEditView()
        {
            InitializeComponent();
            IsStandardDescribable = true;
            // The private setter means this stays true once the constructor has run.
            IsIdentifierVisible = true;
        }

        #region Implementation of IEntityView<ServiceLocationCategory>
        public IEntityViewModel<ServiceLocationCategory> ViewModel
        {
            // This is null whenever DataContext is not an
            // IEntityViewModel<ServiceLocationCategory>.
            get { return DataContext as IEntityViewModel<ServiceLocationCategory>; }
        }
        #endregion

        #region IStandardEntityView Members
        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }
        #endregion

    }
}
