/*
 * A Prism event that passes an EntityViewConfiguration to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
    public class PlotInfoConfigurationUpdated : CompositePresentationEvent<EntityViewConfiguration>
    {
    }
}
