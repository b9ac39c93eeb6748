/*
 * Pairs a preferred route identifier string with an override flag. The wrapper displays as the
 * identifier and sorts by it, with null identifiers placed after non-null ones.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class PreferredRouteIdentifierWrapper : IComparable
    {
        /// <summary>
        /// Leaves Identifier null and IsOverride false.
        /// </summary>
        public PreferredRouteIdentifierWrapper()
        {
        }

        public PreferredRouteIdentifierWrapper(string identifier, bool isOverride)
        {
            Identifier = identifier;
            IsOverride = isOverride;
        }

        public string Identifier { get; set; }

        public bool IsOverride { get; set; }

        /// <summary>
        /// Returns null when Identifier is null.
        /// </summary>
        public override string ToString()
        {
            return Identifier;
        }

        /// <summary>
        /// Compares only Identifier. IsOverride is ignored, so wrappers with equal identifiers and
        /// different flags compare as 0. Non-null identifiers use string.CompareTo. A null or
        /// non-wrapper argument throws ArgumentException. For example, "A" against a null
        /// identifier gives -1, so nulls sort last.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is PreferredRouteIdentifierWrapper)
            {
                var other = obj as PreferredRouteIdentifierWrapper;

                if (other.Identifier != null && Identifier != null)
                    return Identifier.CompareTo(other.Identifier);
                else if (other.Identifier == null && Identifier == null)
                    return 0;
                else if (Identifier != null && other.Identifier == null)
                    return -1;
                else if (Identifier == null && other.Identifier != null)
                    return 1;

                return 0;
            }
            else
                throw new ArgumentException("Object is not a PreferredRouteIdentifierWrapper");
        }
    }
}
