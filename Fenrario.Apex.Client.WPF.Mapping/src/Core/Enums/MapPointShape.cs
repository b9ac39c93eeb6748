namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// The symbol a map point is drawn with.
    /// </summary>
    public enum MapPointShape
    {
        /// <summary>
        /// These values index the table in PointShapeExtensions, so they must stay zero-based and
        /// contiguous.
        /// </summary>
        None,
        Square,
        Circle,
        Diamond,
        Arrow,
        Triangle,
        Star,
        Pushpin,
        Ellipse,
        ExceptionCircle,
        ParcelRound
    }
}
