/*
 * Turns a service time update report error code into localized text. None shows the none caption,
 * and NotFound reuses the general key-not-found error. Stale has a caption of its own, Unexpected
 * reuses the general unexpected-error text, and anything else shows the unknown caption.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ServiceTimeUpdateReportErrorCodeExtensions
    {
        public static string ToLocalizedString(this ServiceTimeUpdateReport.ErrorCode self)
        {
            switch (self)
            {
                case ServiceTimeUpdateReport.ErrorCode.None:
                    return ProjectResources.NoneCaption;
                case ServiceTimeUpdateReport.ErrorCode.NotFound:
                    return ProjectResources.KeyNotFoundError;
                case ServiceTimeUpdateReport.ErrorCode.Stale:
                    return ProjectResources.ServiceTimeUpdateJobRecordErrorCodeStaleCaption;
                case ServiceTimeUpdateReport.ErrorCode.Unexpected:
                    return ProjectResources.UnexpectedErrorError;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
