/*
 * Picks the description-cell template for a grid row by stop type. Serviceable stops and mid-route
 * depot stops each get their own XAML resource. Lookups go through the cell container, so the
 * templates must be reachable from its resource scope.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using DevExpress.Xpf.Grid;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class DescriptionColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var cellData = item as EditGridCellData;
            // Only grid cell data that has a row can be inspected. Anything else goes to the base
            // selector.
            if (cellData != null && cellData.RowData != null)
            {
                var containerAsFrameworkElement = container as FrameworkElement;
                var stopActuals = cellData.RowData.Row as StopActuals;
                if (stopActuals != null && containerAsFrameworkElement != null)
                {
                    // Any stop type other than a mid-route depot stop ends up with the serviceable
                    // template as well. TryFindResource returns null if the key is missing, and
                    // that null is returned as the template.
                    if (stopActuals.Type == ClientStopType.ServiceableStop)
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("ServiceableStopDescriptionTemplate");
                    }
                    if (stopActuals.Type == ClientStopType.MidRouteDepotStop)
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("MidRouteDepotStopDescriptionTemplate");
                    }
                    return (DataTemplate)containerAsFrameworkElement.TryFindResource("ServiceableStopDescriptionTemplate");
                }
            }
            
            // Reached when the item is not cell data, the row is not a StopActuals, or the
            // container is not a FrameworkElement.
            return base.SelectTemplate(item, container);
        }
    }
}
