using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A resource position event that occurs when a vehicle (resource) is 
    /// at a location or executes a task. Could be travelling (EnRoute) along an arc.
    /// </summary>
    public class ResourcePositionEvent : IMappable
    {
        /// <summary>
        /// Pointer to the next event
        /// </summary>
        public ResourcePositionEvent NextPosition { get; set; }

        /// <summary>
        /// Getter for index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets the total positions.
        /// </summary>
        /// <value>The total positions.</value>
        public int TotalPositions { get; set; }


        /// <summary>
        /// Allow the derived class to implement the ToString().
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns an empty string, not the type name, so an event without a derived override
            // displays as blank text.
            return string.Empty;
        }

        /// <summary>
        /// Buildable method at derived implementation level.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetMapDescription()
        {
            // Null means the base event has no map description, and MapDescription passes that
            // null on to its callers.
            return null;
        }

        /// <summary>
        /// Getter for Map Description
        /// </summary>
        public string MapDescription
        {
            // This is computed through the virtual hook on every read, so derived classes control
            // the value and nothing is cached.
            get { return GetMapDescription(); }
        }
    }
}
