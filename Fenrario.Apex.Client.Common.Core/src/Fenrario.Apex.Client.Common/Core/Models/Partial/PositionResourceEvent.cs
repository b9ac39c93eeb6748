using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class PositionResourceEvent : IMappable
    {
        private static readonly double _speedThreshold = 2.23688;

        /// <summary>
        /// Typed Bearing.
        /// </summary>
        [DataMember]
        public CompassDirection Bearing
        {
            get
            {
                // An unparsable or null CompassDirection_Bearing leaves the out value at the enum
                // default instead of throwing, so an unrecognized string reads as the default
                // bearing.
                Enum.TryParse(CompassDirection_Bearing, out CompassDirection modelEnumValue);

                return modelEnumValue;
            }

            set { CompassDirection_Bearing = value.ToString(); }
        }

        /// <summary>
        /// True when a speed is reported and it is at or below the threshold; false when no speed is reported.
        /// </summary>
        public bool SpeedBelowThreshold
        {
            get { return Speed != null && Speed.Value <= _speedThreshold; }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // StartTimestamp is read as UTC and shifted to the current region's base time zone
            // before formatting.
            DateTime baseStartTimestamp = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone().FromUniversalTime(StartTimestamp);

            // Index is zero-based, so Index + 1 makes it one-based for display: index 0 of 5
            // positions prints as 1 of 5.
            return string.Format(
                ProjectResources.PositionResourceEventStringFormat,
                Index + 1,
                TotalPositions,
                baseStartTimestamp.ToString("G"),
                Speed.ToAbbrString(0));
        }

        /// <inheritdoc />
        protected override string GetMapDescription()
        {
            return ToString();
        }
    }
}
