using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  /// <summary>
  /// Represents a planning session lookup
  /// </summary>
  public class PlanningSessionLookupControl : EntityLookupControl
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlanningSessionLookupControl"/> class.
    /// </summary>
    public PlanningSessionLookupControl()
    {
      this.PageSize = 10;
      // Lists StrategicRoutingSession entities ten per page, and every instance is read-only from
      // construction.
      this.EntityType = typeof(StrategicRoutingSession);
      this.IsReadOnly = true;
    }
  }
}
