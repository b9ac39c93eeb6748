/*
 * Keeps the speed-assign view's list-view configuration keys, auto-assign switches and dock layout
 * XML as a data-contract settings object.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  [DataContract]
  public class SpeedAssignViewSettings : SerializableObject
  {
    [DataMember]
    public Guid RouteListViewConfigurationKey { get; set; }

    [DataMember]
    public Guid WorkersListViewConfigurationKey { get; set; }

    [DataMember]
    public Guid EquipmentListViewConfigurationKey { get; set; }

    [DataMember]
    public bool AutoAssignEquipment { get; set; }

    [DataMember]
    public bool AutoAssignBuddyEquipment { get; set; }

    [DataMember]
    public bool AutoAssignPreferredWorker { get; set; }

    [DataMember]
    public string DockLayoutXml { get; set; }

    public override void SetDefaults()
    {
      // Every call makes three new random keys, one for each list view, so resetting defaults
      // replaces the keys held before. The auto-assign switches are turned off, and DockLayoutXml
      // is not assigned, so on a new instance it stays null.
      RouteListViewConfigurationKey = Guid.NewGuid();
      WorkersListViewConfigurationKey = Guid.NewGuid();
      EquipmentListViewConfigurationKey = Guid.NewGuid();
      AutoAssignEquipment = false;
      AutoAssignBuddyEquipment = false;
      AutoAssignPreferredWorker = false;
    }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
