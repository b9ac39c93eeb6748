#region using

using System.Runtime.Serialization;

using Fenrario.Base.Persistence;


#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Persistence
{
  /// <summary>
  /// Persistable user settings for the split orders dialog.
  /// </summary>
  [DataContract]
  public class SplitOrdersViewSettings : SerializableObject
  {
    /// <summary>
    /// Controls whether or not the automatic splitting is done by percentage or by size.
    /// </summary>
    [DataMember]
    public bool SplitByPercentage { get; set; }

    /// <summary>
    /// Sets the default values of the object if there is no previously saved block in the settings file
    /// </summary>
    /// <remarks>This method is called when the user settings are retrieved from around Apex.</remarks>
    public override void SetDefaults()
    {
      // True splits by percentage and false splits by size. Percentage is the default.
      SplitByPercentage = true;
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
