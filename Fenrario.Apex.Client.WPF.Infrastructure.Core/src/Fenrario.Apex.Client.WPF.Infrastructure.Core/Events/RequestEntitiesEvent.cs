/*
 * Generic Prism event per type T, carrying a List<T> payload.
 */
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RequestEntitiesEvent<T> : CompositePresentationEvent<System.Collections.Generic.List<T>>
  {
  }
}
