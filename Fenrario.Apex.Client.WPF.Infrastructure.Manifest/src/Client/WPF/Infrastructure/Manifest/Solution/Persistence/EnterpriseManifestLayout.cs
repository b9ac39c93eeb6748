/*
 * Stores one layout string as server-persisted data; because SetDefaults does nothing, Layout
 * stays null until it is assigned or loaded.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  [DataContract]
  public class EnterpriseManifestLayout : ServerPersistableData
  {
    [DataMember]
    public string Layout { get; set; }

    public override void SetDefaults()
    {
      // intentionally left empty
    }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
