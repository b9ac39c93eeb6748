namespace Fenrario.Base.Spatial {
    /// <summary>
    /// Helps represent the side of the street address specific things like a POI is on.  
    /// </summary>
    public enum Side {
        /// <summary>
        /// Unknown whether a POI/property is on the Left, the right, or neither side
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// This means that the POI is neither on the Left, Right, Both, on the side, nor exactly on
        /// the line.  
        /// </summary>
        Neither = 1,

        /// <summary>
        /// Indicates that the POI/property is on the left side of the road
        /// </summary>
        Left = 2,

        /// <summary>
        /// Indicates that the POI/property is on the right side of the road
        /// </summary>
        Right = 3,

        /// <summary>
        /// Indicates that the POI/property is on both sides of the road
        /// </summary>
        Both = 4,

        /// <summary>
        /// Means the POI/property is really close to the line, but not exactly on it
        /// </summary>
        On = 5,

        /// <summary>
        /// Means the POI/property is exactly on the line
        /// </summary>
        ExactlyOn = 6
    }
}
