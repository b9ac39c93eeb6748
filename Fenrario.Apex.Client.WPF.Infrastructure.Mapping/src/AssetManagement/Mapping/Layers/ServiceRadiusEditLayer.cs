/*
 * Keeps a ServiceRadius dependency property and the layer's edited Item in step in both
 * directions. Setting ServiceRadius replaces Item with an ellipse built from its center and its
 * radius in miles, and null clears Item. When Item changes and is a MapEllipse, ItemChangedHandler
 * writes a new ServiceRadius from that ellipse, which in turn runs the property callback and
 * replaces Item again. The unit of the radius survives edits.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ServiceRadiusEditLayer : EditLayer
    {
        public static DependencyProperty ServiceRadiusProperty =
            DependencyProperty.Register("ServiceRadius", typeof(ServiceRadius), typeof(ServiceRadiusEditLayer),
            new PropertyMetadata(new PropertyChangedCallback(OnServiceRadiusChanged)));

        public ServiceRadius ServiceRadius
        {
            get { return (ServiceRadius)GetValue(ServiceRadiusProperty); }
            set { SetValue(ServiceRadiusProperty, value); }
        }

        public ServiceRadiusEditLayer()
        {
            AllowMove = false;

            AddStyle(new GeofenceStyle());
            
            ItemChanged += ItemChangedHandler;
        }

        private void ItemChangedHandler()
        {
            // Items of any other type leave ServiceRadius as it is.
            if (Item is MapEllipse)
            {
                var ellipse = Item as MapEllipse;

                // Before any radius exists the new one is in miles; afterwards the current unit is
                // kept, so editing a kilometre radius stays in kilometres.
                var unit = DistanceUnit.Miles;
                if (ServiceRadius != null)
                {
                    unit = ServiceRadius.Radius.Unit;
                }

                ServiceRadius = new ServiceRadius(ellipse.Ellipse, unit);
            }
        }

        private static void OnServiceRadiusChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var edi = o as ServiceRadiusEditLayer;

            if (edi != null)
            {
                if (edi.ServiceRadius != null)
                {
                    // The ellipse is always sized from RadiusInMiles, whatever unit
                    // ServiceRadius.Radius carries.
                    edi.Item = new MapEllipse(new Base.Spatial.Ellipse(edi.ServiceRadius.CenterCoordinate, 
                                                                            edi.ServiceRadius.RadiusInMiles));
                }
                else
                {
                    // Clearing ServiceRadius removes the edited shape from the layer.
                    edi.Item = null;
                }
            }
        }
    }
}
