using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// TimeWindowClientDetail object is a logical wrapper aggregating data for TimeWindows entity 
    /// to be used for display.
    /// </summary>
    [Serializable]
    public class TimeWindowClientDetail : DomainEntity
    {
        private DayOfWeekFlags _daysOfWeek;
        private OpenCloseDetail _openCloseDetail;
        private List<ServiceWindowDetail> _serviceWindows;

        /// <summary>
        /// Default ctor
        /// </summary>
        public TimeWindowClientDetail()
        {
            _openCloseDetail = new OpenCloseDetail();
            _serviceWindows = new List<ServiceWindowDetail>();
            // A new window applies to every day until its days are narrowed.
            _daysOfWeek = DayOfWeekFlags.All;
        }

        /// <summary>
        /// DaysOfWeek
        /// </summary>
        public DayOfWeekFlags DaysOfWeek { get { return _daysOfWeek; } set { _daysOfWeek = value; } }

        /// <summary>
        /// OpenCloseDetail
        /// </summary>
        public OpenCloseDetail OpenCloseDetail
        {
            get { return _openCloseDetail; }
            set { _openCloseDetail = value; }
        }

        /// <summary>
        /// ServiceWindows
        /// </summary>
        public List<ServiceWindowDetail> ServiceWindows
        {
            get { return _serviceWindows; }
            set { _serviceWindows = value; }
        }

        /// <summary>
        /// Open/Close string
        /// </summary>
        public string OpenCloseString { get { return _openCloseDetail.DailyTimePeriod.ToString(); } }

        /// <summary>
        /// Checks for time Window Conflicts.
        /// </summary>
        /// <param name="otherDetail">Time window client detail.</param>
        /// <returns>True if conflict.</returns>
        public bool HasConflict(TimeWindowClientDetail otherDetail)
        {
            // otherDetail must not be null; its members are read without a check.
            bool found = false;

            // Any shared day counts as a conflict without comparing times, even when the periods
            // on those days do not overlap.
            if (DaysOfWeek.HasSharedDays(otherDetail.DaysOfWeek) == true)
            {
                found = true;
            }
            else
            {
                var daily = OpenCloseDetail.DailyTimePeriod;
                var otherDaily = otherDetail.OpenCloseDetail.DailyTimePeriod;

                // Consider the possibility that a time window spans a day change and conflicts with another
                // time window set on the days of the spanning day. Example:
                //  - Window 1: Mon 10:00pm - 2:00am
                //  - Window 2: Tue 1:00am - 3:00am
                if (daily.SpansMidnight == true)
                {
                    // If the first window ends after the beginning of the next one.
                    if (daily.End > otherDaily.Start && DaysOfWeek.ShiftOneDayLater().HasSharedDays(otherDetail.DaysOfWeek))
                    {
                        found = true;
                    }
                }
                
                // Mirrors the check above with the roles swapped. Example: another window on Sun
                // 11:00pm - 1:00am conflicts with this one on Mon 12:30am - 4:00am, since 1:00am
                // is after 12:30am.
                if (otherDaily.SpansMidnight == true)
                {
                    // If the other window ends after the beginning of this one.
                    if (otherDaily.End > daily.Start)
                    {
                        var shifted = otherDetail.DaysOfWeek.ShiftOneDayLater();
                        if (DaysOfWeek.HasSharedDays(shifted))
                        {
                            found = true;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// DaysOfWeek ValidationRule
        /// </summary>
        public static Validation.DaysOfWeekValidationRule DaysOfWeekValidator = new Validation.DaysOfWeekValidationRule
            {
                Required = true,
                ValidatedProperty = Resources.ProjectResources.DaysOfTheWeekCaption
            };
    }
}
