using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Defines behavior when the password box gets focus or is clicked
    /// </summary>
    public partial class PasswordBoxEditResource: ResourceDictionary
    {
        /// <summary>
        /// Called when [got focus].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting everything on focus lets the next keystroke replace the whole entry.
            PasswordBoxEdit passwordBoxEdit = sender as PasswordBoxEdit;
            passwordBoxEdit.SelectAll();
        }

        /// <summary>
        /// Called when [preview mouse down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            PasswordBoxEdit passwordBoxEdit = sender as PasswordBoxEdit;
            // The first click on an unfocused box only gives it focus and is then swallowed, so
            // the caret placement does not undo the select-all. Once the box has focus, clicks
            // pass through.
            if (!passwordBoxEdit.IsKeyboardFocusWithin)
            {
                passwordBoxEdit.Focus();
                e.Handled = true;
            }
        }
    }
}
