#region using

using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Persistence
{
  /// <summary>
  /// Persistable user settings for the save session as dialog.
  /// </summary>
  [DataContract]
  public class SaveSessionAsViewSettings : SerializableObject
  {
    /// <summary>
    /// Controls the sesica mode of the save session as dialog.
    /// </summary>
    [DataMember]
    public SessionMode RoutingSessionMode;

    /// <summary>
    /// Controls whether or not the active routes check box is selected in the save session as dialog.
    /// </summary>
    [DataMember]
    public bool ActiveRoutes;

    /// <summary>
    /// Controls whether or not the archived routes check box is selected in the save session as dialog.
    /// </summary>
    [DataMember]
    public bool ArchivedRoutes;

    /// <summary>
    /// Controls whether or not the built routes check box is selected in the save session as dialog.
    /// </summary>
    [DataMember]
    public bool BuiltRoutes;

    /// <summary>
    /// Controls whether or not the dispatched routes check box is Selected in the save session as dialog.
    /// </summary>
    [DataMember]
    public bool DispatchedRoutes;

    /// <summary>
    /// Controls whether or not the unassigned orders check box is Selected in the save session as dialog.
    /// </summary>
    [DataMember]
    public bool UnassignedOrders;

    /// <summary>
    /// Controls whether or not the unassign all orders check box is Selected in the save session as dialog.
    /// </summary>
    [DataMember]
    public bool UnassignAllOrders;

    /// <summary>
    /// Sets the default values of the object if there is no previously saved block in the settings file
    /// </summary>
    /// <remarks>This method is called when the user settings are retrieved from around Apex.</remarks>
    public override void SetDefaults()
    {
      // Defaults select Editing mode and check every route and order category.
      RoutingSessionMode = SessionMode.Editing;
      ActiveRoutes = true;
      ArchivedRoutes = true;
      BuiltRoutes = true;
      DispatchedRoutes = true;
      UnassignedOrders = true;
      // UnassignAllOrders is the only check box that starts cleared.
      UnassignAllOrders = false;
    }

    #region Overrides

    /// <summary>
    /// <see cref="SerializableObject.CurrentSchemaVersion"/>
    /// </summary>
    protected override int CurrentSchemaVersion
    {
      // Bump this when a field is added, renamed or removed here. RoutingPersistableSettings holds
      // this block, so its version falls under the same rule.
      get { return SchemaVersion_1; }
    }

    #endregion
  }
}
