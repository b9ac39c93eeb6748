namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    /// <summary>
    /// Identifies the prefix mode for the sequential route identifier method
    /// </summary>
    public enum NewRouteIdentifierPrefixMode
    {
        /// <summary>
        /// Route Template
        /// </summary>
        Template = 0,

        /// <summary>
        /// Constant
        /// </summary>
        Constant = 1,

        /// <summary>
        /// None
        /// </summary>
        None = 2,

        /// <summary>
        /// Depot
        /// </summary>
        Depot = 3
    }
}
