/*
 * Closeable, resize-aware entity view for a layover location open/close detail; the view model
 * passed to the constructor is stored as the data context and read back through ViewModel.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for LayoverLocationOpenCloseDetailEditView.xaml
    /// </summary>
    public partial class LayoverLocationOpenCloseDetailEditView : BaseEntityView, IEntityView<Common.Core.Models.LayoverLocationOpenCloseDetail>, IResizingAwareView, ICloseableView
    {
        public LayoverLocationOpenCloseDetailEditView(IEntityViewModel<Common.Core.Models.LayoverLocationOpenCloseDetail> viewModel)
        {
            InitializeComponent();
            // The setter writes DataContext, and the getter reads it back with "as", returning
            // null if DataContext later holds another type.
            ViewModel = viewModel;
        }

        public IEntityViewModel<Common.Core.Models.LayoverLocationOpenCloseDetail> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<Common.Core.Models.LayoverLocationOpenCloseDetail>;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
