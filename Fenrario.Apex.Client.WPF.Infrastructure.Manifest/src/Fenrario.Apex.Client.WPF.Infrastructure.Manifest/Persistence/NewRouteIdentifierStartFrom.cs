namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    /// <summary>
    /// Identifies the start from sequential method for auto generating new route identifiers
    /// </summary>
    public enum NewRouteIdentifierStartFrom
    {
        /// <summary>
        /// First available
        /// </summary>
        FirstAvailable = 0,

        /// <summary>
        /// Next sequential
        /// </summary>
        NextSequential = 1,
    }
}
