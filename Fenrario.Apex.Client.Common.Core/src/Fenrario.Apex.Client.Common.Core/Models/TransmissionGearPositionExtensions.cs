/*
 * Turns a TransmissionGearState.TransmissionGearPosition value into its localized caption from
 * ProjectResources, so a vehicle's reported gear can be shown as text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region TransmissionGearPosition

    /// <summary>
    /// Extension methods for TransmissionGearPosition.
    /// </summary>
    public static class TransmissionGearPositionExtensions
    {
        /// <summary>
        /// Returns a localized description of the TransmissionGearPosition.
        /// </summary>
        public static string ToLocalizedString(this TransmissionGearState.TransmissionGearPosition self)
        {
            // Six members have captions: Unknown, Drive, Neutral, Park, Reverse and SpecificGear.
            // A new member needs its own case here.
            switch (self)
            {

            // Unknown is a real enum member with its own caption, distinct from the default branch
            // below.
            case TransmissionGearState.TransmissionGearPosition.Unknown:
                return ProjectResources.TransmissionGearPositionUnknown;
            case TransmissionGearState.TransmissionGearPosition.Drive:
                return ProjectResources.TransmissionGearPositionDrive;
            case TransmissionGearState.TransmissionGearPosition.Neutral:
                return ProjectResources.TransmissionGearPositionNeutral;
            case TransmissionGearState.TransmissionGearPosition.Park:
                return ProjectResources.TransmissionGearPositionPark;
            case TransmissionGearState.TransmissionGearPosition.Reverse:
                return ProjectResources.TransmissionGearPositionReverse;
            // SpecificGear maps to a single caption, so the text does not carry which gear was
            // reported.
            case TransmissionGearState.TransmissionGearPosition.SpecificGear:
                return ProjectResources.TransmissionGearPositionSpecificGear;
            default:
                // Values outside the six cases return null, not the Unknown caption, so callers
                // must handle null separately from Unknown.
                return null;
            }

        }
    }
    #endregion
}
