using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  /// <summary>
  /// Class that encapsulates the properties used for cascade schedule user preference persistence.
  /// </summary>
  [DataContract]
  public class CascadeScheduleUserPreference : ServerPersistableData
  {
    [DataMember]
    public Dictionary<long, long?> LastSelectedSessionKeys { get; set; }

    [DataMember]
    public bool UpdateExistingDailyOrdersByUser { get; set; }

    [DataMember]
    public bool IncludeUnassignedAndUnroutedOrdersByUser{ get; set; }

    /// <summary>
    /// Sets the related object's default property values.
    /// </summary>
    public override void SetDefaults()
    {
      // Starts as an empty dictionary rather than null, so entries can be added without a null
      // check. Values are nullable, so a key may hold no session key.
      LastSelectedSessionKeys = new Dictionary<long, long?>();
      UpdateExistingDailyOrdersByUser = false;
      IncludeUnassignedAndUnroutedOrdersByUser = false;
    }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
