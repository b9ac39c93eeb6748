/*
 * Prism event whose payload holds a settable list of map Viewport objects.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RequestMapViewportsEvent : CompositePresentationEvent<RequestMapViewportsEventPayload>
  {
  }
}
