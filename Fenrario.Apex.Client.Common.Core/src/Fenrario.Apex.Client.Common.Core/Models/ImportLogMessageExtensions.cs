/*
 * Turns an import log message code into user-facing text drawn from the project's localized
 * resources. The single extension method is one flat switch. Most codes map one-to-one onto a
 * resource string, and one pair of codes shares a caption. The six date, date-time and time parse
 * failures are built by formatting one of two shared templates with a caption for the kind of
 * value. Resources are read on each call rather than cached here, and any code without a case,
 * including numeric values with no named member, falls to a generic unknown caption instead of
 * throwing.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Stateless holder for the extension, so callers write message.ToLocalizedString() on any
    /// ImportPropertyResult.ImportLogMessage value.
    /// </summary>
    public static class ImportPropertyResultImportLogMessageExtensions
    {
        /// <summary>
        /// A code added to the enumeration without a matching case here is shown with the generic
        /// unknown caption from the default branch, so each new code needs its own case.
        /// </summary>
        public static string ToLocalizedString(this ImportPropertyResult.ImportLogMessage self)
        {
            switch (self)
            {
                case ImportPropertyResult.ImportLogMessage.DefaultValueWithWarning:
                    return ProjectResources.ImportResultMessageDefaultValueWithWarning;

                case ImportPropertyResult.ImportLogMessage.MissingValue:
                    return ProjectResources.ImportResultMessageMissingValueCaption;

                case ImportPropertyResult.ImportLogMessage.ConversionNotSupported:
                    return ProjectResources.ImportResultMessageConversionNotSupported;

                case ImportPropertyResult.ImportLogMessage.IncorrectFormat:
                    return ProjectResources.ImportResultMessageInvalidFormatCaption;

                case ImportPropertyResult.ImportLogMessage.Overflow:
                    return ProjectResources.ImportResultMessageOverflowCaption;

                case ImportPropertyResult.ImportLogMessage.InvalidOrderType:
                    return ProjectResources.ImportResultMessageInvalidOrderTypeCaption;

                case ImportPropertyResult.ImportLogMessage.ValidationFailure:
                    return ProjectResources.ImportResultMessageValidationFailureCaption;

                case ImportPropertyResult.ImportLogMessage.NotEnoughPropertiesSpecifiedToLoad:
                    return ProjectResources.ImportResultMessageNotEnoughPropertiesCaption;

                // The plain and the default-used variants of a related-entity load failure share
                // one caption, so the text alone does not show whether a default was substituted.
                case ImportPropertyResult.ImportLogMessage.UnableToLoadRelatedEntity:
                case ImportPropertyResult.ImportLogMessage.UnableToLoadRelatedEntityDefaultUsed:
                    return ProjectResources.ImportResultMessageUnableToLoadRelatedEntityCaption;

                case ImportPropertyResult.ImportLogMessage.EnumerationMemberNotFound:
                    return ProjectResources.ImportResultMessageEnumerationMemberNotFoundCaption;

                // The default-mask template takes two arguments: {0} receives the kind caption
                // (date here) and {1} the built-in date mask, so the user sees which pattern the
                // value was checked against. If the template gains a placeholder index beyond the
                // arguments passed, string.Format throws FormatException at display time.
                case ImportPropertyResult.ImportLogMessage.UnableToParseDateUsingDefaultMask:
                    return string.Format(
                        ProjectResources.ImportResultMessageParseDefaultMaskFormat,
                        ProjectResources.ImportResultMessageUnableToParseDate,
                        DefaultTimeMasks.Date);

                // The user-defined-mask template gets only the kind caption, because this method
                // has no access to the custom mask, so no pattern is shown. The same two templates
                // are reused for the date-time and time cases below, keeping the three families
                // parallel.
                case ImportPropertyResult.ImportLogMessage.UnableToParseDate:
                    return string.Format(
                        ProjectResources.ImportResultMessageParseUserDefinedMaskFormat,
                        ProjectResources.ImportResultMessageUnableToParseDate);

                // Same shape as the default-mask date case, with the date-time caption and the
                // built-in date-time mask as the two arguments.
                case ImportPropertyResult.ImportLogMessage.UnableToParseDateTimeUsingDefaultMask:
                    return string.Format(
                        ProjectResources.ImportResultMessageParseDefaultMaskFormat,
                        ProjectResources.ImportResultMessageUnableToParseDateTime,
                        DefaultTimeMasks.DateTime);

                case ImportPropertyResult.ImportLogMessage.UnableToParseDateTime:
                    return string.Format(
                        ProjectResources.ImportResultMessageParseUserDefinedMaskFormat,
                        ProjectResources.ImportResultMessageUnableToParseDateTime);

                // TimeSpan custom format strings escape literal separators with backslashes, so
                // every backslash is stripped before display; a mask written as hh\:mm would
                // appear as hh:mm. Replace returns a new string, so the mask stored in
                // DefaultTimeMasks is unchanged.
                case ImportPropertyResult.ImportLogMessage.UnableToParseTimeUsingDefaultMask:
                    return string.Format(
                        ProjectResources.ImportResultMessageParseDefaultMaskFormat,
                        ProjectResources.ImportResultMessageUnableToParseTime,
                        DefaultTimeMasks.TimeSpan.Replace("\\", string.Empty));

                case ImportPropertyResult.ImportLogMessage.UnableToParseTime:
                    return string.Format(
                        ProjectResources.ImportResultMessageParseUserDefinedMaskFormat,
                        ProjectResources.ImportResultMessageUnableToParseTime);

                // Every remaining case returns its resource string exactly as stored, with no
                // arguments filled in here.
                case ImportPropertyResult.ImportLogMessage.Duplicate:
                    return ProjectResources.ImportResultMessageDuplicateCaption;

                case ImportPropertyResult.ImportLogMessage.InvalidTimeWindowDetail:
                    return ProjectResources.ImportResultMessageInvalidTimeWindowDetail;

                case ImportPropertyResult.ImportLogMessage.UnsupportedFutureOrderType:
                    return ProjectResources.ImportResultMessageUnsupportedFutureOrderType;

                case ImportPropertyResult.ImportLogMessage.UnsupportedReturnOrderType:
                    return ProjectResources.ImportResultMessageUnsupportedReturnOrderType;

                case ImportPropertyResult.ImportLogMessage.LicenseViolation:
                    return ProjectResources.ImportResultMessageLicenseViolationCaption;

                case ImportPropertyResult.ImportLogMessage.LineItemHasNoMatchingOrder:
                    return ProjectResources.ImportResultMessageLineItemHasNoMatchingOrder;

                case ImportPropertyResult.ImportLogMessage.LineItemHasBothPickupAndDeliveryQuantities:
                    return ProjectResources.ImportResultMessageLineItemHasBothPickupAndDeliveryQuantities;

                case ImportPropertyResult.ImportLogMessage.AmbiguousTransferOrderLocation:
                    return ProjectResources.ImportResultMessageAmbiguousTransferOrderLocation;

                // The two transfer-order checks map to separate captions, one for pickup and
                // delivery quantities and one for increase quantities, so each mismatch is
                // reported with its own text.
                case ImportPropertyResult.ImportLogMessage.PickupAndDeliveryQuantitiesDoNotMatchForTransferOrder:
                    return ProjectResources.ImportResultMessagePickupAndDeliveryQuantitiesDoNotMatchForTransferOrder;
                case ImportPropertyResult.ImportLogMessage.PickupAndDeliveryIncreaseQuantitiesDoNoMatchForTransferOrder:
                    return ProjectResources.ImportResultMessagePickupAndDeliveryIncreaseQuantitiesDoNotMatchForTransferOrder;

                case ImportPropertyResult.ImportLogMessage.SamePickupAndDeliveryLocationSpecifiedForTransferOrder:
                    return ProjectResources.ImportResultMessageSamePickupAndDeliveryLocationSpecifiedForTransferOrder;

                // The depot, order-class and equipment unmapped cases, the two
                // session-already-exists cases and the depot-per-territory case use resources
                // without the ImportResultMessage prefix, so their text sits under differently
                // named keys than most import messages.
                case ImportPropertyResult.ImportLogMessage.DepotUnmappedAndNoDefaultSpecified:
                    return ProjectResources.DepotUnmappedAndNoDefaultSpecified;

                case ImportPropertyResult.ImportLogMessage.SessionWithThisDescriptionAlreadyExists:
                    return ProjectResources.SessionWithThisDescriptionAlreadyExists;

                case ImportPropertyResult.ImportLogMessage.SessionWithThisDescriptionAndDateAlreadyExists:
                    return ProjectResources.SessionWithThisDescriptionAndDateAlreadyExists;

                case ImportPropertyResult.ImportLogMessage.OrderClassUnmappedAndNoDefaultSpecified:
                    return ProjectResources.OrderClassUnmappedAndNoDefaultSpecified;

                case ImportPropertyResult.ImportLogMessage.EquipmentUnmappedAndNoDefaultSpecified:
                    return ProjectResources.EquipmentUnmappedAndNoDefaultSpecified;

                case ImportPropertyResult.ImportLogMessage.OnlyOneDepotIsCurrentlyAllowedPerTerritory:
                    return ProjectResources.OnlyOneDepotIsCurrentlyAllowedPerTerritory;

                case ImportPropertyResult.ImportLogMessage.PropertyValueConvertedDueToInvalidCharacters:
                    return ProjectResources.ImportResultMessagePropertyValueConvertedDueToInvalidCharacters;

                case ImportPropertyResult.ImportLogMessage.EngineHoursOutsideOfRange:
                    return ProjectResources.ImportResultMessageEngineHoursOutsideOfRange;

                // The active alert recipient cases are grouped here. The missing business display
                // name case maps to a resource whose name drops the ActiveAlert wording of its
                // enum member.
                case ImportPropertyResult.ImportLogMessage.InvalidEmailForActiveAlertRecipient:
                    return ProjectResources.InvalidEmailForActiveAlertRecipient;

                case ImportPropertyResult.ImportLogMessage.InvalidPhoneNumberForActiveAlertRecipient:
                    return ProjectResources.InvalidPhoneNumberForActiveAlertRecipient;

                case ImportPropertyResult.ImportLogMessage.UnmappedActiveAlertError:
                    return ProjectResources.UnmappedActiveAlertError;

                case ImportPropertyResult.ImportLogMessage.CannotModifyActiveAlertRecipientsWithoutBusinessDisplayName:
                    return ProjectResources.CannotModifyRecipientsWithoutBusinessDisplayName;

                // Several resources from here on carry Format in their names but are returned as
                // stored; if they contain placeholders, filling them is left to whoever uses the
                // returned string.
                case ImportPropertyResult.ImportLogMessage.DepotSKUHasNoMatchingSKU:
                    return ProjectResources.ImportResultDepotSkuHasNoMatchingSkuFormat;

                case ImportPropertyResult.ImportLogMessage.DepotSKUHasNoMatchingDepot:
                    return ProjectResources.ImportResultDepotSkuHasNoMatchingDepotFormat;

                // Equipment type restriction messages come in parallel sets for layover,
                // maintenance and service locations: duplicated rule, no matching equipment type,
                // no matching allow/disallow value, and invalid restriction rule. Service
                // locations also have order-class default, order class not found and overload
                // cases. Each code maps to its own resource, so adding another location kind needs
                // its own full set of cases.
                case ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionDuplicatedRule:
                    return ProjectResources.LayoverLocationEquipmentTypeRestrictionDuplicatedRuleFormat;

                case ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType:
                    return ProjectResources.LayoverLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat;

                case ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow:
                    return ProjectResources.LayoverLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat;

                case ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionDuplicatedRule:
                    return ProjectResources.MaintenanceLocationEquipmentTypeRestrictionDuplicatedRuleFormat;

                case ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType:
                    return ProjectResources.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat;

                case ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow:
                    return ProjectResources.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionDuplicatedRule:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionDuplicatedRuleFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefault:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefaultFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionOrderClassNotFound:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionOrderClassNotFoundFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionOverloadEquipmentType:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionOverloadEquipmentTypeFormat;

                case ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRule:
                    return ProjectResources.ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat;

                case ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionInvalidRestrictionRule:
                    return ProjectResources.LayoverLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat;

                case ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionInvalidRestrictionRule:
                    return ProjectResources.MaintenanceLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat;

                // The two active alert cases below use resources named ActiveAlertMessage, not
                // ImportResultMessage.
                case ImportPropertyResult.ImportLogMessage.ActiveAlertMobileAppMethodNotSupported:
                    return ProjectResources.ActiveAlertMessageMobileAppNotSupported;

                case ImportPropertyResult.ImportLogMessage.ActiveAlertWorkerNotFound:
                    return ProjectResources.ActiveAlertMessageWorkerNotFound;

                // Catches every code not listed above, including values cast from numbers with no
                // named member, so an unmapped code shows a generic caption instead of raising an
                // exception.
                default:
                    return ProjectResources.ImportResultMessageUnknownCaption;
            }
        }

    }
}
