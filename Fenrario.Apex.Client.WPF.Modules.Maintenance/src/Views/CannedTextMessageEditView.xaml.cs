/*
 * Code-behind for the canned text message edit view. It takes its view model through the
 * constructor and keeps it as the DataContext, so the XAML bindings resolve against it.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CannedTextMessageEditView.xaml.
    /// </summary>
    public partial class CannedTextMessageEditView : BaseEntityView, IEntityView<CannedTextMessage>
    {
        public CannedTextMessageEditView(IEntityViewModel<CannedTextMessage> viewModel)
        {
            InitializeComponent();
            // Assigned only after InitializeComponent, so the elements loaded from the XAML exist
            // and inherit this DataContext.
            ViewModel = viewModel;
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public new IEntityViewModel<CannedTextMessage> ViewModel
        {
            // Declared with new, so it hides any inherited ViewModel member; the as cast yields
            // null when the DataContext is unset or of another type.
            get { return DataContext as IEntityViewModel<CannedTextMessage>; }
            set { DataContext = value; }
        }
    }
}
