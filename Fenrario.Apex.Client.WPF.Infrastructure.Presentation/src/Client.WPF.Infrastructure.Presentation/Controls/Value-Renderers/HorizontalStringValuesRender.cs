/*
 * Draws each string as a text block showing the value followed by its delimiter. A null value
 * shows only the delimiter.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class HorizontalStringValuesRender : HorizontalValuesRenderer<string>
    {
        protected override FrameworkElement CreateRenderer(string value, string delimiter)
        {
            return new TextBlock { Text = value + delimiter };
        } //End method CreateRenderer.
    }
} //End namespace.
