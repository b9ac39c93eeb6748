/*
 * Picks a small icon for a data-tree node by walking up to the nearest node, itself included,
 * whose item is exactly a Route or RouteTemplate. A Route yields the image of its first route
 * type, and a RouteTemplate yields the template's shared icon, converted to a BitmapSource.
 * Conversion is one way.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataConverters
{
    public class DataNodeToIconImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IDataTreeNode node = value as DataTreeNode;

            if (node != null)
            {
                // Uses exact type comparison, so a subclass of Route or RouteTemplate does not
                // stop the walk. Without a match the walk ends at the root.
                while (node.Item.GetType() != typeof(Route) && node.Item.GetType() != typeof(RouteTemplate) && node.Parent != null)
                {
                    node = node.Parent;
                }

                Bitmap icon = null;

                if(node.Item is Route)
                {
                    // First throws if the route has no route types.
                    icon = (((Route)node.Item).GetRouteTypes().First()).ToLocalizedImage();
                }
                else if (node.Item is RouteTemplate)
                {
                    icon = RouteTemplate.EntityTypeAttributes.IconImageSmall;
                }

                if (icon != null)
                {
                    return ImageTool.BitmapToBitmapSource(icon);
                }
            }
            // Returns null for a value that is not a node, or when no match or image is found.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
