/*
 * Prism aggregator event whose payload is a ServerPersistableData object.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class SavePersistableDataEvent : CompositePresentationEvent<ServerPersistableData>
  {
  }
}
