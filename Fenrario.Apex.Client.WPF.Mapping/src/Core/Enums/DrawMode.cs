namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// The kind of map item a draw layer draws.
    /// </summary>
    public enum DrawMode
    {
        /// <summary>
        /// Values count up from zero in declared order, so inserting a member renumbers the ones
        /// after it.
        /// </summary>
        Point,
        MultiplePoints,
        Line,
        FreehandLine,
        Circle,
        Rectangle
    }
}
