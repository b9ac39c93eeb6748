namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// Defines constants for a direction of travel including 8 cardinal directions (and one in between each).
    /// </summary>
    public enum CompassDirectionExt
    {
        /// <summary>
        /// Integer values follow declaration order: the eight main directions come first, then the
        /// eight in between.
        /// </summary>
        North,
        South,
        East,
        West,
        Northeast,
        Northwest,
        Southeast,
        Southwest,
        NorthNortheast,
        EastNortheast,
        EastSoutheast,
        SouthSoutheast,
        SouthSouthwest,
        WestSouthwest,
        WestNorthwest,
        NorthNorthwest
    }
}
