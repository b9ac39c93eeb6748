/*
 * Gives a data tree node the colour of the route or route template it sits under, as a brush.
 * Nodes with no such ancestor get a transparent brush, and values that are not nodes get null.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataConverters
{
    public class DataNodeToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is IDataTreeNode node)
            {
                // Climbs parent by parent until the item's exact type is Route or RouteTemplate or
                // the root is reached. For example, a node two levels below a route node climbs
                // twice.
                while (node.Item.GetType() != typeof(Route) && node.Item.GetType() != typeof(RouteTemplate) && node.Parent != null)
                {
                    node = node.Parent;
                }

                if (node.Item is Route)
                {
                    return new SolidColorBrush((node.Item as Route).Color.ToMediaColor());
                }
                else if (node.Item is RouteTemplate)
                {
                    return new SolidColorBrush((node.Item as RouteTemplate).Color);
                }
                else
                {
                    return new SolidColorBrush(Colors.Transparent);
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
