using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Because OnMouseEnter never calls the base handler, hovering leaves selection and focus
    /// unchanged.
    /// </summary>
    public class DragDropListBoxItem : ListBoxItem
    {
        // Derived from System.Windows.Controls.ListBoxItem.

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Suppress mouse selection. WPF's list controls invokes it to set focus.
        }
    }
}
