/*
 * A fixed-size dialog whose DataContext is the supplied view model. The window sizes itself to its
 * content in both directions, and the user cannot resize it.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class AddToNewRouteIdentifiersView : BaseDialogView
    {
        public AddToNewRouteIdentifiersView(AddToNewRouteIdentifiersViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        #region Properties

        /// <summary>
        /// Returns null when DataContext is not this view model type.
        /// </summary>
        public AddToNewRouteIdentifiersViewModel ViewModel
        {
            get { return DataContext as AddToNewRouteIdentifiersViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
