using System.Diagnostics.CodeAnalysis;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for RouteNoteDetailView.xaml
    /// </summary>
    public partial class RouteNoteDetailView : BaseDialogView
    {
        /// <summary>
        /// Initializes a new instance of the RouteNoteDetailView class.
        /// </summary>
        /// <param name="viewModel">The view model supporting this view.</param>
        public RouteNoteDetailView(RouteNoteDetailViewModel viewModel)
        {
            // The DataContext is set before InitializeComponent so the XAML bindings resolve
            // against the supplied view model on first load.
            this.ViewModel = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the ViewModel for this View.
        /// </summary>
        public RouteNoteDetailViewModel ViewModel
        {
            // This returns null if the DataContext is replaced by another type.
            get { return DataContext as RouteNoteDetailViewModel; }
            set { DataContext = value; }
        }
    }
}
