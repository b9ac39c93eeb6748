using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// PlanningLicenseInfo is null unless the publisher sets it.
  /// </summary>
  public class PlanningLicenseInfoRetrievedEventPayload
  {
    /// <summary>
    /// Planning license info of retrieved current region
    /// </summary>
    public CustomerPlanningLicenseInfo PlanningLicenseInfo { get; set; }
  }
}
