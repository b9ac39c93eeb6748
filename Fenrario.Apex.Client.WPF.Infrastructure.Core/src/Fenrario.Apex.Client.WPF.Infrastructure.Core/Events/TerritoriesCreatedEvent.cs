/*
 * Prism event whose payload is a TerritoriesCreatedEventPayload of key lists.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class TerritoriesCreatedEvent : CompositePresentationEvent<TerritoriesCreatedEventPayload>
  {
  }
}
