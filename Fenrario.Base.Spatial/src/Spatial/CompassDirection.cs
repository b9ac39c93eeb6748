namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// Defines constants for a direction of travel (the 8 cardinal and intercardinal directions).
    /// </summary>
    public enum CompassDirection
    {
        /// <summary>
        /// Integer values follow declaration order, not clockwise order.
        /// </summary>
        North,
        South,
        East,
        West,
        Northeast,
        Northwest,
        Southeast,
        Southwest
    }
}
