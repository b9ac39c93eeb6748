using ThinkGeo.MapSuite.Core;


namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// This makes sure the enum usage will be consistant between projects
    /// </summary>
    internal static class MapLineTypeExtensions
    {
        internal static LineDashStyle ToThinkGeoLineDashStyle(this MapLineType self)
        {
            // Any value outside the three declared members, such as a cast integer, falls back to
            // Solid.
            switch (self)
            {
                case MapLineType.Solid:
                    return LineDashStyle.Solid;
                case MapLineType.Dashed:
                    return LineDashStyle.Dash;
                case MapLineType.Dotted:
                    return LineDashStyle.Dot;
                default:
                    return LineDashStyle.Solid;
            }
        }
    }

    /// <summary>
    /// The pattern a line is drawn with.
    /// </summary>
    public enum MapLineType
    {
        /// <summary>
        /// A member added here maps to Solid until the switch above names it.
        /// </summary>
        Solid,
        Dashed,
        Dotted
    }
}
