/*
 * Prism aggregator event whose payload is a List of ServiceLocation entities.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class LocationsAssignedToRouteTemplateEvent : CompositePresentationEvent<List<ServiceLocation>>
  {
  }
}
