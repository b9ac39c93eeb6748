/*
 * Payload with one Viewport list, which is null until it is assigned.
 */
using Fenrario.Base.Spatial;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RequestMapViewportsEventPayload
  {
    public List<Viewport> Viewports { get; set; }
  }
}
