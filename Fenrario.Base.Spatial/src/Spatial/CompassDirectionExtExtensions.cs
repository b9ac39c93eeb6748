/*
 * Turns a CompassDirectionExt value into its short label by reading the matching CompassDirection
 * resource string, covering sixteen compass points: four cardinal, four intercardinal and eight
 * in-between directions. A value without a case, such as an undefined number cast to the enum,
 * raises an ArgumentException rather than returning a fallback string.
 */
using System;
using Fenrario.Base.Spatial.Resources;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// Provides extension methods for <see cref="CompassDirectionExt"/>.
    /// </summary>
    public static class CompassDirectionExtExtensions
    {
        /// <summary>
        /// Returns the abbreviated string representation of the <see cref="CompassDirection"/> enum value.
        /// </summary>
        /// <param name="compassDirectionExt"></param>
        /// <returns>The abbreviated string representation of the <see cref="CompassDirection"/> enum value.</returns>
        public static string ToAbbrString(this CompassDirectionExt compassDirectionExt)
        {
            // Each case returns a resource property directly, so changing a label means editing
            // the resource entry, not this switch. A new enum member needs its own case here or it
            // reaches the exception.
            switch (compassDirectionExt)
            {
                case CompassDirectionExt.North:
                    return Resources.CompassDirection.CompassDirection_Abbr_North;
                case CompassDirectionExt.East:
                    return Resources.CompassDirection.CompassDirection_Abbr_East;
                case CompassDirectionExt.South:
                    return Resources.CompassDirection.CompassDirection_Abbr_South;
                case CompassDirectionExt.West:
                    return Resources.CompassDirection.CompassDirection_Abbr_West;
                case CompassDirectionExt.Northeast:
                    return Resources.CompassDirection.CompassDirection_Abbr_Northeast;
                case CompassDirectionExt.Southeast:
                    return Resources.CompassDirection.CompassDirection_Abbr_Southeast;
                case CompassDirectionExt.Southwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_Southwest;
                case CompassDirectionExt.Northwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_Northwest;
                // The eight in-between points use resource keys spelled with a capital E or W, as
                // in NorthNorthEast. The intercardinal keys above are spelled Northeast, so both
                // spellings must exist in the resource class.
                case CompassDirectionExt.NorthNortheast:
                    return Resources.CompassDirection.CompassDirection_Abbr_NorthNorthEast;
                case CompassDirectionExt.EastNortheast:
                    return Resources.CompassDirection.CompassDirection_Abbr_EastNorthEast;
                case CompassDirectionExt.EastSoutheast:
                    return Resources.CompassDirection.CompassDirection_Abbr_EastSouthEast;
                case CompassDirectionExt.SouthSoutheast:
                    return Resources.CompassDirection.CompassDirection_Abbr_SouthSouthEast;
                case CompassDirectionExt.SouthSouthwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_SouthSouthWest;
                case CompassDirectionExt.WestSouthwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_WestSouthWest;
                case CompassDirectionExt.WestNorthwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_WestNorthWest;
                case CompassDirectionExt.NorthNorthwest:
                    return Resources.CompassDirection.CompassDirection_Abbr_NorthNorthWest;
                // Reached only by values without a case above, such as an undefined number cast to
                // the enum.
                default:
                    throw new ArgumentException("Unhandled CompassDirection", nameof(compassDirectionExt));
            }
        }
    }
}
