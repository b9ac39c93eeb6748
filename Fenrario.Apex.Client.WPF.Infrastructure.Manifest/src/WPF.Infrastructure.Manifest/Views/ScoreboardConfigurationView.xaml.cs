/*
 * Code-behind for a fixed-size scoreboard configuration dialog that sizes itself to its content
 * and exposes its DataContext as a typed view model.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for ScoreboardConfigurationView.xaml
    /// </summary>
    public partial class ScoreboardConfigurationView : BaseDialogView
    {
        #region Ctor

        public ScoreboardConfigurationView()
        {
            // The dialog cannot be resized by the user; its width and height follow its content.
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;

            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public ScoreboardConfigurationViewModel ViewModel
        {
            // Returns null whenever the DataContext is not a ScoreboardConfigurationViewModel.
            get
            {
                return DataContext as ScoreboardConfigurationViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion
    }
}
