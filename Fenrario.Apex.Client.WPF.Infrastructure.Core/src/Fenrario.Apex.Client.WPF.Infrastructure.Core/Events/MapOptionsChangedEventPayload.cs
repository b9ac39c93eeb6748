/*
 * Four independent boolean flags: the general ShowUnassigneds and three scoped variants. All
 * default to false until set.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class MapOptionsChangedEventPayload
  {
    public bool ShowUnassigneds { get; set; }
    public bool ShowUnassignedsInRoutePlanning { get; set; }
    public bool ShowUnassignedsInRouting { get; set; }
    public bool ShowUnassignedsInStrategicPlanning { get; set; }
  }
}
