/*
 * Makes person names sortable and printable by comparing the text descriptions produced by the
 * shared describer.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class PersonName : IComparable
    {
        /// <inheritdoc />
        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        /// <inheritdoc />
        public int CompareTo(object obj)
        {
            if (obj != null)
            {
                // Compares against the other object's ToString, so any non-null object is
                // accepted; a null argument throws instead of sorting first.
                return ToString().CompareTo(obj.ToString());
            }

            throw new ArgumentException("Object is not a Length");
        }
    }
}
