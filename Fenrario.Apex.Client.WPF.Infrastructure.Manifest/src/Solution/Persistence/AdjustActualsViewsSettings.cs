/*
 * Keeps three grid layout strings for the adjust-actuals views, persisted through
 * SerializableObject; the empty SetDefaults leaves each one null until a layout is saved or
 * loaded.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  [DataContract]
  public class AdjustActualsViewsSettings : SerializableObject
  {
    [DataMember]
    public string AdjustRouteActualsGridLayout { get; set; }

    [DataMember]
    public string AdjustOrderActualsGridLayout { get; set; }

    [DataMember]
    public string AdjustLineItemActualsGridLayout { get; set; }
        
    public override void SetDefaults()
    {
    }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
