/*
 * Keeps the route template map view's panel widths, pick list visibility and two grid layout
 * strings as a serializable settings object.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  public class RouteTemplateMapViewSettings : SerializableObject
  {
    [DataMember]
    public double PickListLayoutGroupItemWidth { get; set; }

    [DataMember]
    public double MapyLayoutGroupItemWidth { get; set; }

    [DataMember]
    public bool PickListViewIsVisible { get; set; }

    [DataMember]
    public string PickListRouteTemplateGridLayout { get; set; }

    [DataMember]
    public string PickListStopTemplateGridLayout { get; set; }

    /// <summary>
    /// Both widths start at the same value of 1.0 and the pick list starts hidden; the two grid
    /// layout strings are not assigned, so they stay null until saved.
    /// </summary>
    public override void SetDefaults()
    {
      PickListLayoutGroupItemWidth = 1.0;
      MapyLayoutGroupItemWidth = 1.0;
      PickListViewIsVisible = false;
    }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
