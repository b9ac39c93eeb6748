using System;
using Fenrario.Base.Spatial.Resources;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// Provides extension methods for <see cref="CompassDirection"/>.
    /// </summary>
    public static class CompassDirectionExtensions
    {
        #region Fields

        /// <summary>
        /// Lookup table indexed by the numeric enum value. It is filled once, in the static
        /// constructor.
        /// </summary>
        private static readonly CompassDirection[] _reverseDirectionList;

        #endregion

        #region Constructors

        static CompassDirectionExtensions()
        {
            // Sized from the count of enum values, so indexing relies on the members running from
            // zero without gaps. A member whose value is at or above the count would throw when
            // indexed. Slots not assigned below keep default(CompassDirection), the member with
            // value zero.
            _reverseDirectionList = new CompassDirection[Enum.GetValues(typeof(CompassDirection)).Length];
            // Each opposite pair is listed in both directions, so Reverse(Reverse(d)) == d for the
            // eight directions.
            _reverseDirectionList[(uint)CompassDirection.North] = CompassDirection.South;
            _reverseDirectionList[(uint)CompassDirection.South] = CompassDirection.North;
            _reverseDirectionList[(uint)CompassDirection.West] = CompassDirection.East;
            _reverseDirectionList[(uint)CompassDirection.East] = CompassDirection.West;
            _reverseDirectionList[(uint)CompassDirection.Southwest] = CompassDirection.Northeast;
            _reverseDirectionList[(uint)CompassDirection.Southeast] = CompassDirection.Northwest;
            _reverseDirectionList[(uint)CompassDirection.Northwest] = CompassDirection.Southeast;
            _reverseDirectionList[(uint)CompassDirection.Northeast] = CompassDirection.Southwest;
        }

        #endregion

        #region Public Extension Methods

        /// <summary>
        /// Returns the full string representation of the <see cref="CompassDirection"/> enum value.
        /// </summary>
        /// <param name="compassDirection"></param>
        /// <returns>The full (unabbreviated) string representation of the <see cref="CompassDirection"/> enum value.</returns>
        public static string ToFullString(this CompassDirection compassDirection)
        {
            // Only the eight principal directions have text; any other value throws
            // ArgumentException.
            switch (compassDirection)
            {
                case CompassDirection.North:
                    return Resources.CompassDirection.CompassDirection_North;
                case CompassDirection.East:
                    return Resources.CompassDirection.CompassDirection_East;
                case CompassDirection.South:
                    return Resources.CompassDirection.CompassDirection_South;
                case CompassDirection.West:
                    return Resources.CompassDirection.CompassDirection_West;
                case CompassDirection.Northeast:
                    return Resources.CompassDirection.CompassDirection_Northeast;
                case CompassDirection.Southeast:
                    return Resources.CompassDirection.CompassDirection_Southeast;
                case CompassDirection.Southwest:
                    return Resources.CompassDirection.CompassDirection_Southwest;
                case CompassDirection.Northwest:
                    return Resources.CompassDirection.CompassDirection_Northwest;
                default:
                    throw new ArgumentException("Unhandled CompassDirection", nameof(compassDirection));
            }
        }

        /// <summary>
        /// Returns the abbreviated string representation of the <see cref="CompassDirection"/> enum value.
        /// </summary>
        /// <param name="compassDirection"></param>
        /// <returns>The abbreviated string representation of the <see cref="CompassDirection"/> enum value.</returns>
        public static string ToAbbrString(this CompassDirection compassDirection)
        {
            // Same eight cases as ToFullString, read from the abbreviation resources; any other
            // value throws ArgumentException.
            switch (compassDirection)
            {
                case CompassDirection.North:
                    return Resources.CompassDirection.CompassDirection_Abbr_North;
                case CompassDirection.East:
                    return Resources.CompassDirection.CompassDirection_Abbr_East;
                case CompassDirection.South:
                    return Resources.CompassDirection.CompassDirection_Abbr_South;
                case CompassDirection.West:
                    return Resources.CompassDirection.CompassDirection_Abbr_West;
                case CompassDirection.Northeast:
                    return Resources.CompassDirection.CompassDirection_Abbr_Northeast;
                case CompassDirection.Southeast:
                    return Resources.CompassDirection.CompassDirection_Abbr_Southeast;
                case CompassDirection.Southwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_Southwest;
                case CompassDirection.Northwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_Northwest;
                default:
                    throw new ArgumentException("Unhandled CompassDirection", nameof(compassDirection));
            }
        }

        /// <summary>
        /// Returns the opposite <see cref="CompassDirection"/> of this (South returns North, West returns East, Northeast returns Southwest, and so on.)
        /// </summary>
        /// <param name="compassDirection">The <see cref="CompassDirection"/> to obtain the opposite direction to.</param>
        /// <returns>The opposite <see cref="CompassDirection"/> of this direction.</returns>
        public static CompassDirection Reverse(this CompassDirection compassDirection)
        {
            // Array lookup rather than a switch. A value outside the table throws
            // IndexOutOfRangeException, not the ArgumentException the string methods throw.
            return _reverseDirectionList[(int) compassDirection];
        }

        /// <summary>
        /// Returns the bearing (0-360) of the given <see cref="CompassDirection"/>.
        /// </summary>
        /// <param name="compassDirection">The <see cref="CompassDirection"/> to obtain the bearing for.</param>
        /// <returns>The bearing for a given <see cref="CompassDirection"/>.</returns>
        public static double ToBearing(this CompassDirection compassDirection)
        {
            // Bearings run clockwise from North in 45-degree steps, so North is 0 and Northwest is
            // 315; 360 is never returned.
            switch (compassDirection)
            {
                case CompassDirection.North:
                    return 0.0;
                case CompassDirection.Northeast:
                    return 45.0;
                case CompassDirection.East:
                    return 90.0;
                case CompassDirection.Southeast:
                    return 135.0;
                case CompassDirection.South:
                    return 180.0;
                case CompassDirection.Southwest:
                    return 225.0;
                case CompassDirection.West:
                    return 270.0;
                case CompassDirection.Northwest:
                    return 315.0;
                default:
                    // Unlike the string methods, an unlisted value throws
                    // ArgumentOutOfRangeException with no parameter name.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
