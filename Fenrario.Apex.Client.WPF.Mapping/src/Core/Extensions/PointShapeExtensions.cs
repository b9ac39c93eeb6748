/*
 * Provides two helpers for points: a table lookup from MapPointShape to the map library's symbol
 * type, and the angle in degrees from one point to another.
 */
using System;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using ThinkGeo.MapSuite.Core;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    internal static class PointShapeExtensions
    {
        /// <summary>
        /// Indexed by the enum's integer value like the mouse button table, so MapPointShape values
        /// must run from zero without gaps.
        /// </summary>
        private static readonly PointSymbolType[] _symbolTypeList = new PointSymbolType[Enum.GetValues(typeof (MapPointShape)).Length];

        static PointShapeExtensions()
        {
            _symbolTypeList[(int) MapPointShape.None] = PointSymbolType.Circle;
            _symbolTypeList[(int) MapPointShape.Square] = PointSymbolType.Square;
            _symbolTypeList[(int) MapPointShape.Circle] = PointSymbolType.Circle;
            _symbolTypeList[(int) MapPointShape.Diamond] = PointSymbolType.Diamond;
            _symbolTypeList[(int) MapPointShape.Arrow] = PointSymbolType.Star;
            _symbolTypeList[(int) MapPointShape.Triangle] = PointSymbolType.Triangle;
        }

        internal static PointSymbolType ToPointSymbolType(this MapPointShape self)
        {
            return _symbolTypeList[(int) self];
        }

       /// <summary>
       /// Returns a result in [0, 360), counted counterclockwise from the positive Y direction:
       /// larger Y gives 0, smaller X 90, smaller Y 180, larger X 270. For dx = 1 and dy = 1, atan
       /// gives 45, the first branch gives 135 and the final shift gives 315. Identical points end
       /// as 180.
       /// </summary>
       internal static double GetAngle(this PointShape self, PointShape pointShape)
        {
            double returnDegree = 0;
            double degree = Math.Atan((pointShape.Y - self.Y) / (pointShape.X - self.X));

            if (pointShape.X > self.X)
                returnDegree = 90 + degree * (180 / Math.PI); 

            else if (pointShape.X < self.X)
                returnDegree = 270 + degree * (180 / Math.PI); 

            else if (pointShape.Y < self.Y)
                returnDegree = 0; 
            
            else if (pointShape.Y > self.Y)
                returnDegree = 180;
            
            if (returnDegree < 180)
                returnDegree = returnDegree + 180;
            else
                returnDegree = returnDegree - 180;

            return returnDegree;
        }
    }
}
