/*
 * Prism event that delivers a ScoreboardConfiguration object to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class ScoreboardConfigurationUpdatedEvent : CompositePresentationEvent<ScoreboardConfiguration>
    {
    }
}
