/*
 * Maps each ServiceTimeUpdateReport reject code to a localized caption explaining whether a
 * service time update was accepted and, if not, why. Seven named codes have their own captions.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Resources;
    #region ServiceTimeUpdateReport RejectCode enum extensions

    public static class ServiceTimeUpdateReportRejectCodeExtensions
    {
        public static String ToLocalizedString(this ServiceTimeUpdateReport.RejectCode self)
        {
            switch (self)
            {
                case ServiceTimeUpdateReport.RejectCode.Accepted:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeAcceptedCaption;
                case ServiceTimeUpdateReport.RejectCode.InsufficientData:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeInsufficientDataCaption;
                case ServiceTimeUpdateReport.RejectCode.MinimumDeliveriesNotMet:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeMinimumDeliveriesNotMetCaption;
                case ServiceTimeUpdateReport.RejectCode.MinimumPercentDeliveriesNotMet:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeMinimumPercentDeliveriesNotMetCaption;
                // This code's caption comes from the NegativeVariableTime resource, whose name
                // carries no Caption suffix.
                case ServiceTimeUpdateReport.RejectCode.NegativeVariableTimeWrongBulkThreshold:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeNegativeVariableTime;
                case ServiceTimeUpdateReport.RejectCode.NotEvaluated:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeNotEvaluatedCaption;
                case ServiceTimeUpdateReport.RejectCode.OutsideVariance:
                    return ProjectResources.ServiceTimeUpdateReportRejectCodeOutsideVarianceCaption;
                // Any other code value, including one cast from an unlisted number, shows the
                // shared unknown caption.
                default:
                    return ProjectResources.UnknownCaption;

            }
        }
    }

    #endregion RejectCode Extensions
}
