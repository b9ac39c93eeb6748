/*
 * Code-behind for an edit view over a MidRouteDepotStopTemplateViewModel: it loads the XAML, sizes
 * itself to its content in both dimensions with resizing off, then makes the model its
 * DataContext.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class MidRouteDepotStopTemplateEditView 
    {
        #region Public Constructors

        public MidRouteDepotStopTemplateEditView(MidRouteDepotStopTemplateViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        #endregion // Public Constructors

        #region Public Properties

        /// <summary>
        /// Typed view over DataContext; it yields null if the DataContext is not a
        /// MidRouteDepotStopTemplateViewModel.
        /// </summary>
        public MidRouteDepotStopTemplateViewModel ViewModel
        {
            get { return DataContext as MidRouteDepotStopTemplateViewModel; }
            set { DataContext = value; }
        }

        #endregion // Public Properties
    }
}
