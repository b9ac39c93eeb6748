/*
 * Extends the stationary event with a typed trigger, a computed duration, and one text label built
 * from the start time, position index and rounded duration, which serves as both its string form
 * and its map description.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class StationaryResourceEvent : IMappable
    {
        /// <summary>
        /// Typed Trigger.
        /// </summary>
        [DataMember]
        public StationaryTriggerType Trigger
        {
            get
            {
                // An empty or unrecognized trigger string gives the enum's default (zero) value.
                Enum.TryParse(StationaryTriggerType_Trigger, out StationaryTriggerType modelEnumValue);

                return modelEnumValue;
            }

            set { StationaryTriggerType_Trigger = value.ToString(); }
        }

        /// <summary>
        /// The duration from StartTimestamp to EndTimestamp.
        /// </summary>
        public TimeSpan Duration => EndTimestamp - StartTimestamp;

        /// <inheritdoc />
        public override string ToString()
        {
            // Shifts StartTimestamp from universal time into the current region's base time zone
            // before it is shown.
            DateTime baseStartTimestamp = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone().FromUniversalTime(StartTimestamp);

            // Index is shown 1-based, so Index 0 with TotalPositions 5 reads as 1 of 5, and
            // Duration is rounded to whole seconds.
            return string.Format(
                ProjectResources.StationaryRoutePositionStringFormat,
                Index + 1,
                TotalPositions,
                baseStartTimestamp.ToString("G"),
                Duration.RoundToNearestSecond());
        }

        /// <inheritdoc />
        protected override string GetMapDescription()
        {
            return ToString();
        }
    }
}
