/*
 * Turns a finished import job into the contents of a results dialog. Populate sets the title and
 * entity name from the entity type's attributes. It then walks every entity result and its
 * property results, building display rows in two collections (succeeded, and errors or warnings)
 * while tallying counts. After the loop, the job state and those tallies pick the completion
 * caption and the HasErrorsOrWarnings flag. The two collections are created only inside Populate,
 * so it must run before anything reads the Show* properties.
 */
using System;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using ProjectResources = Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// Dialog view model whose state is all plain auto-properties that Populate fills in one pass;
    /// the counters and collections describe one job at a time.
    /// </summary>
    public class ImportResultsViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// Nothing is initialised here, so both result collections stay null until Populate is
        /// called.
        /// </summary>
        public ImportResultsViewModel()
        {
        }

        public string CompletionMessage { get; set; }

        public string ErrorDetail { get; set; }

        public DateTime? CompletionDateTime { get; set; }

        /// <summary>
        /// Copied from the job's raw record count, so it counts input lines read, not records
        /// changed.
        /// </summary>
        public long NumberOfLinesProcessed { get; set; }

        public long NumberOfRecordsAdded { get; set; }

        public long NumberOfRecordsUpdated { get; set; }

        public long NumberOfRecordsDeleted { get; set; }

        /// <summary>
        /// Counts entity results that had no action and no message, plus those finished by
        /// background retries; the latter are also listed as succeeded.
        /// </summary>
        public int NumberOfRecordsIgnored { get; set; }

        /// <summary>
        /// Counts entity-level errors, every property result that is not a warning, and one more
        /// when the whole job failed.
        /// </summary>
        public int NumberOfErrors { get; set; }

        public int NumberOfWarnings { get; set; }

        /// <summary>
        /// Holds entity-level message rows, one row per property result, and a final row when the
        /// job failed; a row can also appear in ImportSucceededResults as the same object.
        /// </summary>
        public ObservableCollection<ImportResult> ImportErrorResults { get; set; }

        public ObservableCollection<ImportResult> ImportSucceededResults { get; set; }

        /// <summary>
        /// Only assigned when Populate gets a job; otherwise it keeps its previous value.
        /// </summary>
        public bool HasErrorsOrWarnings { get; set; }

        public bool ShowImportRecordsSucceededDetails
        {
            // Dereferences the collection, so reading this before Populate has created it throws.
            get { return ImportSucceededResults.Count > 0; }
        }

        public bool ShowImportErrorDetails
        {
            get { return ImportErrorResults.Count > 0; }
        }

        public string ImportEntityTypeName { get; set; }

        /// <summary>
        /// Each call replaces both collections, but the counters, captions and flag are reset or
        /// set only when jobInfo is non-null, so with a null job the old counts survive beside
        /// empty lists.
        /// </summary>
        public virtual void Populate(Type entityType, ImportJobInfo jobInfo)
        {
            // The title is set only for a known type; with null the existing title is left as it
            // was.
            if (entityType != null)
            {
                Type attributeEntityType = entityType;
                string entityTypePluralName = EntityTypeAttributes.GetEntityTypeAttributes(attributeEntityType).TitlePlural;
                TitleInfo.Title = string.Format(ProjectResources.ImportResultsTitleFormat, entityTypePluralName);
            }

            ImportEntityTypeName = EntityTypeAttributes.GetEntityTypeAttributes(entityType).TitleSingular;

            ImportErrorResults = new ObservableCollection<ImportResult>();
            ImportSucceededResults = new ObservableCollection<ImportResult>();

            if (jobInfo != null)
            {
                CompletionDateTime = jobInfo.FinishTime;
                NumberOfLinesProcessed = jobInfo.Result.RawRecords;
                NumberOfRecordsAdded = jobInfo.Result.RecordsAdded;
                NumberOfRecordsUpdated = jobInfo.Result.RecordsUpdated;
                NumberOfRecordsDeleted = jobInfo.Result.RecordsDeleted;
                // The counters are reset rather than accumulated, so calling Populate again for a
                // new job starts from zero.
                NumberOfRecordsIgnored = 0;
                NumberOfErrors = 0;
                NumberOfWarnings = 0;

                foreach (ImportEntityResult entityResult in jobInfo.Result.ImportEntityResults)
                {
                    ImportResult entityLogResult = new ImportResult
                    {
                        LineNumber = entityResult.LineNumber + 1,
                        Identifier = entityResult.Identifier,
                        ActionType = entityResult.ActionType.ToLocalizedString()
                    };

                    // Records that were not ignored are listed as succeeded.
                    // Ignored records are either counted or listed, depending on their message.
                    if (entityResult.ActionType != ImportEntityResult.ImportActionType.None)
                    {
                        // Any record with a real action counts as succeeded whatever its message;
                        // if it also carries a message, the block below adds the same row object
                        // to the error list.
                        ImportSucceededResults.Add(entityLogResult);
                    }
                    else if (entityResult.Message == ImportEntityResult.ImportLogMessage.None)
                    {
                        // Without an action and without a message the record is only counted,
                        // never listed.
                        NumberOfRecordsIgnored++;
                    }
                    else if (entityResult.Message == ImportEntityResult.ImportLogMessage.ImportWithDegradedPerformance)
                    {
                        entityLogResult.ActionType = entityResult.ActionType.ToLocalizedString();
                        // A record imported with degraded performance is listed as succeeded, and
                        // because its message is not excluded below it also becomes an error or
                        // warning row.
                        ImportSucceededResults.Add(entityLogResult);
                    }
                    else if (entityResult.Message == ImportEntityResult.ImportLogMessage.ImportSuccessfulDueToBackgroundRetries)
                    {
                        // The action column shows the message text instead of an action. This
                        // message is excluded from the block below, so the ignored-record
                        // description set here is not overwritten and no error or warning is
                        // counted for it.
                        entityLogResult.ActionType = entityResult.Message.ToLocalizedString();
                        entityLogResult.Description = ProjectResources.ImportResultIgnoredRecord;
                        ImportSucceededResults.Add(entityLogResult);
                        NumberOfRecordsIgnored++;
                    }

                    // If a log message is available, show it as the description in the error results
                    if (entityResult.Message != ImportEntityResult.ImportLogMessage.None && entityResult.Message != ImportEntityResult.ImportLogMessage.ImportSuccessfulDueToBackgroundRetries)
                    {
                        // The description is the localized message, followed by a space and the
                        // extra text when some is present; an empty AdditionalResultMessage leaves
                        // it as just the message text.
                        entityLogResult.Description = entityResult.Message.ToLocalizedString();
                        if (!string.IsNullOrEmpty(entityResult.AdditionalResultMessage))
                        {
                            entityLogResult.Description += " " + entityResult.AdditionalResultMessage;
                        }

                        // A log type other than Error or Warning still adds the row, but with no
                        // message type, no property name and no counter change.
                        if (entityResult.LogType == ImportEntityResult.ImportLogType.Error)
                        {
                            entityLogResult.MessageType = ImportPropertyResult.ImportLogType.Error.ToLocalizedString();
                            entityLogResult.PropertyName = ProjectResources.NoPropertyEntireLineError;
                            NumberOfErrors++;
                        }
                        else if (entityResult.LogType == ImportEntityResult.ImportLogType.Warning)
                        {
                            entityLogResult.MessageType = ImportPropertyResult.ImportLogType.Warning.ToLocalizedString();
                            entityLogResult.PropertyName = ProjectResources.NoPropertyEntireLineWarning;
                            NumberOfWarnings++;
                        }

                        // The entity-level row goes here after its fields are filled, so when the
                        // same object is also in the succeeded list, both lists show the same
                        // description.
                        ImportErrorResults.Add(entityLogResult);
                    }

                    // Process validation results
                    foreach (ImportPropertyResult propertyResult in entityResult.ImportPropertyResults)
                    {
                        // Every property result becomes its own row, whether or not the record's
                        // action was None; it carries the parent's identifier and shifted line
                        // number, but no action type.
                        var propertyLogResult = new ImportResult();
                        propertyLogResult.MessageType = propertyResult.LogType.ToLocalizedString();
                        propertyLogResult.PropertyName = propertyResult.Label;
                        propertyLogResult.LineNumber = entityResult.LineNumber + 1;
                        propertyLogResult.Identifier = entityResult.Identifier;

                        // Anything that is not a warning, including conversion failures, counts as
                        // an error.
                        if (propertyResult.LogType == ImportPropertyResult.ImportLogType.Warning)
                        {
                            NumberOfWarnings++;
                        }
                        else
                        {
                            NumberOfErrors++;
                        }

                        // Validation failures are chosen by message first, then conversion
                        // failures by log type, then the remaining cases by message; the first
                        // match wins and the final else uses the plain localized message.
                        if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ValidationFailure)
                        {
                            switch (propertyResult.ValidationFailureType)
                            {
                                case ValidationFailure.FailureType.Range:
                                    // The localized range text is used as a format with three
                                    // arguments: the rejected value, then the minimum, then the
                                    // maximum.
                                    propertyLogResult.Description = string.Format(propertyResult.ValidationFailureType.ToLocalizedString(), propertyResult.InvalidValue, propertyResult.ValidationFailureRangeMinimum, propertyResult.ValidationFailureRangeMaximum);
                                    break;

                                case ValidationFailure.FailureType.InvalidAneroid:
                                case ValidationFailure.FailureType.AneroidExists:
                                    // These two failure types format with the record's identifier,
                                    // not the rejected value.
                                    propertyLogResult.Description = string.Format(propertyResult.ValidationFailureType.ToLocalizedString(), propertyLogResult.Identifier);
                                    break;

                                case ValidationFailure.FailureType.InvalidTimeZone:
                                case ValidationFailure.FailureType.ImportImmutablePropertiesOnExistingRecord:
                                    propertyLogResult.Description = string.Format(propertyResult.ValidationFailureType.ToLocalizedString(), propertyResult.InvalidValue);
                                    break;
                                default:
                                    // In the default case the rejected value decides the text.
                                    // "42" parses as an unsigned integer, so the localized failure
                                    // type is shown unformatted. "abc", "-1" or null fail the
                                    // parse, so the generic invalid-value format is filled with
                                    // the message text and the value.
                                    uint tempInt;
                                    if (uint.TryParse(propertyResult.InvalidValue, out tempInt))
                                    {
                                        propertyLogResult.Description = propertyResult.ValidationFailureType.ToLocalizedString();
                                    }
                                    else
                                    {
                                        propertyLogResult.Description = string.Format(ProjectResources.ImportResultInvalidValueErrorFormat, propertyResult.Message.ToLocalizedString(), propertyResult.InvalidValue);
                                    }
                                    break;
                            }
                        }
                        else if (propertyResult.LogType == ImportPropertyResult.ImportLogType.ConversionFailure)
                        {
                            // Conversion failures always use the generic invalid-value format,
                            // with the message text and the value that failed to convert.
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultInvalidValueErrorFormat, propertyResult.Message.ToLocalizedString(), propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.UnableToLoadRelatedEntity)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultUnableToLoadRelatedEntityFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.UnableToLoadRelatedEntityDefaultUsed)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultUnableToLoadRelatedEntityDefaultUsedFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.LicenseViolation)
                        {
                            // Find the purchasable feature associated with the value, if it exists
                            PurchasableFeaturesEx? purchasableFeature = GetPurchasableFeature(propertyResult.InvalidValue);
                            if (purchasableFeature != null)
                            {
                                // The nullable is non-null here, so the cast to the plain enum
                                // cannot fail.
                                propertyLogResult.Description = string.Format(ProjectResources.ImportResultLicenseViolationErrorFormat, ((PurchasableFeaturesEx)purchasableFeature).ToLocalizedString());
                            }
                            else
                            {
                                propertyLogResult.Description = ProjectResources.UnknownPurchasableFeatureMessage;
                            }
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.LineItemHasNoMatchingOrder)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultLineItemHasNoMatchingOrderFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.CannotChangePropertyValue)
                        {
                            // This case formats with the property path, not with the rejected
                            // value as the neighbouring cases do.
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultCannotChangeProperty, propertyResult.PropertyPath);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.DepotSKUHasNoMatchingSKU)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultDepotSkuHasNoMatchingSkuFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.DepotSKUHasNoMatchingDepot)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ImportResultDepotSkuHasNoMatchingDepotFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.InvalidEmailForActiveAlertRecipient)
                        {
                            // The active-alert cases from here on show fixed resource texts with
                            // no arguments.
                            propertyLogResult.Description = ProjectResources.ImportResultInvalidEmailForActiveAlertRecipient;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.InvalidPhoneNumberForActiveAlertRecipient)
                        {
                            propertyLogResult.Description = ProjectResources.ImportResultInvalidPhoneNumberForActiveAlertRecipient;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.UnmappedActiveAlertError)
                        {
                            propertyLogResult.Description = ProjectResources.ImportResultUnmappedActiveAlertError;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.CannotModifyActiveAlertRecipientsWithoutBusinessDisplayName)
                        {
                            propertyLogResult.Description = ProjectResources.ImportResultCannotModifyActiveAlertRecipientsWithoutBusinessDisplayName;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ActiveAlertSubscriptionLastModifiedByRecipient)
                        {
                            propertyLogResult.Description = ProjectResources.ImportResultActiveAlertSubscriptionLastModifiedByRecipient;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ActiveAlertContactInfoLastModifiedByRecipient)
                        {
                            propertyLogResult.Description = ProjectResources.ImportResultActiveAlertContactInfoLastModifiedByRecipient;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ActiveAlertLegacyContactInfoLastModifiedByRecipient)
                        {
                            propertyLogResult.Description = ProjectResources.ImportResultActiveAlertLegacyContactInfoLastModifiedByRecipient;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.CannotSubscribeToEmailAlertsWithoutEmail)
                        {
                            propertyLogResult.Description = ProjectResources.CannotSubscribeToEmailAlertsWithoutEmail;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.CannotSubscribeToSmsAlertsWithoutPhoneNumber)
                        {
                            propertyLogResult.Description = ProjectResources.CannotSubscribeToSmsAlertsWithoutPhoneNumber;
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionDuplicatedRule)
                        {
                            // The equipment-type restriction cases below each pass only the
                            // rejected value into their own format.
                            propertyLogResult.Description = string.Format(ProjectResources.LayoverLocationEquipmentTypeRestrictionDuplicatedRuleFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.LayoverLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.LayoverLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionDuplicatedRule)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.MaintenanceLocationEquipmentTypeRestrictionDuplicatedRuleFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionDuplicatedRule)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionDuplicatedRuleFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentTypeFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallowFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefault)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefaultFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionOrderClassNotFound)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionOrderClassNotFoundFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionOverloadEquipmentType)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionOverloadEquipmentTypeFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRule)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.LayoverLocationEquipmentTypeRestrictionInvalidRestrictionRule)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.LayoverLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat, propertyResult.InvalidValue);
                        }
                        else if (propertyResult.Message == ImportPropertyResult.ImportLogMessage.MaintenanceLocationEquipmentTypeRestrictionInvalidRestrictionRule)
                        {
                            propertyLogResult.Description = string.Format(ProjectResources.MaintenanceLocationEquipmentTypeRestrictionInvalidRestrictionRuleFormat, propertyResult.InvalidValue);
                        }
                        else
                        {
                            // Messages without a dedicated case fall back to their localized text,
                            // with no value inserted.
                            propertyLogResult.Description = propertyResult.Message.ToLocalizedString();
                        }

                        // Every property row goes to the error list, warnings included; none of
                        // them go to the succeeded list.
                        ImportErrorResults.Add(propertyLogResult);
                    }
                }

                // A failed job overrides the count-based captions. It also adds a row with only a
                // type and a description, with no line or identifier, and counts one more error.
                if (jobInfo.State == JobState.Error)
                {
                    CompletionMessage = ProjectResources.ImportFailedCaption;
                    ErrorDetail = jobInfo.FailureReason.ToLocalizedString();

                    var fatalJobInfo = new ImportResult();
                    fatalJobInfo.MessageType = ProjectResources.ImportJobFailureError;
                    fatalJobInfo.Description = jobInfo.FailureReason.ToLocalizedString();
                    ImportErrorResults.Add(fatalJobInfo);
                    NumberOfErrors++;
                }
                else if (NumberOfErrors > 0)
                {
                    CompletionMessage = ProjectResources.ImportCompletedWithErrorsCaption;
                }
                else if (NumberOfWarnings > 0)
                {
                    CompletionMessage = ProjectResources.ImportCompletedWithWarningsCaption;
                }
                else
                {
                    CompletionMessage = ProjectResources.ImportCompletedWithoutErrorsCaption;
                }

                // This is computed after the failure branch has counted its error, so a failed job
                // always sets it to true.
                HasErrorsOrWarnings = NumberOfErrors > 0 || NumberOfWarnings > 0;
            }
        }

        /// <summary>
        /// Maps a feature name to its enum member by scanning all values of the enum; the first
        /// member whose name matches is returned, and null means no member matched.
        /// </summary>
        private PurchasableFeaturesEx? GetPurchasableFeature(string purchasableFeatureName)
        {
            foreach(PurchasableFeaturesEx feature in Enum.GetValues(typeof(PurchasableFeaturesEx)))
            {
                // string.Equals(string) is ordinal and case-sensitive, so a name that differs only
                // in letter case finds no match; a null argument never matches, and the method
                // returns null.
                if(feature.ToString().Equals(purchasableFeatureName))
                {
                    return feature;
                }
            }

            return null;
        }
    }
}
