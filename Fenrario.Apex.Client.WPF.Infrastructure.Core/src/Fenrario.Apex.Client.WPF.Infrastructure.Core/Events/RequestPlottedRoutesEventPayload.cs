using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Routes defaults to null, which the note below treats as all routes.
  /// </summary>
  public class RequestPlottedRoutesEventPayload
  {
    /// <summary>
    /// List of routes whose stops/directions to retrieve. Will retrieve for all routes if list is null or contains no routes.
    /// </summary>
    public List<Route> Routes {get;set;}
  }
}
