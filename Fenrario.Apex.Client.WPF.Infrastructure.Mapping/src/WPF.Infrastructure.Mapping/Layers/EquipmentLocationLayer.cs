/*
 * Draws each EquipmentLocation as one hit-testable point in the equipment location style, with a
 * wider hit-test margin than the stop layers.
 */
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class EquipmentLocationLayer : MappableItemLayer
    {
        public EquipmentLocationLayer() : base(false)
        {
            AllowHitTesting = true;

            AddStyle(new EquipmentLocationStyle(), 1, 20);
            
            AddMapItemBuilder<EquipmentLocation>(ConvertEquipmentLocation);

            // 16 to the left and right and 12 above and below, so clicks near the drawn marker
            // still select it.
            HitTestMargin = new Thickness(16, 12, 16, 12);

        }

        private List<MapItem> ConvertEquipmentLocation(EquipmentLocation equipmentLocation)
        {
            // The coordinate goes to MapPoint as it is, with no ToSpatial conversion as in the
            // stop layers.
            var mapMarker = new MapPoint(equipmentLocation.Coordinate);

            return new List<MapItem> { mapMarker };
        }
    }
}
