/*
 * Renders each string as a plain TextBlock and reports a value only when the string is non-empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class VerticalStringValuesRender : VerticalValuesRenderer<string>
    {
        protected override FrameworkElement CreateRenderer(string value, out bool hasValue)
        {
            TextBlock renderer = new TextBlock() { Text = value };
            hasValue = !string.IsNullOrEmpty(renderer.Text);

            return renderer;
        }
    }
}
