/*
 * Code-behind for the template set edit view; it only builds the XAML and exposes the view model
 * through DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;


namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    /// <summary>
    /// Interaction logic for EntityTransferTemplateSetEditView.xaml
    /// </summary>
    public partial class EntityTransferTemplateSetEditView : BaseEntityView, IEntityView<TransferTemplateSet>
    {

        /// <summary>
        /// There is no parameterless constructor, so a view model must always be supplied.
        /// </summary>
        public EntityTransferTemplateSetEditView(IEntityViewModel<TransferTemplateSet> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        /// <summary>
        /// The getter returns null if DataContext holds anything but
        /// IEntityViewModel&lt;TransferTemplateSet&gt;.
        /// </summary>
        public IEntityViewModel<TransferTemplateSet> ViewModel
        {
            get { return DataContext as IEntityViewModel<TransferTemplateSet>; }
            set { DataContext = value; }
        }
    }
}
