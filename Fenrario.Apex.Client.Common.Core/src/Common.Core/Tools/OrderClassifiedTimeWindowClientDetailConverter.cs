using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;


namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Converts arrays of OrderClassifiedOpenCloseDetail and OrderClassifiedServiceWindowDetail into a 
    /// convenient OrderClassifiedTimeWindowClientDetail and vice-versa.
    /// </summary>
    /// <typeparam name="TOpenCloseDetail">OrderClassifiedOpenCloseDetail type</typeparam>
    /// <typeparam name="TServiceWindowDetail">OrderClassifiedServiceWindowDetail type</typeparam>
    internal class OrderClassifiedTimeWindowClientDetailConverter<TOpenCloseDetail, TServiceWindowDetail> 
        where TOpenCloseDetail : OrderClassifiedOpenCloseDetail, new()
        where TServiceWindowDetail : OrderClassifiedServiceWindowDetail, new()
    {
        /// <summary>
        /// Get an array of OpenCloseDetails based on the supplied client details using the supplied original OpenCloseDetails 
        /// to determine OpenCloseDetail action types.
        /// </summary>
        /// <param name="clientDetails">Client details containing DayOfWeek information for OpenCloseDetails.</param>
        /// <param name="originalOpenCloseDetails">The original OpenCloseDetails before the supplied client details were created and modified.</param>
        /// <returns>An OpenCloseDetail array.</returns>
        public static TOpenCloseDetail[] GetOpenCloseDetails(OrderClassifiedTimeWindowClientDetail[] clientDetails, TOpenCloseDetail[] originalOpenCloseDetails)
        {
            // clientDetails must not be null, but originalOpenCloseDetails may be. The desired
            // list is built first, then compared against the originals.
            List<TOpenCloseDetail> openCloseDetails = new List<TOpenCloseDetail>();

            // iterate over all non-deleted client details and add combine unique time-blocks into a single list
            foreach (OrderClassifiedTimeWindowClientDetail clientDetail in clientDetails)
            {
                // A deleted client detail adds nothing here, so an original matching it falls
                // through to the Delete branch below.
                if (clientDetail.Action == ActionType.Delete)
                {
                    continue;
                }

                // Days are left out of the match so that equal periods merge. For example, Mon
                // 08:00 for 9h and Wed 08:00 for 9h become one detail for Mon|Wed.
                int index = openCloseDetails.FindIndex(c => c.OrderClassEntityKey == clientDetail.OrderClassEntityKey &&
                    c.DailyTimePeriod.StartTime == clientDetail.OpenCloseDetail.DailyTimePeriod.StartTime &&
                    c.DailyTimePeriod.TimeSpan == clientDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan);

                if (index >= 0)
                {
                    openCloseDetails[index].DailyTimePeriod.DaysOfWeek = 
                        openCloseDetails[index].DailyTimePeriod.DaysOfWeek.CombineDays(clientDetail.DaysOfWeek);
                }
                else
                {
                    var newTimePeriod = new DailyTimePeriod()
                    {
                        StartTime = clientDetail.OpenCloseDetail.DailyTimePeriod.StartTime,
                        TimeSpan = clientDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan,
                        DaysOfWeek = clientDetail.DaysOfWeek
                    };

                    // Every built entry starts as Add. The comparison below removes the ones that
                    // equal an original.
                    var newOpenCloseDetail = new TOpenCloseDetail()
                    {
                        Action = ActionType.Add,
                        OrderClassEntityKey = clientDetail.OrderClassEntityKey,
                        DailyTimePeriod = newTimePeriod
                    };

                    openCloseDetails.Add(newOpenCloseDetail);
                }
            }

            // With null originals, every entry is returned as Add.
            if (originalOpenCloseDetails != null)
            {
                foreach (TOpenCloseDetail detail in originalOpenCloseDetails)
                {
                    // An original that equals a built entry in key, start, span and days is
                    // unchanged, so both are dropped. RemoveAt takes only the first such match.
                    int index = openCloseDetails.FindIndex(c => c.OrderClassEntityKey == detail.OrderClassEntityKey &&
                        c.DailyTimePeriod.StartTime == detail.DailyTimePeriod.StartTime &&
                        c.DailyTimePeriod.TimeSpan == detail.DailyTimePeriod.TimeSpan &&
                        c.DailyTimePeriod.DaysOfWeek == detail.DailyTimePeriod.DaysOfWeek);
                    if (index >= 0)
                    {
                        openCloseDetails.RemoveAt(index);
                    }
                    else
                    {
                        // The caller's original object is changed in place and returned with a
                        // Delete action. An edited period therefore yields a new Add and the old
                        // entry as Delete. For example, Mon becoming Mon|Tue gives Add Mon|Tue and
                        // Delete Mon.
                        detail.Action = ActionType.Delete;
                        openCloseDetails.Add(detail);
                    }
                }
            }

            // Adds come before deletes in the result.
            return openCloseDetails.ToArray();
        }

        /// <summary>
        /// Get an array of ServiceWindowDetails based on the supplied client details using the supplied original ServiceWindowDetails 
        /// to determine ServiceWindowDetail action types.
        /// </summary>
        /// <param name="clientDetails">Client details containing DayOfWeek information for ServiceWindowDetails.</param>
        /// <param name="originalServiceWindows">The original ServiceWindowDetails before the supplied client details were created and modified.</param>
        /// <returns>An ServiceWindowDetail array.</returns>
        public static TServiceWindowDetail[] GetServiceWindows(OrderClassifiedTimeWindowClientDetail[] clientDetails, TServiceWindowDetail[] originalServiceWindows)
        {
            List<TServiceWindowDetail> serviceWindows = new List<TServiceWindowDetail>();

            foreach (OrderClassifiedTimeWindowClientDetail clientDetail in clientDetails)
            {
                if (clientDetail.Action == ActionType.Delete)
                {
                    continue;
                }

                foreach (ServiceWindowDetail serviceWindow in clientDetail.ServiceWindows)
                {
                    // RequiresMultipleWorkers is part of the match, so windows differing only in
                    // that flag stay separate.
                    int index = serviceWindows.FindIndex(c => c.OrderClassEntityKey == clientDetail.OrderClassEntityKey &&
                        c.DailyTimePeriod.StartTime == serviceWindow.DailyTimePeriod.StartTime &&
                        c.DailyTimePeriod.TimeSpan == serviceWindow.DailyTimePeriod.TimeSpan &&
                        c.RequiresMultipleWorkers == serviceWindow.RequiresMultipleWorkers);
                    if (index >= 0)
                    {
                        // A window that starts earlier in the day than its open/close period lies
                        // past midnight of an overnight period, so it belongs to the following
                        // day. For example, open Mon 22:00 for 6h with a window at 01:00 gives
                        // Tue.
                        if (serviceWindow.DailyTimePeriod.Start < clientDetail.OpenCloseDetail.DailyTimePeriod.Start)
                        {
                            serviceWindows[index].DailyTimePeriod.DaysOfWeek = serviceWindows[index].DailyTimePeriod.DaysOfWeek
                                       .CombineDays(clientDetail.DaysOfWeek.ShiftOneDayLater());
                        }
                        else
                        {
                            serviceWindows[index].DailyTimePeriod.DaysOfWeek = serviceWindows[index].DailyTimePeriod.DaysOfWeek
                                .CombineDays(clientDetail.DaysOfWeek);
                        }
                    }
                    else
                    {
                        // DaysOfWeek is set below because it depends on whether the day shifts.
                        var newTimePeriod = new DailyTimePeriod()
                        {
                            StartTime = serviceWindow.DailyTimePeriod.StartTime,
                            TimeSpan = serviceWindow.DailyTimePeriod.TimeSpan
                        };

                        if (serviceWindow.DailyTimePeriod.Start < clientDetail.OpenCloseDetail.DailyTimePeriod.Start)
                        {
                            newTimePeriod.DaysOfWeek = clientDetail.DaysOfWeek.ShiftOneDayLater();
                        }
                        else
                        {
                            newTimePeriod.DaysOfWeek = clientDetail.DaysOfWeek;
                        }

                        var newServiceWindowDetail = new TServiceWindowDetail()
                        {
                            Action = ActionType.Add,
                            OrderClassEntityKey = clientDetail.OrderClassEntityKey,
                            DailyTimePeriod = newTimePeriod,
                            RequiresMultipleWorkers = serviceWindow.RequiresMultipleWorkers
                        };

                        serviceWindows.Add(newServiceWindowDetail);
                    }
                }
            }

            // This is the same comparison as for open/close details, with RequiresMultipleWorkers
            // added to the match. Originals are likewise changed in place when marked Delete.
            if (originalServiceWindows != null)
            {
                foreach (TServiceWindowDetail detail in originalServiceWindows)
                {
                    int index = serviceWindows.FindIndex(c => c.OrderClassEntityKey == detail.OrderClassEntityKey &&
                        c.DailyTimePeriod.StartTime == detail.DailyTimePeriod.StartTime &&
                        c.DailyTimePeriod.TimeSpan == detail.DailyTimePeriod.TimeSpan &&
                        c.DailyTimePeriod.DaysOfWeek == detail.DailyTimePeriod.DaysOfWeek &&
                        c.RequiresMultipleWorkers == detail.RequiresMultipleWorkers);
                    if (index >= 0)
                    {
                        serviceWindows.RemoveAt(index);
                    }
                    else
                    {
                        detail.Action = ActionType.Delete;
                        serviceWindows.Add(detail);
                    }
                }
            }

            return serviceWindows.ToArray();
        }

        /// <summary>
        /// Get an array of client details from the supplied original OpenCloseDetails and ServiceWindowDetails.
        /// </summary>
        /// <param name="openCloseDetails">The original OpenCloseDetails to use when combining.</param>
        /// <param name="serviceWindows">The original ServiceWindowDetails to use when combining.</param>
        /// <returns>Light-weight objects containing OpenCloseDetail and ServiceWindowDetail information.</returns>
        public static OrderClassifiedTimeWindowClientDetail[] GetClientDetails(TOpenCloseDetail[] openCloseDetails, TServiceWindowDetail[] serviceWindows)
        {
            // This reverses the two methods above. It splits details into single days, attaches
            // windows to each day, then re-merges days that have identical periods and window
            // sets.
            List<OrderClassifiedTimeWindowClientDetail> clientDetails = new List<OrderClassifiedTimeWindowClientDetail>();

            // convert each OpenCloseDetail to several client details if it has more than one value, in the 
            // DaysOfWeek flags, set; this forces us to check all the remaining time blocks in the collection
            if (openCloseDetails != null)
            {
                foreach (TOpenCloseDetail openCloseDetail in openCloseDetails)
                {
                    // Each day gets its own client detail so windows can be matched per day. For
                    // example, Mon|Wed|Fri gives three details.
                    var individualDaysOfWeek = openCloseDetail.DailyTimePeriod.DaysOfWeek.SplitDays();
                    foreach (DayOfWeekFlags individualDayOfWeek in individualDaysOfWeek)
                    {
                        // Null windows leaves ServiceWindows as the new detail's constructor
                        // provides it. Windows are attached in the next loop.
                        var newClientDetail = CreateNewClientDetail(openCloseDetail.OrderClassEntityKey, openCloseDetail, null, individualDayOfWeek);
                        clientDetails.Add(newClientDetail);
                    }
                }
            }

            // iterate over the service windows and replace each single client details
            //  with several client details for each time block
            if (serviceWindows != null)
            {
                foreach (TServiceWindowDetail serviceWindow in serviceWindows)
                {
                    var individualDaysOfWeek = serviceWindow.DailyTimePeriod.DaysOfWeek.SplitDays();

                    foreach (DayOfWeekFlags day in individualDaysOfWeek)
                    {
                        // The window goes to every same-day detail of the same order class whose
                        // period contains it.
                        List<OrderClassifiedTimeWindowClientDetail> matchingClientDetails = clientDetails.
                            FindAll(c => 
                                c.OrderClassEntityKey == serviceWindow.OrderClassEntityKey && 
                                c.DaysOfWeek == day && 
                                c.OpenCloseDetail.DailyTimePeriod.Contains(serviceWindow.DailyTimePeriod));

                        foreach (OrderClassifiedTimeWindowClientDetail clientDetail in matchingClientDetails)
                        {
                            AddServiceWindowToDetail(clientDetail, serviceWindow);
                        }

                        // This fallback is tried only when no same-day detail matched. It mirrors
                        // ShiftOneDayLater above: a window on Tue 01:00 for 1h lands on a Mon
                        // 22:00 for 6h period that spans midnight. A window matching neither check
                        // is dropped.
                        if (matchingClientDetails.Count == 0)
                        {
                            matchingClientDetails = clientDetails.
                                FindAll(c => 
                                    c.OrderClassEntityKey == serviceWindow.OrderClassEntityKey && 
                                    c.OpenCloseDetail.DailyTimePeriod.SpansMidnight && 
                                    c.DaysOfWeek == day.ShiftOneDayEarlier() && 
                                    c.OpenCloseDetail.DailyTimePeriod.Contains(serviceWindow.DailyTimePeriod));

                            foreach (OrderClassifiedTimeWindowClientDetail clientDetail in matchingClientDetails)
                            {
                                AddServiceWindowToDetail(clientDetail, serviceWindow);
                            }
                        }
                    }
                }
            }

            // combine matching client details
            List<OrderClassifiedTimeWindowClientDetail> finalClientDetails = new List<OrderClassifiedTimeWindowClientDetail>();
            // Details merge only when key, start, span and window set are all equal. For example,
            // Mon and Wed 08:00 for 9h with the same windows become Mon|Wed, while different
            // windows keep them apart.
            foreach (OrderClassifiedTimeWindowClientDetail clientDetail in clientDetails)
            {
                int index = finalClientDetails.FindIndex(c => 
                    c.OrderClassEntityKey == clientDetail.OrderClassEntityKey &&
                    c.OpenCloseDetail.DailyTimePeriod.StartTime == clientDetail.OpenCloseDetail.DailyTimePeriod.StartTime &&
                    c.OpenCloseDetail.DailyTimePeriod.TimeSpan == clientDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan &&
                    CompareServiceWindows(c.ServiceWindows, clientDetail.ServiceWindows));

                if (index >= 0)
                {
                    // The first matching detail is kept, and its DaysOfWeek is changed in place.
                    finalClientDetails[index].DaysOfWeek = 
                        finalClientDetails[index].DaysOfWeek.CombineDays(clientDetail.DaysOfWeek);
                }
                else
                {
                    finalClientDetails.Add(clientDetail);
                }
            }

            return finalClientDetails.ToArray();
        }

        /// <summary>
        /// Compare two service window lists for matching service windows.
        /// </summary>
        /// <param name="serviceWindowList1">The first service windows list to compare.</param>
        /// <param name="serviceWindowList2">The second service windows list to compare.</param>
        /// <returns>True if the lists match.</returns>
        private static bool CompareServiceWindows(List<ServiceWindowDetail> serviceWindowList1, List<ServiceWindowDetail> serviceWindowList2)
        {
            // The counts must match, and each window in the first list must be found in the second
            // by start, span and RequiresMultipleWorkers. Order does not matter.
            if (serviceWindowList1.Count != serviceWindowList2.Count)
            {
                return false;
            }

            // foreach casts each element to TServiceWindowDetail, so any other element type throws
            // InvalidCastException.
            foreach (TServiceWindowDetail serviceWindow in serviceWindowList1)
            {
                int index = serviceWindowList2.FindIndex(c => c.DailyTimePeriod.StartTime == serviceWindow.DailyTimePeriod.StartTime &&
                    c.DailyTimePeriod.TimeSpan == serviceWindow.DailyTimePeriod.TimeSpan &&
                    c.RequiresMultipleWorkers == serviceWindow.RequiresMultipleWorkers);

                if (index < 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Add a service window detail object to an existing client detail object.
        /// </summary>
        /// <param name="detail">The client detail object to add to.</param>
        /// <param name="serviceWindow">The service window detail object to add with.</param>
        private static void AddServiceWindowToDetail(OrderClassifiedTimeWindowClientDetail detail, TServiceWindowDetail serviceWindow)
        {
            // Duplicates are checked by start and span only. A later window with the same times
            // but a different RequiresMultipleWorkers is ignored, so the first one wins.
            int index = detail.ServiceWindows.FindIndex(c => c.DailyTimePeriod.StartTime == serviceWindow.DailyTimePeriod.StartTime &&
                c.DailyTimePeriod.TimeSpan == serviceWindow.DailyTimePeriod.TimeSpan);

            if (index < 0)
            {
                // A copy is stored rather than the shared instance. Days are not copied because
                // the client detail's DaysOfWeek carries the day. The constructor must create
                // DailyTimePeriod.
                TServiceWindowDetail newServiceWindow = new TServiceWindowDetail();
                newServiceWindow.DailyTimePeriod.StartTime = serviceWindow.DailyTimePeriod.StartTime;
                newServiceWindow.DailyTimePeriod.TimeSpan = serviceWindow.DailyTimePeriod.TimeSpan;
                newServiceWindow.RequiresMultipleWorkers = serviceWindow.RequiresMultipleWorkers;

                detail.ServiceWindows.Add(newServiceWindow);
                // Sorting after every insert keeps the list in DailyTimePeriod order.
                detail.ServiceWindows.Sort((a, b) => a.DailyTimePeriod.CompareTo(b.DailyTimePeriod));
            }
        }

        /// <summary>
        /// Create a new client detail object based on a single open close detail object and list of service windows for a single day.
        /// </summary>
        /// <param name="orderClassEntityKey">The entity key associated with the OrderClass.</param>
        /// <param name="openCloseDetail">The OpenCloseDetail containing the start time and duration.</param>
        /// <param name="serviceWindows">The ServiceWindows to include in the newly created client detail object.</param>
        /// <param name="daysOfWeek">The DaysOfWeek flag to assign to the new client detail object.</param>
        /// <returns>A new light-weight object containing the supplied information.</returns>
        private static OrderClassifiedTimeWindowClientDetail CreateNewClientDetail(long orderClassEntityKey, 
            OpenCloseDetail openCloseDetail, List<ServiceWindowDetail> serviceWindows, DayOfWeekFlags daysOfWeek)
        {
            // Only start and span are copied. The days come from the daysOfWeek argument, not from
            // the period's own flags.
            var newDetail = new OrderClassifiedTimeWindowClientDetail();
            newDetail.OrderClassEntityKey = orderClassEntityKey;
            newDetail.DaysOfWeek = daysOfWeek;
            newDetail.OpenCloseDetail.DailyTimePeriod.StartTime = openCloseDetail.DailyTimePeriod.StartTime;
            newDetail.OpenCloseDetail.DailyTimePeriod.TimeSpan = openCloseDetail.DailyTimePeriod.TimeSpan;
            if (serviceWindows != null)
            {
                // The constructor's list is replaced only when windows are supplied. With null, it
                // is kept as is.
                newDetail.ServiceWindows = new List<ServiceWindowDetail>();
                foreach (TServiceWindowDetail serviceWindow in serviceWindows)
                {
                    var newServiceWindow = new OrderClassifiedServiceWindowDetail();
                    newServiceWindow.DailyTimePeriod.StartTime = serviceWindow.DailyTimePeriod.StartTime;
                    newServiceWindow.DailyTimePeriod.TimeSpan = serviceWindow.DailyTimePeriod.TimeSpan;
                    newServiceWindow.RequiresMultipleWorkers = serviceWindow.RequiresMultipleWorkers;

                    newDetail.ServiceWindows.Add(newServiceWindow);
                }
            }

            return newDetail;
        }
    }
}
