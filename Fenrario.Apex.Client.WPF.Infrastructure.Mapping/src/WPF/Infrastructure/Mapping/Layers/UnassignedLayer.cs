/*
 * Turns each UnassignedOrderGroup into points labelled with the UnassignedMapCharacter resource,
 * shown from zoom 1 to 20 and open to selection, dragging and drops. A group that contains a break
 * order is spread into one point per task, while any other group collapses to a single point.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Measurement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static Fenrario.Base.SystemExtensions.IEnumerableExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class UnassignedLayer : MappableItemLayer
    {
        public UnassignedLayer()
            : base(false)
        {
            AllowHitTesting = true;
            SelectionEnabled = true;
            DraggingEnabled = true;
            DropOnEnabled = true;

            AddStyle(new UnassignedSymbolStyle(), minimumZoomLevel: 1, maximumZoomLevel: 20);

            AddMapItemBuilder<UnassignedOrderGroup>(new MapItemBuilder<UnassignedOrderGroup>(ConvertUnassigned));

            // The 10-unit hit margin is wider than the 7 used by the exception layer.
            HitTestMargin = new Thickness(10);
        }

        private List<MapItem> ConvertUnassigned(UnassignedOrderGroup unassigned)
        {
            List<MapItem> mapPoints = new List<MapItem>();

            // One Break order anywhere in the group switches the whole group to per-task points,
            // including tasks of its non-break orders; for example, two orders with three tasks
            // each give six points.
            if (unassigned.OrderHeaders.Any(oh => oh.Type == OrderType.Break))
            {
                unassigned.OrderHeaders.ForEach(oh =>
                {
                    oh.TaskHeaders.ForEach(th =>
                    {
                        Coordinate coordinate = th.Coordinate;

                        // A task's CoordinateOverride, when set, takes the place of its own
                        // Coordinate.
                        if (th.CoordinateOverride != null)
                        {
                            coordinate = th.CoordinateOverride;
                        }

                        MapPoint mapPoint = new MapPoint(coordinate.ToSpatial());
                        mapPoint.Label = ProjectResources.UnassignedMapCharacter;
                        mapPoints.Add(mapPoint);
                    });
                });
            }
            else
            {
                // Without a break, the group's DisplayCoordinate gives its only point, however
                // many orders or tasks it holds.
                MapPoint mapPoint = new MapPoint(unassigned.DisplayCoordinate.ToSpatial());
                mapPoint.Label = ProjectResources.UnassignedMapCharacter;
                mapPoints.Add(mapPoint);
            }

            return mapPoints;
        }

    }
}
