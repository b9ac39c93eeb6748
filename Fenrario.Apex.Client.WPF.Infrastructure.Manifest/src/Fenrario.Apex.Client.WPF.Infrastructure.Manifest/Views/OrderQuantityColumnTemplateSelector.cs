/*
 * Chooses cell templates for an OrderActuals grid, covering eight quantity columns split into a
 * delivery group and a pickup group of four. Each column Name is mapped to a resource key of the
 * same stem, ending in Template, which is found by TryFindResource from the cell's container. Rows
 * of other types, unmatched columns and items that are not EditGridCellData go to the base
 * selector.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class OrderQuantityColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            EditGridCellData cellData = item as EditGridCellData;

            if (cellData != null
                && cellData.RowData.Row is OrderActuals)
            {

                #region Delivery Columns
                if (cellData.Column.Name == "DeliveryQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("DeliveryQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "DeliveryOverQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("DeliveryOverQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "DeliveryShortQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("DeliveryShortQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "DeliveryDamagedQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("DeliveryDamagedQuantitiesTemplate");
                }
                #endregion

                #region Pickup Columns
                // This starts a separate if chain, but each delivery match has already returned.
                // For example, "PickupShortQuantitiesColumn" fails all four delivery tests and
                // then returns PickupShortQuantitiesTemplate here.
                if (cellData.Column.Name == "PickupQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("PickupQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "PickupOverQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("PickupOverQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "PickupShortQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("PickupShortQuantitiesTemplate");
                }
                else if (cellData.Column.Name == "PickupDamagedQuantitiesColumn")
                {
                    return (DataTemplate)element.TryFindResource("PickupDamagedQuantitiesTemplate");
                }
                #endregion
            }
            // Reached for non-OrderActuals rows and for column names outside the eight listed,
            // such as a plain description column.
            return base.SelectTemplate(item, container);
        }
    }
}
