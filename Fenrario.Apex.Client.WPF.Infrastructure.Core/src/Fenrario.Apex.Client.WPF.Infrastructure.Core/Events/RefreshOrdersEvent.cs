/*
 * Prism aggregator event whose payload is an untyped object.
 */
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RefreshOrdersEvent : CompositePresentationEvent<object>
  {
    
  }
}
