using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the StopState enumeration.
    /// </summary>
    public static class StopStateExtensions
    {
        /// <summary>
        /// Get toe a localized string that represents the StopState.
        /// </summary>
        /// <param name="self">The StopState.</param>
        /// <returns>A localized string that represents the StopState.</returns>
        public static string ToLocalizedString(this StopState self)
        {
            // Any value outside the four listed states, such as an undefined integer cast to
            // StopState, shows the unknown caption rather than throwing.
            switch (self)
            {
                case StopState.Arrived: return ProjectResources.ArrivedCaption;
                case StopState.Departed: return ProjectResources.DepartedCaption;
                case StopState.Pending: return ProjectResources.PendingCaption;
                case StopState.Servicing: return ProjectResources.ServicingCaption;
                default: return ProjectResources.UnknownCaption;
            }
        }
    }
}
