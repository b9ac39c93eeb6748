/*
 * Shows an IRegionContextViewModel in a dialog that sizes itself to its content in both width and
 * height. The constructor first sets the sizing mode, then builds the XAML element tree, and then
 * stores the injected view model as the DataContext so the bindings resolve against it.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for RegionContextView.xaml
    /// </summary>
    public partial class RegionContextView : PurchasableDialogView, IRegionContextView
    {

        #region Constructors

        public RegionContextView(IRegionContextViewModel viewModel)
        {
            this.SizeToContentMode = SizeToContent.WidthAndHeight;

            InitializeComponent();

            ViewModel = viewModel;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Uses DataContext instead of a field. The getter returns null whenever DataContext holds
        /// something other than an IRegionContextViewModel.
        /// </summary>
        public IRegionContextViewModel ViewModel
        {
            get 
            { 
                return this.DataContext as IRegionContextViewModel; 
            }

            set 
            { 
                this.DataContext = value; 
            }
        }

        #endregion
    }
}
