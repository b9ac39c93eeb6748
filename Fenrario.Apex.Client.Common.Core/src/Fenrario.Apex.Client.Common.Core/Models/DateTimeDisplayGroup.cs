using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Holds four renderings of one value: time only and date with time, each in a local zone and
    /// in the zone of the current region.
    /// </summary>
    public class DateTimeDisplayGroup
    {
        /// <summary>
        /// Creates a new DateTimeDisplayGroup, formats correctly for Local Time and Region Time
        /// </summary>
        /// <param name="dateTime">DateTime to format</param>
        /// <param name="dateTimeQuality">Date quality (DataType)</param>
        /// <param name="localTimeZone">Local DateTime</param>
        /// <param name="relatedStartTime">Related DateTime</param>
        public DateTimeDisplayGroup(System.DateTime? dateTime, DataQuality dateTimeQuality, WorldTimeZone? localTimeZone, System.DateTime? relatedStartTime)
        {
            // The region zone is read from SingleRegionContext.Current on every construction, even
            // when a local zone is given, so a current region must be set before any constructor
            // runs.
            WorldTimeZone regionTimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone;
            if (!localTimeZone.HasValue)
            {
                // Without a local zone, the Local and Region properties are built from the same
                // arguments and so match.
                localTimeZone = regionTimeZone;
            }

            // The four calls differ only in the zone and the third argument, which is false for
            // the Time properties and true for the DateTime ones. A null dateTime is passed to all
            // four unchanged.
            LocalTime = new DateTimeExtension(dateTime, dateTimeQuality, false, localTimeZone, relatedStartTime);
            LocalDateTime = new DateTimeExtension(dateTime, dateTimeQuality, true, localTimeZone, relatedStartTime);
            RegionTime = new DateTimeExtension(dateTime, dateTimeQuality, false, regionTimeZone, relatedStartTime);
            RegionDateTime = new DateTimeExtension(dateTime, dateTimeQuality, true, regionTimeZone, relatedStartTime);
        }

        /// <summary>
        /// Creates a new DateTimeDisplayGroup, formats correctly for Local Time and Region Time
        /// </summary>
        /// <param name="dateTime">DateTime to format</param>
        /// <param name="localTimeZone">Local DateTime</param>
        /// <param name="relatedStartTime">Related DateTime</param>
        public DateTimeDisplayGroup(System.DateTime? dateTime, WorldTimeZone? localTimeZone, System.DateTime? relatedStartTime = null)
            : this(dateTime, DataQuality.NotSet, localTimeZone, relatedStartTime)
        {
        }

        /// <summary>
        /// Creates a new DateTimeDisplayGroup for a date and time that the server pairs with its quality
        /// </summary>
        /// <param name="dateTime">DateTime to format, with its quality</param>
        /// <param name="localTimeZone">Local DateTime</param>
        /// <param name="relatedStartTime">Related DateTime</param>
        public DateTimeDisplayGroup(QualityPairedDateTime dateTime, WorldTimeZone? localTimeZone, QualityPairedDateTime relatedStartTime = null)
            : this(dateTime?.Value, dateTime?.Quality ?? DataQuality.NotSet, localTimeZone, relatedStartTime?.Value)
        {
        }


        /// <summary>
        /// Creates a new DateTimeDisplayGroup in the time zone of the current region
        /// </summary>
        /// <param name="dateTime">DateTime to format</param>
        public DateTimeDisplayGroup(System.DateTime? dateTime)
            : this(dateTime, (WorldTimeZone?)null)
        {
        }

        /// <summary>
        /// DateTime formatted for Local TimeZone
        /// </summary>
        public DateTimeExtension LocalTime { get; set; }

        /// <summary>
        /// DateTime formatted for Local Date Time Zone
        /// </summary>
        public DateTimeExtension LocalDateTime { get; set; }

        /// <summary>
        /// DateTime formatted for Region TimeZone
        /// </summary>
        public DateTimeExtension RegionTime { get; set; }

        /// <summary>
        /// DateTime formatted for Region Date Time Zone
        /// </summary>
        public DateTimeExtension RegionDateTime { get; set; }
    }
}
