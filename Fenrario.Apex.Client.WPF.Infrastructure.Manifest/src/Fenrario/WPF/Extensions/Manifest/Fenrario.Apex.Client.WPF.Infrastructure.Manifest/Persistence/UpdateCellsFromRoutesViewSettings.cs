/*
 * Persists a set of on/off flags, one for each attribute an update of cells from routes may copy:
 * color, worker, equipment, worker equipment, description, maximum time, maximum travel time,
 * preferred time, start time and area.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    [DataContract]
    public class UpdateCellsFromRoutesViewSettings : SerializableObject
    {
        #region Persisted Properties

        [DataMember]
        public bool SetColor { get; set; }

        [DataMember]
        public bool SetWorker { get; set; }
        [DataMember]
        public bool SetEquipment { get; set; }
        [DataMember]
        public bool SetWorkerEquipment { get; set; }

        [DataMember]
        public bool SetDescription { get; set; }
        [DataMember]
        public bool SetMaxTime { get; set; }
        [DataMember]
        public bool SetMaxTravelTime { get; set; }
        [DataMember]
        public bool SetPreferredTime { get; set; }
        [DataMember]
        public bool SetStartTime { get; set; }

        [DataMember]
        public bool SetArea { get; set; }

        #endregion

        /// <summary>
        /// Sets nothing, so all ten flags start false.
        /// </summary>
        public override void SetDefaults()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
