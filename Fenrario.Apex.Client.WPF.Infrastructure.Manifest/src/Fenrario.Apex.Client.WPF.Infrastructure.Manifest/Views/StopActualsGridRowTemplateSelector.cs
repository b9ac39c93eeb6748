/*
 * Chooses a row template for stop-actuals grid rows. Cancelled stops get the
 * StopActualRowDataTemplate resource. All other rows, and any case where that resource cannot be
 * found, use the base selector's result.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class StopActualsGridRowTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var rowData = item as RowData;
            if (rowData != null && rowData.Row is StopActuals)
            {
                var containerAsFrameworkElement = container as FrameworkElement;
                var stopActuals = (StopActuals)rowData.Row;
                // Only cancelled stops get the custom row template, and only when the container
                // can search resources.
                if (containerAsFrameworkElement != null && stopActuals.IsCancelled)
                {
                    var rowDataTemplate = (DataTemplate)containerAsFrameworkElement.TryFindResource("StopActualRowDataTemplate");
                    // A missing resource leads to the base selector instead of a null template.
                    if (rowDataTemplate != null)
                    {
                        return rowDataTemplate;
                    }
                }
            }
            
            return base.SelectTemplate(item, container);
        }
    }
}
