/*
 * Returns the index of the first period whose Spans accepts the given moment, checking in list
 * order, or -1 when none does.
 */
using System;
using System.Collections.Generic;

namespace Fenrario.Base.Temporal
{
    public static class ITimePeriodListExtensions
    {
        public static int Spans(this IList<ITimePeriod> timePeriodList, DateTime dateTime)
        {
            for (int i = 0; i < timePeriodList.Count; i++)
            {
                if (timePeriodList[i].Spans(dateTime))
                    return i;
            }
            return -1;
        }
    }
}
