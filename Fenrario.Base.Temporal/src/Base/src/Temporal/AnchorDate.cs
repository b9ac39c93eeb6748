/*
 * Maps timestamps to whole hours counted from midnight 1 January 2000 and back; the cast truncates
 * toward zero, so 30 minutes either side of the anchor both give hour 0.
 */
using System;


namespace Fenrario.Base.Temporal
{
    public static class AnchorDate
    {
        public static Int32 ConvertTimestampToHour(DateTime timestamp)
        {
            Double totalHours = timestamp.Subtract(_anchorDate).TotalHours;
            return (Int32)totalHours;
        }

        public static DateTime ConvertHourToTimestamp(Int32 hour)
        {
            return _anchorDate.AddHours(hour);
        }

        private static readonly DateTime _anchorDate = new DateTime(2000, 1, 1);
    }
}
