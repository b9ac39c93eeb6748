using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    public partial class TextBoxResource
    {
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        // Mouse is a special case that makes the TextBox look focused when it's really not. This
        // forces the focus to happen which is what the user is expecting.
        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender as TextBox).IsKeyboardFocusWithin)
            {
                (sender as TextBox).Focus();
                // Handling the press stops the TextBox from placing the caret for this click. That
                // would otherwise undo the SelectAll run by OnGotFocus.
                e.Handled = true;
            }
        }
    }
}
