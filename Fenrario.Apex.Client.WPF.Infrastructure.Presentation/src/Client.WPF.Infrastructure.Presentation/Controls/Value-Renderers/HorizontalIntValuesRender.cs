/*
 * Draws each int as a text block showing the number followed by its delimiter, for use in a
 * horizontal row of values.
 */
using System.Windows;
using System.Windows.Controls;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class HorizontalIntValuesRender : HorizontalValuesRenderer<int>
    {
        protected override FrameworkElement CreateRenderer(int value, string delimiter)
        {
            return new TextBlock { Text = value + delimiter };
        }
    } //End class.
} //End namespace.
