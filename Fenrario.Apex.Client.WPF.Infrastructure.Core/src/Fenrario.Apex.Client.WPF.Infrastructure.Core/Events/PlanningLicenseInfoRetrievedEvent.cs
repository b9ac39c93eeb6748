/*
 * Prism event whose payload wraps the CustomerPlanningLicenseInfo of the current region.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class PlanningLicenseInfoRetrievedEvent : CompositePresentationEvent<PlanningLicenseInfoRetrievedEventPayload>
  {
  }
}
