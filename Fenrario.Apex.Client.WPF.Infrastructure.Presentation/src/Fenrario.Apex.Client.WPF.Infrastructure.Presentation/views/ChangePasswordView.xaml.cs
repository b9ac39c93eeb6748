/*
 * Code-behind for the change-password dialog, which sizes to its content and uses the given view
 * model as its DataContext; the ViewModel property reads it back and yields null if the
 * DataContext is another type. When the view loads, it sets the initial focus after layout and
 * sizes the validation error area to the space beside the buttons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ChangePasswordView.xaml
    /// </summary>
    public partial class ChangePasswordView : BaseDialogView, IChangePasswordView
    {
        public ChangePasswordView(IChangePasswordViewModel viewModel)
        {
            SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            ViewModel = viewModel;
        }

        public IChangePasswordViewModel ViewModel
        {
            get { return DataContext as IChangePasswordViewModel; }
            set { DataContext = value; }
        }

        private void ChangePasswordView_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is queued at Render priority so that it runs after the child controls are laid
            // out and can take focus.
            Dispatcher.BeginInvoke(new Action(SetInitialFocus), System.Windows.Threading.DispatcherPriority.Render);
            // The error grid gets the window width minus the buttons grid width, so a 400-wide
            // window with 150-wide buttons gives 250; if the buttons are wider, the result is
            // clamped to 0 because WPF rejects a negative Width.
            ValidationErrorGrid.Width = System.Math.Max(0, this.ActualWidth - ButtonsGrid.ActualWidth);
        }
    }
}
