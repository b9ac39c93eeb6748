/*
 * Builds preferred route id previews from routes or from serviceable stops, then applies a list of
 * those previews, with a flag choosing whether existing ids are overwritten; a running update can
 * be cancelled.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IUpdatePreferredRouteIdsService
    {
        void UpdatePreferredRouteIds(
            List<UpdatePreferredRouteIdsPreview> updatePreferredRouteIdsPreviews,
            bool overwriteExisting);

        /// <summary>
        /// The two CreateUpdatePreferredRouteIdsPreview overloads differ only by list element type,
        /// so a bare null argument is ambiguous and will not compile.
        /// </summary>
        List<UpdatePreferredRouteIdsPreview>
            CreateUpdatePreferredRouteIdsPreview(List<Route> routes);

        List<UpdatePreferredRouteIdsPreview>
            CreateUpdatePreferredRouteIdsPreview(
            List<ServiceableStop> stops);        

        void CancelUpdatePreferredRouteIds();
    }
}
