/*
 * Draws each MaintenanceStop as one hit-testable point at its coordinate in the maintenance style.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class MaintenanceLayer : MappableItemLayer
    {
        public MaintenanceLayer() : base(false)
        {  
            AllowHitTesting = true;

            AddStyle(new MaintenanceStyle(), 1, 20);

            AddMapItemBuilder<MaintenanceStop>(ConvertMaintenance);
        }

        private List<MapItem> ConvertMaintenance(MaintenanceStop maintenanceStop)
        {
            MapItem point = new MapPoint(maintenanceStop.Coordinate.ToSpatial());

            return new List<MapItem> { point };
        }
    }
}
