namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// State of the time window
    /// </summary>
    public enum TimeWindowState
    {
        /// <summary>
        /// The early
        /// </summary>
        Early = 0,

        /// <summary>
        /// The on time
        /// </summary>
        OnTime,

        /// <summary>
        /// The late
        /// </summary>
        Late
    }
}
