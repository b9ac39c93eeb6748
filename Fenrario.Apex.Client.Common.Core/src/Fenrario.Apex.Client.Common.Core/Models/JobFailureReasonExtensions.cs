/*
 * Maps each job failure reason to its localized caption through a single switch over the
 * enumeration. Most reasons map to a resource with the JobFailureReason prefix and Caption suffix,
 * while a few use resources named differently. Anything not listed, including numeric values with
 * no named member, falls back to the same caption as None. An unhandled reason is therefore
 * displayed exactly as if there were no failure.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Stateless holder for the extension; callers invoke reason.ToLocalizedString().
    /// </summary>
    public static class JobFailureReasonExtensions
    {
        /// <summary>
        /// Each call reads the resource property afresh and performs no formatting, so captions are
        /// returned exactly as the resource class supplies them.
        /// </summary>
        public static string ToLocalizedString(this JobFailureReason self)
        {
            switch (self)
            {
                // None and the default branch return the same resource, so editing the None
                // caption also changes the text shown for every unlisted reason.
                case JobFailureReason.None:
                    return ProjectResources.JobFailureReasonNoneCaption;
                case JobFailureReason.AbortedForInactivity:
                    return ProjectResources.JobFailureReasonAbortedForInactivityCaption;
                case JobFailureReason.UnexpectedError:
                    return ProjectResources.JobFailureReasonUnexpectedErrorCaption;
                case JobFailureReason.CannotAddGroupToUser:
                    return ProjectResources.JobFailureReasonCannotAddGroupToUserCaption;
                case JobFailureReason.CannotAddRoleToUser:
                    return ProjectResources.JobFailureReasonCannotAddRoleToUserCaption;
                case JobFailureReason.CannotModifyRole:
                    return ProjectResources.JobFailureReasonCannotModifyRoleCaption;
                case JobFailureReason.CannotModifyGroup:
                    return ProjectResources.JobFailureReasonCannotModifyGroupCaption;
                case JobFailureReason.CannotAccessRegion:
                    return ProjectResources.JobFailureReasonCannotAccessRegionCaption;
                case JobFailureReason.CannotModifyRoute:
                    return ProjectResources.JobFailureReasonCannotModifyRouteCaption;
                case JobFailureReason.CannotDeleteSelf:
                    return ProjectResources.JobFailureReasonCannotDeleteSelfCaption;
                case JobFailureReason.CannotImportType:
                    return ProjectResources.JobFailureReasonCannotImportTypeCaption;
                case JobFailureReason.CannotSaveType:
                    return ProjectResources.JobFailureReasonCannotSaveTypeCaption;
                case JobFailureReason.CannotDeleteRole:
                    return ProjectResources.JobFailureReasonCannotDeleteRoleCaption;
                case JobFailureReason.CannotDeleteUser:
                    return ProjectResources.JobFailureReasonCannotDeleteUserCaption;
                case JobFailureReason.CannotDeleteUserGroup:
                    return ProjectResources.JobFailureReasonCannotDeleteUserGroupCaption;
                // The spreadsheet-related reasons (unsupported file, invalid sheet, not enough
                // properties, invalid column) each have a distinct caption, so the user can tell
                // which check on the file stopped the job.
                case JobFailureReason.FileIsNotSupportedExcel:
                    return ProjectResources.JobFailureReasonFileIsNotSupportedExcelCaption;
                case JobFailureReason.InvalidSheet:
                    return ProjectResources.JobFailureReasonInvalidSheetCaption;
                case JobFailureReason.NotEnoughProperties:
                    return ProjectResources.JobFailureReasonNotEnoughPropertiesCaption;
                case JobFailureReason.InvalidColumn:
                    return ProjectResources.JobFailureReasonInvalidColumnCaption;
                case JobFailureReason.IncorrectImportParameters:
                    return ProjectResources.JobFailureReasonIncorrectImportParametersCaption;
                case JobFailureReason.IncorrectImportTemplate:
                    return ProjectResources.JobFailureReasonIncorrectImportTemplateCaption;
                case JobFailureReason.IncorrectTransferTemplateSet:
                    return ProjectResources.JobFailureReasonIncorrectTransferTemplateSetCaption;
                case JobFailureReason.IncorrectUser:
                    return ProjectResources.JobFailureReasonIncorrectUserCaption;
                case JobFailureReason.FailedToLockRequiredResource:
                    return ProjectResources.JobFailureReasonFailedToLockRequiredResourceCaption;
                // The three auto-generate-orders reasons each map to their own caption, so they
                // are told apart when displayed.
                case JobFailureReason.AutoGenerateOrdersMultiplePasses:
                    return ProjectResources.JobFailureReasonAutoGenerateOrdersMultiplePassesCaption;
                case JobFailureReason.AutoGenerateOrdersNoOrderClass:
                    return ProjectResources.JobFailureReasonAutoGenerateOrdersNoOrderClassCaption;
                case JobFailureReason.AutoGenerateOrdersUsingLineItems:
                    return ProjectResources.JobFailureReasonAutoGenerateOrdersUsingLineItemsCaption;
                // ImportInvalidSession, WorkflowDefaultsNotSet and NoPermission use resources
                // outside the JobFailureReason...Caption naming, so look for them under their own
                // keys; NoPermission reads a general NoPermissionError resource.
                case JobFailureReason.ImportInvalidSession:
                    return ProjectResources.JobFailureReasonImportInvalidSession;
                case JobFailureReason.WorkflowDefaultsNotSet:
                    return ProjectResources.WorkflowDefaultsNotSet;
                case JobFailureReason.NoPermission:
                    return ProjectResources.NoPermissionError;
                case JobFailureReason.CannotImportRouting:
                    return ProjectResources.JobFailureReasonCannotImportRoutingCaption;
                // Fallback for unlisted values; see the None case for why it shares that caption.
                default:
                    return ProjectResources.JobFailureReasonNoneCaption;
            }
        }


    }
}
