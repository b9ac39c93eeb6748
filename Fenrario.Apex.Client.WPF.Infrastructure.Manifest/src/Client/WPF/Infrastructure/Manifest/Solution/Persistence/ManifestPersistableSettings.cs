/*
 * Gathers the saved settings of many manifest views into one server-persisted object, with one
 * data-contract property per view. Each nested settings type keeps its own defaults and schema
 * version, and this class only builds them. Calling SetDefaults here resets every view at once,
 * which also pulls in each nested type's behaviour, such as the region time zone lookup in
 * RouteTimelineViewSettings.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  [DataContract]
  public class ManifestPersistableSettings : ServerPersistableData
  {
    [DataMember]
    public AdjustActualsViewsSettings AdjustActualsViewsSettings { get; set; }

    [DataMember]
    public ManifestViewSettings ManifestViewSettings { get; set; }

    [DataMember]
    public AdjustServiceTimeViewSettings AdjustServiceTimeViewSettings { get; set; }

    [DataMember]
    public CreateCellsFromRoutesViewSettings CreateCellsFromRoutesViewSettings { get; set; }

    [DataMember]
    public UpdateCellsFromRoutesViewSettings UpdateCellsFromRoutesViewSettings { get; set; }

    [DataMember]
    public RouteMapViewSettings RouteMapViewSettings { get; set; }

    [DataMember]
    public RouteTemplateMapViewSettings RouteTemplateMapViewSettings { get; set; }

    [DataMember]
    public TerritoryMapViewSettings TerritoryMapViewSettings { get; set; }

    [DataMember]
    public RouteEditViewSettings RouteEditViewSettings { get; set; }

    [DataMember]
    public RouteTemplateManifestLocationsViewSettings RouteTemplateManifestLocationsViewSettings { get; set; }

    [DataMember]
    public SpeedAssignViewSettings SpeedAssignViewSettings { get; set; }

    [DataMember]
    public RouteTimelineViewSettings RouteTimelineViewSettings { get; set; }

    [DataMember]
    public UnassignedOrderMasterDetailViewSettings UnassignedOrderMasterDetailViewSettings { get; set; }

    [DataMember]
    public UpdateDailyRoutesSettings UpdateDailyRoutesSettings { get; set; }

    [DataMember]
    public StopQueryListViewSettings StopQueryListViewSettings { get; set; }


    /// <summary>
    /// Gives every one of the fifteen properties a new instance and then runs that instance's own
    /// SetDefaults, so no member is left null after this call. Any settings already held are
    /// replaced, not merged. A property added to the class must also be added here, or it stays
    /// null on fresh settings.
    /// </summary>
    public override void SetDefaults()
    {
      ManifestViewSettings = new ManifestViewSettings();
      ManifestViewSettings.SetDefaults();

      AdjustServiceTimeViewSettings = new AdjustServiceTimeViewSettings();
      AdjustServiceTimeViewSettings.SetDefaults();

      CreateCellsFromRoutesViewSettings = new CreateCellsFromRoutesViewSettings();
      CreateCellsFromRoutesViewSettings.SetDefaults();

      UpdateCellsFromRoutesViewSettings = new UpdateCellsFromRoutesViewSettings();
      UpdateCellsFromRoutesViewSettings.SetDefaults();

      RouteMapViewSettings = new RouteMapViewSettings();
      RouteMapViewSettings.SetDefaults();

      TerritoryMapViewSettings = new TerritoryMapViewSettings();
      TerritoryMapViewSettings.SetDefaults();

      RouteEditViewSettings = new RouteEditViewSettings();
      RouteEditViewSettings.SetDefaults();

      RouteTemplateManifestLocationsViewSettings = new RouteTemplateManifestLocationsViewSettings();
      RouteTemplateManifestLocationsViewSettings.SetDefaults();

      // SpeedAssignViewSettings creates new Guid keys in its SetDefaults, so each reset here
      // replaces its list-view configuration keys.
      SpeedAssignViewSettings = new SpeedAssignViewSettings();
      SpeedAssignViewSettings.SetDefaults();

      // RouteTimelineViewSettings reads SingleRegionContext.CurrentRegionTimeZone in its
      // SetDefaults, so the region context must be ready before this method runs.
      RouteTimelineViewSettings = new RouteTimelineViewSettings();
      RouteTimelineViewSettings.SetDefaults();

      AdjustActualsViewsSettings = new AdjustActualsViewsSettings();
      AdjustActualsViewsSettings.SetDefaults();

      UnassignedOrderMasterDetailViewSettings = new UnassignedOrderMasterDetailViewSettings();
      UnassignedOrderMasterDetailViewSettings.SetDefaults();

      UpdateDailyRoutesSettings = new UpdateDailyRoutesSettings();
      UpdateDailyRoutesSettings.SetDefaults();

      RouteTemplateMapViewSettings = new RouteTemplateMapViewSettings();
      RouteTemplateMapViewSettings.SetDefaults();

      StopQueryListViewSettings = new StopQueryListViewSettings();
      StopQueryListViewSettings.SetDefaults();
    }

    /// <summary>
    /// Reports schema version 1 to the ServerPersistableData base, separate from the versions that
    /// the nested settings objects report.
    /// </summary>
    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
