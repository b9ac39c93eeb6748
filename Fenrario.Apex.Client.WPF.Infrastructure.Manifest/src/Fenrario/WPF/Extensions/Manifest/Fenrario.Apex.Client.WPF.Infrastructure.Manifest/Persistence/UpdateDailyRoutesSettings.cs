/*
 * Persists four on/off options for updating daily routes: creating a single session, clearing the
 * session before the update, moving to dispatch, and updating delivery days.
 */
using Fenrario.Base.Persistence;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    public class UpdateDailyRoutesSettings : SerializableObject
    {
        #region Persisted Properties

        [DataMember]
        public bool CreateSingleSession { get; set; }

        [DataMember]
        public bool ClearSessionPriorToUpdate { get; set; }
        
        [DataMember]
        public bool MoveToDispatch { get; set; }

        [DataMember]
        public bool UpdateDeliveryDays { get; set; }

        #endregion

        /// <summary>
        /// Only single-session creation starts on; the other three options start off.
        /// </summary>
        public override void SetDefaults()
        {
            this.CreateSingleSession = true;
            this.ClearSessionPriorToUpdate = false;
            this.MoveToDispatch = false;
            this.UpdateDeliveryDays = false;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
