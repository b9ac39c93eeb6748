/*
 * Generic Prism event per type T, carrying a List<T> payload.
 */
using Microsoft.Practices.Prism.Events;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class EntitiesDeletedEvent<T> : CompositePresentationEvent<List<T>>
  {
  }
}
