using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the WorkerDutyStatus enumeration.
    /// </summary>
    public static class WorkerDutyStatusExtensions
    {
        /// <summary>
        /// Get a localized string that represents the WorkerDutyStatus.
        /// </summary>
        /// <param name="self">The WorkerDutyStatus.</param>
        /// <returns>A localized string that represents the WorkerDutyStatus.</returns>
        public static string ToLocalizedString(this WorkerDutyStatus self)
        {
            switch (self)
            {
                case WorkerDutyStatus.Driving: return ProjectResources.WorkerDutyStatusDrivingCaption;
                case WorkerDutyStatus.OffDuty: return ProjectResources.WorkerDutyStatusOffDutyCaption;
                case WorkerDutyStatus.OnDuty: return ProjectResources.WorkerDutyStatusOnDutyCaption;
                case WorkerDutyStatus.SleeperBerth:
                    return ProjectResources.WorkerDutyStatusSleeperBerthCaption;
                // Unknown is listed explicitly but shares its caption with undefined values, so
                // both display the same text.
                case WorkerDutyStatus.Unknown: return ProjectResources.UnknownCaption;
                default: return ProjectResources.UnknownCaption;
            }
        }
    }
}
