using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Contains LastKnownMappablePosition information.
    /// </summary>
    public class LastKnownMappablePosition : IMappablePoint, IMappable
    {
        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        public string PositionText { get; set; }

        /// <summary>
        /// Gets or sets the position date.
        /// </summary>
        /// <value>The position date.</value>
        public DateTimeDisplayGroup PositionTimeDisplayGroup { get; set; }

        /// <summary>
        /// Gets or sets the map description.
        /// </summary>
        /// <value>The map description.</value>
        public string MapDescription { get; set; }

        /// <summary>
        /// Gets or sets the coordinate of position.
        /// </summary>
        /// <value>The coordinate.</value>
        public Coordinate Coordinate { get; set; }

    }
}
