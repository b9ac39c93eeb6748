/*
 * Chooses the cell template for the quantity columns of a grid whose rows are LineItemActuals. It
 * matches the column's Name against four names and looks up the corresponding resource key from
 * the cell's container. Any other column, row type or non-grid item falls back to the base
 * selector.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class LineItemQuantityColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            EditGridCellData cellData = item as EditGridCellData;

            if (cellData != null
                && cellData.RowData.Row is LineItemActuals)
            {

                if (cellData.Column.Name == "QuantitiesColumn")
                {
                    // TryFindResource returns null when the key is not found, so the cast yields a
                    // null template.
                    return (DataTemplate)element.TryFindResource("QuantitiesTemplate");
                }
                else if (cellData.Column.Name == "OverQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("OverQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "ShortQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("ShortQuantitiesTemplate");
                }
                else if(cellData.Column.Name == "DamagedQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("DamagedQuantitiesTemplate");
                }
            }
            return base.SelectTemplate(item, container);
        }
    }
}
