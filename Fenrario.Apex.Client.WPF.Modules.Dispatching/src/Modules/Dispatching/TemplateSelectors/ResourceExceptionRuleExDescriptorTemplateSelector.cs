/*
 * Picks the data template for a rule descriptor item. The expressions view model gets
 * ExpressionsDescriptorTemplate, and every other item, including null, gets DescriptorTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.TemplateSelectors
{
    public class ResourceExceptionRuleExDescriptorTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Both keys are resolved with FindResource starting from the container, so they must
            // be defined where that lookup can reach them.
            FrameworkElement element = container as FrameworkElement;
            if (item is ViewModels.ResourceExceptionRuleExExpressionsDescriptorViewModel)
            {
                return (DataTemplate)element.FindResource("ExpressionsDescriptorTemplate");
            }
            else
            {
                // Descriptor is an Rule Expression and not Rule Expressions (List of rule expression)
                return (DataTemplate)element.FindResource("DescriptorTemplate");                
            }            
        }
    }
}
