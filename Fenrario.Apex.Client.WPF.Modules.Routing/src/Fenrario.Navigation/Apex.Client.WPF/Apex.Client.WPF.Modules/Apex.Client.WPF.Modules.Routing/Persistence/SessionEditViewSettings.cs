#region using

using System.Runtime.Serialization;

using Fenrario.Base.Persistence;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Persistence
{
  /// <summary>
  /// Persistable user settings for the session edit dialog.
  /// </summary>
  [DataContract]
  public class SessionEditViewSettings : SerializableObject
  {
    /// <summary>
    /// Value that represents the current Number of Day(s) .
    /// </summary>
    [DataMember]
    public int NumberOfDays;

    /// <summary>
    /// Sets the default values of the object if there is no previously saved block in the settings file
    /// </summary>
    /// <remarks>This method is called when the user settings are retrieved from around Apex.</remarks>
    public override void SetDefaults()
    {
      // One day by default. Nothing here range-checks the value, so a persisted zero or negative
      // value is loaded unchanged.
      NumberOfDays = 1;
    }

    #region Overrides

    /// <summary>
    /// <see cref="SerializableObject.CurrentSchemaVersion"/>
    /// </summary>
    protected override int CurrentSchemaVersion
    {
      get { return SchemaVersion_1; }
    }

    #endregion
  }
}
