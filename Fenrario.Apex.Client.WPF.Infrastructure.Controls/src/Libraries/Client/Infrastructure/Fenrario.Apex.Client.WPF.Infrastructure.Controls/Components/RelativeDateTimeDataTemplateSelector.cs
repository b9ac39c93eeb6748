/*
 * Gives RelativeDateTime items the "relativeDateTemplate" resource, found from the container
 * upward, and leaves every other item, null included, to the base selector.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Represents a relative datetime data tmeplate selector
    /// </summary>
    public class RelativeDateTimeDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item,DependencyObject container)
        {
            var frameworkElement = container as FrameworkElement;
            if(item!=null && item is RelativeDateTime)
            {
                return (DataTemplate)frameworkElement.TryFindResource("relativeDateTemplate");
            }
            return base.SelectTemplate(item,container);
        }
    }
}
