/*
 * A map edit layer for lines that forbids moving or resizing the whole shape and draws with the
 * arc line style. When a point change completes, it acts only if the changed point is the line's
 * first or last point. In that case it asks the ProcessNewCoordinate handler for a replacement
 * coordinate and, if one comes back, reports it through AddSnapToNode. When a point starts moving,
 * it is forwarded through MovingCoordinate as a model coordinate.
 */
using System;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Layers
{
    public class ArcEditlayer : EditLayer
    {
        public event Func<PreviewNewCoordinateArgs, Coordinate?> ProcessNewCoordinate;
        public event Action<Coordinate> AddSnapToNode;
        public event Action<Fenrario.Apex.Client.Common.Core.Models.Coordinate> MovingCoordinate;
        public ArcEditlayer()
        {
            AllowMove = false;
            AllowResize = false;
            AddStyle(new ArcLineStyle());

            ShapeChangeComplete += SnapNewPointToArc;
            StartedMovingShapePoint += StartedMovingPoint;
        }

        private void StartedMovingPoint(Coordinate coordinate)
        {
            if (MovingCoordinate != null)
            {
                MovingCoordinate(new Fenrario.Apex.Client.Common.Core.Models.Coordinate(coordinate));
            }
        }

        /// <summary>
        /// Item must be a MapLine. Returns null when no ProcessNewCoordinate handler is attached,
        /// when the point is not an end point, or when the handler returns null; the result goes
        /// back to whoever raised ShapeChangeComplete.
        /// </summary>
        private Coordinate? SnapNewPointToArc(Coordinate newCoordinate)
        {
            var mapLine = (MapLine)Item;

            bool isSelectedPointPointEndOfLine = (newCoordinate == mapLine.Points.FirstPoint);
            var isLastPointEndOfLine = (newCoordinate == mapLine.Points.LastPoint);

            bool isSelectedPointFirstOrlastPoint = isSelectedPointPointEndOfLine || isLastPointEndOfLine;

            Coordinate? returnValue = null;

            if (ProcessNewCoordinate != null && isSelectedPointFirstOrlastPoint)
            {
                var args = new PreviewNewCoordinateArgs(newCoordinate);
                returnValue = ProcessNewCoordinate(args);

                if (AddSnapToNode != null && returnValue != null)
                {
                    AddSnapToNode(returnValue.Value);
                }
            }

            return returnValue;
        }
    }
}
