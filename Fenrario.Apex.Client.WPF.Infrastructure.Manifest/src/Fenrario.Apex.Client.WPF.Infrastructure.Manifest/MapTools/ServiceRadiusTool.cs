using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapLayers;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools
{
    /// <summary>
    /// Service Radius tool for editing to service radius of a <see cref="Location"/>
    /// </summary>
    public class ServiceRadiusTool : MapTool
    {
        /// <summary>
        /// Initializes a new <see cref="ServiceRadiusTool"/> instance
        /// </summary>
        public ServiceRadiusTool(Location location)
        {
            // Populate runs before the view is assigned and before the layer binding reads
            // MapServiceRadius.
            var serviceRadiusToolView = ServiceLocator.Current.GetInstance<ServiceRadiusToolView>();
            serviceRadiusToolView.ViewModel.Populate(location);
            View = serviceRadiusToolView;

            // The binding is two way, so a radius changed on the layer is written back to
            // MapServiceRadius and view model changes flow to the layer. No cursor or selection
            // mode is set here.
            var serviceRadiusEditLayer = new ServiceRadiusEditLayer();
            //Bind the editable radius
            BindingOperations.SetBinding(serviceRadiusEditLayer, ServiceRadiusEditLayer.ServiceRadiusProperty, new Binding()
            {
                Source = serviceRadiusToolView.ViewModel,
                Path = new System.Windows.PropertyPath("MapServiceRadius"),
                Mode = BindingMode.TwoWay,
            });
            MapLayers.Add(serviceRadiusEditLayer);
        }
    }
}
