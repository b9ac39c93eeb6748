/*
 * Closes DomainEntitiesRenderer over Depot with no added members, so all behaviour is inherited.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class MidRouteDepotDomainEntitiesRenderer : DomainEntitiesRenderer<Depot>
    {
    }
}
