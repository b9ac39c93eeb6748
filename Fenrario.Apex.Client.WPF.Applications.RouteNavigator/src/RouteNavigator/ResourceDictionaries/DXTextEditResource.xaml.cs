using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    public partial class DXTextEditResource
    {
        /// <summary>
        /// Shared by every TextEdit using this dictionary. It holds the edit that last got focus
        /// with itself as the original source.
        /// </summary>
        private TextEdit _textEdit;
        private bool _focusFromMouse;

        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Only do the select all logic if the focus switched between 2 different text edit controls,
            // and not if the user switched from the mouse (order of events for a user focusing from the mouse is different than focusing from TAB).
            if (e.OriginalSource is TextEdit)
            {
                _textEdit = sender as TextEdit;
                _focusFromMouse = false;
            }
            else
            {
                // If the remembered edit is a different one or none, this focus is treated as
                // coming from the mouse.
                if (!ReferenceEquals(_textEdit, sender as TextEdit))
                    _focusFromMouse = true;

                // Cleared so the next focus event is judged on its own.
                _textEdit = null;
            }

            // Make sure we only call select all after the focus is done bouncing
            Application.Current.Dispatcher.BeginInvoke(new Action(() => ((TextEdit) sender).SelectAll()));
        }

        // Mouse is a special case that makes the TextEdit look focused when it's really not. This
        // supresses that event because I think it looks bad in the grid.
        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_focusFromMouse)
            {
                // Only the first press after a mouse focus is swallowed, because the flag is reset
                // here.
                e.Handled = true;
                _focusFromMouse = false;
            }
        }

        // Even when SelectAll is called up above, the user is still able to scroll the number
        // using the mousewheel. This essentially only allows the mouse ontop of the value to
        // be scrolled which is what the user is expecting anyway.
        private void OnSpin(object sender, SpinEventArgs e)
        {
            e.Handled = true;
        }

        void OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            var edit = sender as TextEdit;
            // Applies only to numeric masked edits that accept null.
            if (edit.MaskType == MaskType.Numeric && edit.AllowNullInput)
            {
                if (e.Key == Key.Delete || e.Key == Key.Back)
                {
                    // Only a zero value becomes null, so deleting digits down to zero leaves the
                    // field empty rather than showing 0.
                    if (edit.EditValue != null && Convert.ToDouble(edit.EditValue) == 0)
                    {
                        edit.EditValue = null;
                        edit.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        edit.Focus();
                    }
                }
            }
        }
    }
}
