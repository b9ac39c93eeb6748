/*
 * Code-behind for the Options dialog: the constructor loads the XAML and stores the view model as
 * DataContext, and the dialog sizes itself to its content.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    // View and code behind class for the Options dialog
    public partial class OptionsView : BaseDialogView, IOptionsView
    {
        #region Construction

        /// <summary>
        /// Constructs a new instance of Options view
        /// </summary>
        public OptionsView(IOptionsViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            SizeToContentMode = SizeToContent.WidthAndHeight;
        }
        #endregion

        #region Public Members
        public IOptionsViewModel ViewModel
        {
            get { return DataContext as IOptionsViewModel; }
            set { DataContext = value; }
        }

        public void SelectDefaultTab()
        {
            // On an empty tab control there is no tab to select, so nothing is set.
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }

        public DXTabControl TabControl => tabControl;

        #endregion

        #region Private Methods

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetInitialFocus();
            // The validation area takes the dialog width left over by the editor buttons, e.g. 600
            // − 250 = 350; if the buttons are wider, the result clamps to 0 rather than going
            // negative.
            ValidationMessageGrid.Width = System.Math.Max(0, ActualWidth - EditorButtonsGrid.ActualWidth);
        }
        #endregion
    }
}
