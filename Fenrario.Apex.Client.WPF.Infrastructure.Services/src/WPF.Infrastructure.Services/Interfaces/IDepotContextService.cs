using Microsoft.Practices.Prism.Events;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service to set the current depot context.
    /// </summary>
    public interface IDepotContextService
    {
        /// <summary>
        /// Gets the last set default depot context.
        /// </summary>
        DepotContext DefaultDepotContext { get; }

        /// <summary>
        /// Changes the depot per the given parameters.
        /// </summary>
        /// <param name="depot">The new depot.</param>
        /// <param name="setDefault">
        /// Determines whether the current context is to be set as the default
        /// context or not.
        /// </param>
        void ChangeDepot(
            Depot depot,
            bool setDefault = false,
            bool publish = true);

        /// <summary>
        /// Sets the current context as the default depot context.
        /// </summary>
        void SetCurrentContextAsDefault();
    }
}
