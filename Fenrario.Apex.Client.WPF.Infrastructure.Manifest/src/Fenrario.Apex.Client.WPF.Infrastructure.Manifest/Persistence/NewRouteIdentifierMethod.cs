namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    /// <summary>
    /// Identifies the methods that may be used to create a route Identifier
    /// </summary>
    public enum NewRouteIdentifierMethod
    {
        /// <summary>
        /// Route Template + Suffix method used
        /// </summary>
        TemplateSuffix = 0,
        
        /// <summary>
        /// Sequential method used
        /// </summary>
        Sequential = 1,

        /// <summary>
        /// Purely numeric method used
        /// </summary>
        Numeric = 2
    }
}
