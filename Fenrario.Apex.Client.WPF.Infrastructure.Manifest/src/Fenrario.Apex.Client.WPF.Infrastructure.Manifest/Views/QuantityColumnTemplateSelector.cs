/*
 * Picks the cell template for the eight quantity columns of a stop-actuals grid, matching the
 * column's Name against fixed strings. Only non-cancelled ServiceableStopActuals rows get a custom
 * template. When the current region's mobile device has ratio mode off, a column whose stop holds
 * a single quantity detail of the matching kind gets a popup template. Pickup columns test the
 * pickup flag and delivery columns test the delivery flag. Every other case falls through to the
 * column's plain template. Unknown column names and all other rows go to the base selector.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class QuantityColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Resources are looked up through this element, so the popup and plain templates must
            // be in scope from the cell container.
            var containerAsFrameworkElement = container as FrameworkElement;
            var cellData = item as EditGridCellData;
            // The `is` test both filters the row type and allows the direct cast below.
            if (cellData != null && cellData.RowData.Row is ServiceableStopActuals)
            {
                var stopActuals = (ServiceableStopActuals)cellData.RowData.Row;
                // Cancelled stops skip both template sets and get the base selector's result.
                if (!stopActuals.IsCancelled)
                {
                    // Reads the region setting from the static context on every call, so a change
                    // takes effect when cells are next templated. With ratio mode on, only the
                    // plain templates are used.
                    if (!SingleRegionContext.Current.Region.MobileDevice.EnableRatioMode)
                    {
                        // Example: for TotalDeliveryShortQuantitiesColumn with ratio mode off and
                        // HasSingleDeliveryQuantityDetail true, the result is
                        // DeliveryShortQuantitiesPopupTemplate. If that flag is false, the column
                        // skips this block and the plain DeliveryShortQuantitiesTemplate is chosen
                        // below.
                        if (cellData.Column.Name == "TotalPickupQuantitiesColumn" && stopActuals.HasSinglePickupQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalDeliveryQuantitiesColumn" && stopActuals.HasSingleDeliveryQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalDeliveryOverQuantitiesColumn" && stopActuals.HasSingleDeliveryQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryOverQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalDeliveryShortQuantitiesColumn" && stopActuals.HasSingleDeliveryQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryShortQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalDeliveryDamagedQuantitiesColumn" && stopActuals.HasSingleDeliveryQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryDamagedQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalPickupOverQuantitiesColumn" && stopActuals.HasSinglePickupQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupOverQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalPickupShortQuantitiesColumn" && stopActuals.HasSinglePickupQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupShortQuantitiesPopupTemplate");
                        }
                        if (cellData.Column.Name == "TotalPickupDamagedQuantitiesColumn" && stopActuals.HasSinglePickupQuantityDetail)
                        {
                            return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupDamagedQuantitiesPopupTemplate");
                        }
                    }
                    // Plain templates apply whenever no popup case matched above. Column names
                    // must match the XAML column names exactly, or the cell falls to the base
                    // selector.
                    if (cellData.Column.Name == "TotalPickupQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalDeliveryQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalDeliveryOverQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryOverQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalDeliveryShortQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryShortQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalDeliveryDamagedQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("DeliveryDamagedQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalPickupOverQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupOverQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalPickupShortQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupShortQuantitiesTemplate");
                    }
                    if (cellData.Column.Name == "TotalPickupDamagedQuantitiesColumn")
                    {
                        return (DataTemplate)containerAsFrameworkElement.TryFindResource("PickupDamagedQuantitiesTemplate");
                    }
                }
            }
            
            // Used for non-serviceable or cancelled rows, for other item types, and for columns
            // not named above.
            return base.SelectTemplate(item, container);
        }
    }
}
