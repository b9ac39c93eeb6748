/*
 * Gives the PrepareForNextDayError result codes localized text for display. Any code without a
 * case shows the unknown caption.
 */
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A simple extension for the PrepareForNextDayError enum
    /// </summary>
    public static class PrepareForNextDayErrorExtensions
    {
        /// <summary>
        /// Used to get the PrepareForNextDayError value as a localizable string
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this PrepareForNextDayError self)
        {
            // Matches exact values only. Each failure code has its own caption, so a user sees
            // which step failed.
            switch (self)
            {
                // None, meaning no error, still gets a caption, so a successful result can be
                // shown the same way as a failure.
                case PrepareForNextDayError.None:
                    return ProjectResources.NoneCaption;
                case PrepareForNextDayError.DuplicateSession:
                    return ProjectResources.DuplicateSessionCaption;
                case PrepareForNextDayError.FailedToResetRoute:
                    return ProjectResources.FailedToResetRouteCaption;
                case PrepareForNextDayError.FailedToMoveRouteToPlan:
                    return ProjectResources.FailedToMoveRouteToPlanCaption;
                case PrepareForNextDayError.FailedToDeleteActiveRoutesFromOriginalSession:
                    return ProjectResources.FailedToDeleteActiveRoutesFromOriginalSessionCaption;
                // Covers codes that have no case here, such as an integer cast that matches no
                // named value.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
