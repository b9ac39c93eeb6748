/*
 * Holds the user's choices for creating cells from routes as a data-contract object that is
 * persisted through its SerializableObject base.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  [DataContract]
  public class CreateCellsFromRoutesViewSettings : SerializableObject
  {
    [DataMember]
    public bool AddCellsToCellSet { get; set; }

    [DataMember]
    public bool CreateNewCellSet { get; set; }

    [DataMember]
    public bool SetColor { get; set; }

    [DataMember]
    public bool SetWorker { get; set; }

    [DataMember]
    public bool SetEquipment { get; set; }

    [DataMember]
    public bool SetWorkerEquipment { get; set; }

    [DataMember]
    public bool SetDescription{ get; set; }

    [DataMember]
    public bool SetMaxTime { get; set; }
        
    [DataMember]
    public bool SetMaxTravelTime { get; set; }

    [DataMember]
    public bool SetPreferredTime { get; set; }

    [DataMember]
    public bool SetStartTime { get; set; }

    [DataMember]
    public bool SetDeliveryDays { get; set; }

    /// <summary>
    /// Turns on only the cell-set and delivery-day options; the other flags are not assigned here,
    /// so on a new instance they stay at the bool default of false.
    /// </summary>
    public override void SetDefaults()
    {
      AddCellsToCellSet = true;
      CreateNewCellSet = true;
      SetDeliveryDays = true;
     }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
