using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for generating route suggestions.
    /// </summary>
    public interface ISuggestRouteService
    {
        /// <summary>
        /// Suggests up to 5 existing routes to replace the specified
        /// serviceable stop using the given parameters.
        /// </summary>
        /// <param name="stop">The stop to replace.</param>
        /// <param name="parameters">
        /// Parameters for suggesting replacements.
        /// </param>
        List<SuggestRouteResult.Suggestion>
            SuggestRouteForServiceableStop(ServiceableStop stop,
            SuggestRouteParameters parameters);

        /// <summary>
        /// Suggests up to 5 existing routes to replace the specified
        /// unassigned order group using the given parameters.
        /// </summary>
        /// <param name="group">The group to replace.</param>
        /// <param name="parameters">
        /// Parameters for suggesting replacements.
        /// </param>
        List<SuggestRouteResult.Suggestion>
            SuggestRouteForUnassignedOrderGroup(UnassignedOrderGroup group,
            SuggestRouteParameters parameters);

        /// <summary>
        /// Unlike the two methods above, this takes a service location key and a candidates object
        /// rather than a domain object and parameters. The key is a non-nullable long.
        /// </summary>
        List<SuggestRouteTemplateResult.Suggestion> SuggestRouteTemplateForServiceLocation(
            long ServiceLocationEntityKey,
            SuggestRouteTemplateCandidates candidates);
    }
}
