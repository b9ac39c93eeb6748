/*
 * Dialog view for editing tolls. The constructor stores the given view model as the DataContext so
 * that the XAML bindings resolve against it, sizes the window to its content while still letting
 * the user resize it, and then builds the XAML tree.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    /// <summary>
    /// Interaction logic for TollsEditView.xaml
    /// </summary>
    public partial class TollsEditView : BaseDialogView
    {
        #region Constructor
        /// <summary>
        /// Default constructor for the TollsEditView
        /// </summary>
        public TollsEditView(IUnityContainer container, TollsEditViewModel viewModel)
        {
            SizeToContentMode = System.Windows.SizeToContent.WidthAndHeight;
            // The DataContext is set before InitializeComponent, so bindings find their source as
            // soon as the elements are created.
            ViewModel = viewModel;
            this.IsResizingAllowed = true;
            InitializeComponent();
        }
        #endregion



        #region Properties

        /// <summary>
        /// Provides access to the ViewModel.
        /// </summary>
        public TollsEditViewModel ViewModel
        {
            // Returns null if the DataContext has been replaced by anything other than a
            // TollsEditViewModel.
            get { return DataContext as TollsEditViewModel; }
            set { DataContext = value; }
        }
        #endregion

    }
}
