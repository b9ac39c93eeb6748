using DevExpress.Xpf.Editors;
using System;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Defines behavior when the spin edit gets focus, is clicked or spins
    /// </summary>
    public partial class DXSpinEditResource: ResourceDictionary
    {
        #region Fields

        /// <summary>
        /// These fields are shared by every editor that uses this dictionary. _spinEdit holds the
        /// editor that got focus directly, and _focusFromMouse marks focus that arrived through an
        /// inner element instead.
        /// </summary>
        private SpinEdit _spinEdit;
        private Boolean _focusFromMouse;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Called when [got focus].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnGotFocus(Object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is SpinEdit)
            {
                _spinEdit = sender as SpinEdit;
                _focusFromMouse = false;
            }
            else
            {
                // A focus event from an inner element of the remembered editor is the second half
                // of a direct focus. Any other editor is treated as mouse focus. The remembered
                // editor is cleared either way.
                if (_spinEdit != sender as TextEdit)
                {
                    _focusFromMouse = true;
                }
                _spinEdit = null;
            }

            SpinEdit spinEdit = sender as SpinEdit;
            spinEdit.SelectAll();
        }

        /// <summary>
        /// Called when [preview mouse down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void OnPreviewMouseDown(Object sender, MouseButtonEventArgs e)
        {
            // The element under the mouse is matched by its type name as a string, so only the
            // inner text view counts.
            string typeName = e.MouseDevice.DirectlyOver.GetType().Name;

            // Only one mouse down is swallowed per mouse-flagged focus, because the flag is reset
            // here.
            if (_focusFromMouse && typeName == "TextBoxView")
            {
                e.Handled = true;
                _focusFromMouse = false;
            }
        }

        /// <summary>
        /// Called when [spin].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SpinEventArgs"/> instance containing the event data.</param>
        private void OnSpin(Object sender, SpinEventArgs e)
        {
            SpinEdit spinEdit = sender as SpinEdit;
            // Spins on an editor without keyboard focus are cancelled, so the value never changes
            // while the editor is not focused.
            if (!spinEdit.IsKeyboardFocusWithin)
            {
                e.Handled = true;
                return;
            }
            // Spinning wraps around. With a range of 0 to 10, spinning down at 0 gives 10 and
            // spinning up at 10 gives 0. The value must equal the limit exactly.
            if (spinEdit.Value == spinEdit.MinValue && !e.IsSpinUp)
            {
                spinEdit.Maximize();
                e.Handled = true;
                return;
            }
            if (spinEdit.Value == spinEdit.MaxValue && e.IsSpinUp)
            {
                spinEdit.Minimize();
                e.Handled = true;
            }
        }

        #endregion Methods
    }
}
