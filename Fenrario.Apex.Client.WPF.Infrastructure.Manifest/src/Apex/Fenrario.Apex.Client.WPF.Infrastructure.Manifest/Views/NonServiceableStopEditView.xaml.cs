/*
 * Code-behind for a non-resizable edit view that loads its XAML, sizes itself to its content's
 * width and height, and takes a NonServiceableStopViewModel as its DataContext.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class NonServiceableStopEditView
    {
        #region Public Constructors

        public NonServiceableStopEditView(NonServiceableStopViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        #endregion // Public Constructors

        #region Public Properties

        /// <summary>
        /// Reading returns null whenever DataContext is something other than a
        /// NonServiceableStopViewModel, so callers should check the result before using it.
        /// </summary>
        public NonServiceableStopViewModel ViewModel
        {
            get { return DataContext as NonServiceableStopViewModel; }
            set { DataContext = value; }
        }

        #endregion // Public Properties
    }
}
