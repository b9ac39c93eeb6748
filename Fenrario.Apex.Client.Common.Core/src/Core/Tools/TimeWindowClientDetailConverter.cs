using System;

using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Takes a flat list of OpenCloseDetail and ServiceWindowDetail
    /// Returns list of TimeWindowClientDetails, one for each day of the week
    /// </summary>
    /// <typeparam name="TOpenCloseDetail"></typeparam>
    /// <typeparam name="TServiceWindowDetail"></typeparam>
    internal class TimeWindowClientDetailConverter<TOpenCloseDetail, TServiceWindowDetail>
        where TOpenCloseDetail : OpenCloseDetail, new()
        where TServiceWindowDetail : ServiceWindowDetail, new()
    {
        #region Client To Server Stuff

        // Get Open/Close List for Client->Server calls

        /// <summary>
        /// Stack all of the open/close details from the timewindow tab into a single list without duplicates.  Handle days
        /// of the week.  Mark as deleted any open/close that was provided when the tab was loaded but is no longer being shown.  
        /// The presumption is that since the open/close itself has been deleted, all service windows have also been deleted.
        /// </summary>
        public static TOpenCloseDetail[] GetOpenCloseDetails(TimeWindowClientDetail[] clientDetails, TOpenCloseDetail[] originalOpenCloseDetails)
        {
            // Two passes. First, merge the shown details into one open/close per start and span.
            // Then reconcile against the originals so only changes remain. clientDetails must be
            // non-null. With null originals, every merged entry is returned as Add.
            var openCloseDetails = new List<TOpenCloseDetail>();

            foreach (var clientDetail in clientDetails)
            {
                if (clientDetail.Action == ActionType.Delete)
                    continue;

                // Days are not part of this key. Mon 8:00 for 9h and Wed 8:00 for 9h become one
                // entry whose days are combined.
                var openCloseIndex = openCloseDetails.FindIndex(c => c.DailyTimePeriod.StartTime == clientDetail.OpenCloseDetail.DailyTimePeriod.StartTime &&
                                                                     c.DailyTimePeriod.TimeSpan == clientDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan);
                if (openCloseIndex >= 0)
                {
                    openCloseDetails[openCloseIndex].DailyTimePeriod.DaysOfWeek = openCloseDetails[openCloseIndex].DailyTimePeriod.DaysOfWeek.CombineDays(clientDetail.DaysOfWeek);
                }
                else
                {
                    // Build a fresh DailyTimePeriod, because a later merge rewrites DaysOfWeek on
                    // the list item. Sharing the client's period would change the client detail
                    // too.
                    var dailyTimePeriod = new DailyTimePeriod
                    {
                        StartTime = clientDetail.OpenCloseDetail.DailyTimePeriod.StartTime,
                        TimeSpan = clientDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan,
                        DaysOfWeek = clientDetail.DaysOfWeek
                    };

                    var item = new TOpenCloseDetail { Action = ActionType.Add, DailyTimePeriod = dailyTimePeriod };

                    openCloseDetails.Add(item);
                }
            }

            // if order is Modified or Conflicting, 
            // if any open/close was in the original list but is not in the converted list, it should be deleted
            if (originalOpenCloseDetails != null)
            {
                foreach (var detail in originalOpenCloseDetails)
                {
                    // Days are part of this key. A matching original is unchanged, so both drop
                    // out. An unmatched original is returned as Delete. Changing Mon-Fri to
                    // Mon-Sat therefore yields an Add for Mon-Sat and a Delete for Mon-Fri.
                    var index = openCloseDetails.FindIndex(
                        c => c.DailyTimePeriod.StartTime == detail.DailyTimePeriod.StartTime &&
                             c.DailyTimePeriod.TimeSpan == detail.DailyTimePeriod.TimeSpan &&
                             c.DailyTimePeriod.DaysOfWeek == detail.DailyTimePeriod.DaysOfWeek);
                    if (index >= 0)
                        openCloseDetails.RemoveAt(index);
                    else
                    {
                        // This sets Action on the caller's original object, not on a copy. An
                        // original repeating an already matched entry finds nothing left and is
                        // also marked Delete.
                        detail.Action = ActionType.Delete;
                        openCloseDetails.Add(detail);
                    }
                }
            }

            return openCloseDetails.ToArray();
        }

        /// <summary>
        /// Stack all service windows into a single list without duplicates.  Handle service windows that span midnight.  
        /// Mark as deleted the service windows that were provided when the tab was loaded but are no longer being shown.
        /// </summary>
        /// <param name="clientDetails"></param>
        /// <param name="originalServiceWindows"></param>
        /// <returns></returns>
        public static TServiceWindowDetail[] GetServiceWindows(TimeWindowClientDetail[] clientDetails, TServiceWindowDetail[] originalServiceWindows)
        {
            // Same two passes as GetOpenCloseDetails. Windows are pooled across all client
            // details, so identical windows under different open/closes merge into one entry.
            var serviceWindows = new List<TServiceWindowDetail>();

            foreach (var clientDetail in clientDetails)
            {
                if (clientDetail.Action == ActionType.Delete)
                    continue;

                foreach (var serviceWindow in clientDetail.ServiceWindows)
                {
                    // The key includes RequiresMultipleWorkers. The same times with a different
                    // worker flag stay as separate entries.
                    var index = serviceWindows.FindIndex(c => c.DailyTimePeriod.StartTime == serviceWindow.DailyTimePeriod.StartTime &&
                                                              c.DailyTimePeriod.TimeSpan == serviceWindow.DailyTimePeriod.TimeSpan &&
                                                              c.RequiresMultipleWorkers == serviceWindow.RequiresMultipleWorkers);
                    if (index >= 0)
                    {
                        // Handle service windows that span midnight.  The service window should be added to the day
                        // that matches the service windows.  Ex:  8/7 5pm-4:59pm openclose and Monday 9p-12p, Tuesday5a-7a service windows
                        // Serviced for 8/8 Monday 5pm-12:59pm, 9pm-11:59pm; Tuesday 12am-3:59am, 5am-6:59am 
                        if (serviceWindow.DailyTimePeriod.Start < clientDetail.OpenCloseDetail.DailyTimePeriod.Start)
                        {
                            serviceWindows[index].DailyTimePeriod.DaysOfWeek = serviceWindows[index].DailyTimePeriod.DaysOfWeek.CombineDays(clientDetail.DaysOfWeek.ShiftOneDayLater());
                        }
                        else
                        {
                            serviceWindows[index].DailyTimePeriod.DaysOfWeek = serviceWindows[index].DailyTimePeriod.DaysOfWeek.CombineDays(clientDetail.DaysOfWeek);
                        }
                    }
                    else
                    {
                        // serviceWindow doesn't currently exist in list
                        var dailyTimePeriod = new DailyTimePeriod
                        {
                            StartTime = serviceWindow.DailyTimePeriod.StartTime,
                            TimeSpan = serviceWindow.DailyTimePeriod.TimeSpan
                        };

                        // Handle service windows that span midnight.  The service window should be added to the day
                        // that matches the service windows.  Ex:  8/7 5pm-4:59pm openclose and Monday 9p-12p, Tuesday5a-7a service windows
                        // Serviced for 8/8 Monday 5pm-12:59pm, 9pm-11:59pm; Tuesday 12am-3:59am, 5am-6:59am 
                        if (serviceWindow.DailyTimePeriod.Start < clientDetail.OpenCloseDetail.DailyTimePeriod.Start)
                        {
                            dailyTimePeriod.DaysOfWeek = clientDetail.DaysOfWeek.ShiftOneDayLater();
                        }
                        else
                        {
                            dailyTimePeriod.DaysOfWeek = clientDetail.DaysOfWeek;
                        }

                        var item = new TServiceWindowDetail
                        {
                            Action = ActionType.Add,
                            DailyTimePeriod = dailyTimePeriod,
                            RequiresMultipleWorkers = serviceWindow.RequiresMultipleWorkers
                        };

                        serviceWindows.Add(item);
                    }
                }
            }

            if (originalServiceWindows != null)
            {
                foreach (var detail in originalServiceWindows)
                {
                    // Days are part of the key here too, so a window whose days changed comes back
                    // as an Add plus a Delete of the original.
                    var index = serviceWindows.FindIndex(
                        c => c.DailyTimePeriod.StartTime == detail.DailyTimePeriod.StartTime &&
                            c.DailyTimePeriod.TimeSpan == detail.DailyTimePeriod.TimeSpan &&
                            c.DailyTimePeriod.DaysOfWeek == detail.DailyTimePeriod.DaysOfWeek &&
                            c.RequiresMultipleWorkers == detail.RequiresMultipleWorkers);
                    if (index >= 0)
                        serviceWindows.RemoveAt(index);
                    else
                    {
                        detail.Action = ActionType.Delete;
                        serviceWindows.Add(detail);
                    }
                }
            }

            return serviceWindows.ToArray();
        }

        #endregion

        /// <summary>
        /// This runs the other direction. Split every open/close into single-day details and attach
        /// each service window to the day holding it. Then restack days with the same open/close
        /// times and window set. Either input may be null.
        /// </summary>
        public static TimeWindowClientDetail[] GetClientDetails(TOpenCloseDetail[] openCloseDetails, TServiceWindowDetail[] serviceWindows)
        {
            var allClientDetails = new List<TimeWindowClientDetail>();

            // break down open/close by single day ranges
            if (openCloseDetails != null)
            {
                foreach (var openCloseDetail in openCloseDetails)
                {
                    foreach (var daysOfWeek in openCloseDetail.DailyTimePeriod.DaysOfWeek.SplitDays())
                    {
                        var clientDetail = CreateNewClientDetail(openCloseDetail, null, daysOfWeek);
                        allClientDetails.Add(clientDetail);
                    }
                }
            }

            // attach every service window to its respective open/close day
            if (serviceWindows != null)
            {
                foreach (var serviceWindow in serviceWindows)
                {
                    foreach (var item in serviceWindow.DailyTimePeriod.DaysOfWeek.SplitDays())      // not all service windows will be seven days
                    {
                        // Several open/closes can share a day, so every detail containing the
                        // window gets it, not just the first.
                        var clientDetails = allClientDetails.FindAll(c => // find all matching service windows for the day
                            c.DaysOfWeek == item && c.OpenCloseDetail.DailyTimePeriod.Contains(serviceWindow.DailyTimePeriod));
                        foreach (var clientDetail in clientDetails)
                        {
                            AddServiceWindowToDetail(clientDetail, serviceWindow);
                        }
                        // handle service windows that span midnight
                        if (clientDetails.Count == 0)
                        {
                            // Used only when no same-day open/close contains the window. It checks
                            // the previous day's open/close if that one spans midnight, which
                            // undoes the ShiftOneDayLater in GetServiceWindows. A window found in
                            // neither place is attached nowhere.
                            clientDetails = allClientDetails.FindAll(
                                c => c.OpenCloseDetail.DailyTimePeriod.SpansMidnight &&
                                     c.DaysOfWeek == item.ShiftOneDayEarlier() &&
                                     c.OpenCloseDetail.DailyTimePeriod.Contains(serviceWindow.DailyTimePeriod));
                            foreach (var clientDetail in clientDetails)
                            {
                                AddServiceWindowToDetail(clientDetail, serviceWindow);
                            }
                        }
                    }
                }
            }

            // walk through all ClientDetails and stack all matching ones together
            var stackedClientDetails = new List<TimeWindowClientDetail>();
            // The first detail seen absorbs the days of later matches. Mon and Tue 8:00 for 9h,
            // each with a 9:00 window, stack to Mon|Tue. Wed 8:00 for 9h with no window stays
            // separate.
            foreach (var clientDetail in allClientDetails)
            {
                var index = stackedClientDetails.FindIndex(
                    c =>
                    c.OpenCloseDetail.DailyTimePeriod.StartTime == clientDetail.OpenCloseDetail.DailyTimePeriod.StartTime &&
                    c.OpenCloseDetail.DailyTimePeriod.TimeSpan == clientDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan &&
                    CompareServiceWindows(c.ServiceWindows, clientDetail.ServiceWindows));
                if (index >= 0)
                {
                    stackedClientDetails[index].DaysOfWeek =
                        stackedClientDetails[index].DaysOfWeek.CombineDays(clientDetail.DaysOfWeek);
                }
                else
                {
                    stackedClientDetails.Add(clientDetail);
                }
            }

            return stackedClientDetails.ToArray();
        }

        /// <summary>
        /// This comparison ignores order. AddServiceWindowToDetail never stores two windows with
        /// the same start and span. So equal counts, plus finding every item of the first list in
        /// the second, means both lists hold the same windows.
        /// </summary>
        private static bool CompareServiceWindows(List<ServiceWindowDetail> serviceWindowList1, List<ServiceWindowDetail> serviceWindowList2)
        {
            if (serviceWindowList1.Count != serviceWindowList2.Count)
                return false;

            // Every element must be a TServiceWindowDetail, or the foreach cast throws
            // InvalidCastException.
            foreach (TServiceWindowDetail serviceWindow in serviceWindowList1)
            {
                if (serviceWindowList2.FindIndex(c => c.DailyTimePeriod.StartTime == serviceWindow.DailyTimePeriod.StartTime &&
                                                      c.DailyTimePeriod.TimeSpan == serviceWindow.DailyTimePeriod.TimeSpan &&
                                                      c.RequiresMultipleWorkers == serviceWindow.RequiresMultipleWorkers) < 0)
                    return false;
            }

            return true;
        }

        private static void AddServiceWindowToDetail(TimeWindowClientDetail detail, TServiceWindowDetail serviceWindow)
        {
            // The duplicate check ignores RequiresMultipleWorkers. A later window with the same
            // start and span is dropped, and the first one's worker flag is kept.
            if (detail.ServiceWindows.FindIndex(c => c.DailyTimePeriod.StartTime == serviceWindow.DailyTimePeriod.StartTime &&
                                                                c.DailyTimePeriod.TimeSpan == serviceWindow.DailyTimePeriod.TimeSpan) < 0)
            {
                // Copy into a new object so details never share instances with the input windows.
                // This needs the parameterless constructor to create DailyTimePeriod.
                var sw = new TServiceWindowDetail();
                sw.DailyTimePeriod.StartTime = serviceWindow.DailyTimePeriod.StartTime;
                sw.DailyTimePeriod.TimeSpan = serviceWindow.DailyTimePeriod.TimeSpan;
                sw.RequiresMultipleWorkers = serviceWindow.RequiresMultipleWorkers;
                detail.ServiceWindows.Add(sw);
                // sort the service windows by size ascending, largest shouldn't be first
                detail.ServiceWindows.Sort((a, b) => a.DailyTimePeriod.CompareTo(b.DailyTimePeriod));
            }
        }

        private static TimeWindowClientDetail CreateNewClientDetail(OpenCloseDetail openCloseDetail, List<ServiceWindowDetail> serviceWindows, DayOfWeekFlags daysOfWeek)
        {
            // The nested initializers assign into objects that the TimeWindowClientDetail
            // constructor must already have created. Only start and span are copied, because the
            // days come from daysOfWeek.
            var clientDetail = new TimeWindowClientDetail
            {
                DaysOfWeek = daysOfWeek,
                OpenCloseDetail =
                {
                    DailyTimePeriod =
                    {
                        StartTime = openCloseDetail.DailyTimePeriod.StartTime,
                        TimeSpan = openCloseDetail.DailyTimePeriod.TimeSpan
                    }
                }
            };
            // With a null list, ServiceWindows keeps its constructed value. GetClientDetails
            // passes null and later adds to that list.
            if (serviceWindows != null)
            {
                clientDetail.ServiceWindows = new List<ServiceWindowDetail>();
                foreach (var detail in serviceWindows)
                {
                    // The cast throws InvalidCastException for any other element type. The stored
                    // copy is a plain ServiceWindowDetail.
                    var tDetail = (TServiceWindowDetail)detail;
                    var sd = new ServiceWindowDetail();
                    sd.DailyTimePeriod.StartTime = tDetail.DailyTimePeriod.StartTime;
                    sd.DailyTimePeriod.TimeSpan = tDetail.DailyTimePeriod.TimeSpan;
                    sd.RequiresMultipleWorkers = tDetail.RequiresMultipleWorkers;
                    clientDetail.ServiceWindows.Add(sd);
                }
            }
            return clientDetail;
        }
    }
}
