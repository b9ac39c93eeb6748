namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// The provider used by the client statistics controller.
    /// </summary>
    public interface IClientStatisticsService
    {
        /// <summary>
        /// Increment the google page view count by one.
        /// </summary>
        void IncrementGooglePageViewCount();
    }
}
