/*
 * Turns a save-session-as error code into message text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class SaveSessionAsErrorExtensions
    {
        /// <summary>
        /// None maps to the generic none caption, while each failure code, from a duplicate session
        /// to an invalid start date, has its own resource string.
        /// </summary>
        public static string ToLocalizedString( this SaveSessionAsError self )
        {
            switch ( self )
            {
                case SaveSessionAsError.None:
                    return ProjectResources.NoneCaption;

                case SaveSessionAsError.DuplicateSession:
                    return ProjectResources.DuplicateSessionCaption;

                case SaveSessionAsError.FailedToResetRoute:
                    return ProjectResources.FailedToResetRouteCaption;

                case SaveSessionAsError.FailedToMoveRouteToPlan:
                    return ProjectResources.FailedToMoveRouteToPlanCaption;

                case SaveSessionAsError.InvalidStartDate:
                    return ProjectResources.InvalidStartDate;

                // Unmatched codes get the unknown caption.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
