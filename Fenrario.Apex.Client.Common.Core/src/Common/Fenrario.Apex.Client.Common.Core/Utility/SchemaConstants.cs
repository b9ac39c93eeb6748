namespace Fenrario.Apex.Client.Common.Core.Utility
{
    /// <summary>
    /// The server's schema identifiers of the properties that the client's property descriptors name.
    /// </summary>
    public static class SchemaConstants
    {
        /// <summary>
        /// The start date of a strategic routing session, as its grid shows it.
        /// </summary>
        public const string StrategicStartDateGridValue = "session_date_grid_value";
    }
}
