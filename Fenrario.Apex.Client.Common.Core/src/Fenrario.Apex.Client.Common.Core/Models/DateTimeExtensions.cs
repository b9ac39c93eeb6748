#pragma warning disable 1591
using System;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class DateTimeExtensions
    {
        private const string DATEFORMAT = @"yyyy-MM-dd";
        private const int NUMDAYSINWEEK = 7;
        
        /// <summary>
        /// Returns a formatted string of the current date of the argued DateTime
        /// </summary>
        /// <param name="self"></param>
        /// <returns>Formatted String of the DateTime according to DATEFORMAT</returns>
        public static string ToServerFormat( this DateTime self )
        {
            // Only the date is written; the time of day and Kind are dropped.
            return self.ToString( DATEFORMAT );
        }

        /// <summary>
        /// Add the argued number of weeks to the given DateTime
        /// </summary>
        /// <param name="self"></param>
        /// <param name="numberOfWeeks">The number of the weeks to add to the DateTime</param>
        /// <returns>DateTime specified with the added amount of weeks</returns>
        public static DateTime AddWeeks(this DateTime self, int numberOfWeeks)
        {
            // Example: 2 weeks adds 14 days, and a negative count moves the date back. AddDays
            // throws if the result leaves the DateTime range.
            double numDaysToAdd = numberOfWeeks * NUMDAYSINWEEK;
            return self.AddDays(numDaysToAdd);
        }
    }
}
#pragma warning restore 1591
