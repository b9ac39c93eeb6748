/*
 * Renders each value as a TextBlock showing its ToString() text. A null value or empty text gives
 * an empty block and reports no value.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class VerticalEntitiesRender<T> : VerticalValuesRenderer<T> where T : class
    {
        protected override FrameworkElement CreateRenderer(T value, out bool hasValue)
        {
            TextBlock renderer = new TextBlock();

            if (value != null)
                 renderer.Text = value.ToString();
               
            hasValue = !string.IsNullOrEmpty(renderer.Text);
            return renderer;
        }
    }
}
