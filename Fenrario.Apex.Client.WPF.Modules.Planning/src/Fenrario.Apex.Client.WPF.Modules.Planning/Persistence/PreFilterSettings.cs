/*
 * Keeps the day-of-week and week selections for the update-delivery-days and update-daily-routes
 * pre-filters as a serializable settings object.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Base.Persistence;
using Fenrario.Base.Temporal;
using DayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Persistence
{
    public class PreFilterSettings : SerializableObject
    {
        [DataMember]
        public DayOfWeekFlags UpdateDeliveryDaysDaysOfWeek;

        [DataMember]
        public bool[] UpdateDeliveryDaysWeeks;

        [DataMember]
        public DayOfWeekFlags UpdateDailyRoutesDayOfWeekFlags;

        [DataMember]
        public bool[] UpdateDailyRoutesWeeks;

        [DataMember]
        public bool SettingsInitialized;

        #region SerializableObject

        public override void SetDefaults()
        {
            // Both week arrays get one entry per cycle week, or a single entry when no session is
            // current, and start all false. Both day flags start at None, so nothing is
            // preselected, and SettingsInitialized stays false.
            int numWeeks = PlanningSessionContext.Current.Session?.CycleWeeks ?? 1;
            UpdateDeliveryDaysDaysOfWeek = DayOfWeekFlags.None;
            UpdateDailyRoutesDayOfWeekFlags = DayOfWeekFlags.None;
            UpdateDeliveryDaysWeeks = new bool[numWeeks];
            UpdateDailyRoutesWeeks = new bool[numWeeks];
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        #endregion
    }
}
