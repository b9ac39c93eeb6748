/*
 * Code-behind for a content-sized dialog that stores the view model it is given as its
 * DataContext. When loaded, it sets the initial focus and sizes the validation message grid to the
 * width the stack panel does not use.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for HosPrefillCommentView.xaml
    /// </summary>
    public partial class HosPrefillCommentView : BaseDialogView, IHosPrefillCommentView
    {
        #region Construction and Finalization

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel"></param>
        public HosPrefillCommentView(IHosPrefillCommentViewModel viewModel)
        {
            SizeToContentMode = SizeToContent.WidthAndHeight;
            // Assigned before InitializeComponent so the bindings built by the XAML resolve
            // against this model at once.
            ViewModel = viewModel;
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// View's model
        /// </summary>
        public IHosPrefillCommentViewModel ViewModel
        {
            get
            {
                // Returns null if the DataContext holds any other type.
                return DataContext as IHosPrefillCommentViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetInitialFocus();
            // For example, an actual width of 420 minus a 150-wide stack panel gives 270. If the
            // stack panel is the wider of the two, Max clamps the result to 0 so Width never goes
            // negative.
            ValidationMessageGrid.Width = System.Math.Max(0, this.ActualWidth - StackPanel.ActualWidth);
        }
    }
}
