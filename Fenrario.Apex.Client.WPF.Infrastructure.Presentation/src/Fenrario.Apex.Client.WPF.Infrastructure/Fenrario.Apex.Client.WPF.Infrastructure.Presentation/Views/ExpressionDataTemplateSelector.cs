/*
 * Picks a tree view template for an expression view model by testing its runtime type against the
 * closed composite and comparison view model interfaces.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// A dynamic data template selector that loads either composite or comparison data templates.
    /// </summary>
    public class ExpressionDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;
            if (element != null && item != null)
            {
                var type = item.GetType();
                // The item's type supplies the type arguments used to close both interfaces, so it
                // must have exactly one.
                var arguments = type.GetGenericArguments();
                var composite = typeof(ICompositeExpressionViewModel<>).MakeGenericType(arguments);
                var comparison = typeof(IQueryExpressionViewModel<>).MakeGenericType(arguments);
                // Composite is tested first. An item that matches neither, or a null item or
                // container, yields null.
                if (composite.IsAssignableFrom(type))
                    return element.FindResource("CompositeTreeViewTemplate") as DataTemplate;
                else if (comparison.IsAssignableFrom(type))
                    return element.FindResource("ComparisonTreeViewTemplate") as DataTemplate;
            }
            return null;
        }
    }
}
