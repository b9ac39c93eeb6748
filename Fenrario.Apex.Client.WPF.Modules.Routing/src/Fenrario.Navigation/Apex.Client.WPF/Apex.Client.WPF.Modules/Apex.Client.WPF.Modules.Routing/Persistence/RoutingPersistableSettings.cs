#region using

using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Persistence
{
  /// <summary>
  /// Persistable user settings for the routing area.
  /// </summary>
  [DataContract]
  public class RoutingPersistableSettings : ServerPersistableData
  {

    #region Properties

    /// <summary>
    /// RePersistable setting to retrieve the need block for the Create Routes View settings for backward compatible.
    /// 
    /// </summary>
    [DataMember]
    public CreateRoutesViewSettings CreateRoutesViewSettings { get; set; }

    /// <summary>
    /// RePersistable setting to retrieve the need block for the Split Orders View settings for backward compatible.
    /// 
    /// </summary>
    [DataMember]
    public SplitOrdersViewSettings SplitOrdersViewSettings { get; set; }


    /// <summary>
    /// Scoreboard layout for the routing results. SetDefaults only constructs this block and makes
    /// no SetDefaults call on it, so it starts with whatever ScoreboardConfiguration's constructor
    /// leaves.
    /// </summary>
    [DataMember]
    public ScoreboardConfiguration RoutingResultsScoreboardSettings { get; set; }

    /// <summary>
    /// RePersistable setting to retrieve the need block for the save session as Settings for backward compatible.
    /// 
    /// </summary>
    [DataMember]
    public SaveSessionAsViewSettings SaveSessionAsViewSettings { get; set; }

    /// <summary>
    /// RePersistable setting to retrieve the need block for the session edit View settings for backward compatible.
    /// 
    /// </summary>
    [DataMember]
    public SessionEditViewSettings SessionEditViewSettings { get; set; }

    /// <summary>
    /// Defaults to true in SetDefaults, so the prepare-for-next-day message shows until the user's
    /// saved settings say otherwise.
    /// </summary>
    [DataMember]
    public bool ShowPrepareForNextDayMessage { get; set; }

    #endregion

    /// <summary>
    /// Sets the default values of the object if there is no previously saved block in the settings file
    /// </summary>
    /// <remarks>This method is called when the user settings are retrieved from around Apex.</remarks>
    public override void SetDefaults()
    {
      // Each nested block is created before its own SetDefaults runs, so no nested settings object
      // is left null after defaults are applied. Every nested class keeps its own default values.
      CreateRoutesViewSettings = new CreateRoutesViewSettings();
      CreateRoutesViewSettings.SetDefaults();
      SplitOrdersViewSettings = new SplitOrdersViewSettings();
      SplitOrdersViewSettings.SetDefaults();
      RoutingResultsScoreboardSettings = new ScoreboardConfiguration();
      SaveSessionAsViewSettings = new SaveSessionAsViewSettings();
      SaveSessionAsViewSettings.SetDefaults();
      SessionEditViewSettings = new SessionEditViewSettings();
      SessionEditViewSettings.SetDefaults();
      ShowPrepareForNextDayMessage = true;
    }

    #region Overrides

    /// <summary>
    /// The current schema version of this class. Must override to set different value.
    /// </summary>
    protected override int CurrentSchemaVersion
    {
      // Need to update the schema version each time you change the DataContracts of this class 
      // or any of its dependencies.
      get
      {
        // The nested settings classes also report their own schema version, and each of them is
        // also at version 1.
        return SchemaVersion_1;
      }
    }

    #endregion
  }
}
