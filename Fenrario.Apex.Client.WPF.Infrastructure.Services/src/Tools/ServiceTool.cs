/*
 * Handles failed service calls and failed saves on the client. HandleServerException classifies an
 * exception from a WCF call, logs it, optionally shows a localized message through the user
 * message service, and for protocol and endpoint failures re-registers the service channels in the
 * Unity container. Fault exceptions are passed on to HandleFaultException, which picks a message
 * by the fault's detail type. ShowSaveFailureResultsMessage builds one summary of which entities
 * failed and which were saved in a batch, logs it and shows it. The message service and container
 * come from the ServiceLocator at each use, and a static lock lets only one caller recreate
 * channels at a time.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using CoreResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools
{
    public static class ServiceTool
    {
        #region Public Methods

        /// <summary>
        /// Extension method: serviceCall names the operation for logging, errorTitle captions any
        /// dialog, and showMessage controls whether a dialog appears. Checks run in a fixed order
        /// and the first match returns, so a new exception type must be tested before any base type
        /// it derives from.
        /// </summary>
        public static void HandleServerException(this Exception e, string serviceCall, string errorTitle, ICustomLogger logger,
            bool showMessage = true)
        {
            // Runs before the exception type is examined. For a save-on-demand user whose current
            // planning session exists but has no lock owner, any error is reported as an
            // unlocked-session message instead, even when showMessage is false.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.CacheInitialized &&
                PlanningSessionContext.Current.Session != null &&
                PlanningSessionContext.Current.Session.LockedByUserEntityKey == null)
            {
                logger.LogError("Strategic Planning SOD operation attempted without a session lock.", e, false);
                MessageService.ShowMessage(
                    string.Format(ProjectResources.CurrentPlanningSessionUnlockedMsg,
                        PlanningSessionContext.Current.Session.Description),
                    ProjectResources.CurrentPlanningSessionUnlockedCaption);
                return;
            }

            if (UserPermissions.HasSaveOnDemand)
            {
                var faultToken = e as FaultException<TransferErrorCode>;

                // This fault code only sets the planning-session flag and returns, without logging
                // or showing anything.
                if (faultToken != null && faultToken.Detail.Status == ErrorCode.FailedToUnlockPlanningSessionFromPriorExecutionOfFenrarioApex)
                {
                    PlanningSessionContext.FailedToUnlockUsersPriorSession = true;
                    return;
                }
            }

            // FaultException derives from CommunicationException, as do ProtocolException and
            // EndpointNotFoundException. These tests must therefore stay ahead of the general
            // CommunicationException branch.
            if (e is FaultException)
            {
                HandleFaultException(e as FaultException, serviceCall, errorTitle, logger, showMessage);
                return;
            }

            if (e is TimeoutException)
            {
                logger.LogError("Server time exception occured", e, false);

                if (showMessage)
                {
                    MessageService.ShowMessage(ProjectResources.ServerTimeoutError, errorTitle);
                }
            }
            else if (e is ProtocolException)
            {
                logger.LogError("Problem occurred while contacting the server", e, false);

                // Happens whether or not a message is shown, so later container resolutions of the
                // service interfaces get fresh registrations.
                RecreateChannel(logger);

                if (showMessage)
                {
                    var webException = e.InnerException as WebException;
                    if (webException != null)
                    {
                        var response = webException.Response as HttpWebResponse;
                        // An HTTP 413 from the server gets its own message. The method returns
                        // here so the general protocol message is not shown as well.
                        if (response != null && response.StatusCode == HttpStatusCode.RequestEntityTooLarge)
                        {
                            MessageService.ShowMessage(ProjectResources.RequestEntityTooLargeError, errorTitle);
                            return;
                        }
                    }

                    MessageService.ShowMessage(ProjectResources.ProtocolExceptionError, errorTitle);
                }
            }
            else if (e is EndpointNotFoundException)
            {
                logger.LogError("Unable to connect to server", e, false);

                RecreateChannel(logger);

                if (showMessage)
                {
                    var webException = e.InnerException as WebException;
                    if (webException != null)
                    {
                        // The inner socket error picks the text: TimedOut and ConnectionRefused
                        // each have their own, and any other socket code gets the generic proxy
                        // connection text.
                        var socketException = webException.InnerException as SocketException;
                        if (socketException != null)
                        {
                            switch (socketException.SocketErrorCode)
                            {
                                case SocketError.TimedOut:
                                    MessageService.ShowMessage(ProjectResources.ProxyServerTimeoutError, errorTitle);
                                    break;
                                case SocketError.ConnectionRefused:
                                    MessageService.ShowMessage(ProjectResources.ProxyServerConnectionRefusedError, errorTitle);
                                    break;
                                default:
                                    MessageService.ShowMessage(ProjectResources.ProxyServerConnectionError, errorTitle);
                                    break;
                            }
                        }
                        else
                        {
                            // Without a socket error, only a proxy name resolution failure is
                            // reported as a proxy problem; any other web status is shown as no
                            // network.
                            switch (webException.Status)
                            {
                                case WebExceptionStatus.ProxyNameResolutionFailure:
                                    MessageService.ShowMessage(ProjectResources.ProxyServerConnectionError, errorTitle);
                                    break;
                                default:
                                    MessageService.ShowMessage(ProjectResources.NoNetworkConnectionError, errorTitle);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        MessageService.ShowMessage(ProjectResources.NoNetworkConnectionError, errorTitle);
                    }
                }
            }
            else if (e is CommunicationException)
            {
                // Other communication failures get the no-network text but, unlike the protocol
                // and endpoint branches, do not recreate the channel.
                logger.LogError("Exception thrown while processing response from the server.", e, false);

                if (showMessage)
                {
                    MessageService.ShowMessage(ProjectResources.NoNetworkConnectionError, errorTitle);
                }
            }
            else
            {
                // Catch-all for non-communication exceptions. errorTitle is spliced into the log
                // text, so a title X logs "Failed to X data".
                logger.LogError("Failed to " + errorTitle + " data", e, false);

                if (showMessage)
                {
                    MessageService.ShowErrorMessage(ProjectResources.AnUnexpectedErrorHasOccurredError, errorTitle);
                }
            }
        }

        /// <summary>
        /// Logs the fault, then picks the message by detail type: an error-code detail, a
        /// validation-failure array, or anything else. A null fault skips the logging, fails both
        /// type tests and ends in the generic unexpected-error message.
        /// </summary>
        public static void HandleFaultException(FaultException fault, string serviceCall, string errorTitle,
            ICustomLogger logger,
            bool showMessage = true)
        {
            if (fault != null)
            {
                logger.LogError("FaultException thrown while calling " + serviceCall, fault, false);
            }

            var detail = fault as FaultException<TransferErrorCode>;
            if (detail != null)
            {
                var code = detail.Detail.Status;

                // Validation-failure codes are never shown from here; every other code is shown as
                // its localized text. Both operands are bool, so the non-short-circuit & gives the
                // same result as &&.
                if (code != ErrorCode.ValidationFailure & showMessage)
                {
                    MessageService.ShowMessage(code.ToLocalizedString(), errorTitle);
                }

                // Runs after any message is shown. It publishes UserSessionInvalidatedEvent with a
                // null payload through PublishOnUI, so subscribers can react to the lost session.
                if (code == ErrorCode.SessionAuthenticationFailed)
                {
                    ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<UserSessionInvalidatedEvent>().PublishOnUI(null);
                }
            }
            else if (fault is FaultException<ValidationFailure[]>)
            {
                //if there are any validation failures include them in the details message
                var detailValidationFailures = fault as FaultException<ValidationFailure[]>;
                var msgBuilder = new System.Text.StringBuilder(ProjectResources.AValidationErrorHasOccurredError);

                foreach (var f in detailValidationFailures.Detail)
                {
                    msgBuilder.AppendLine(string.Format("{0}{1}", Environment.NewLine, f.ToString()));
                }

                if (showMessage)
                {
                    // One line per failure: its localized type, followed by its value in the
                    // detail format when the value is not null. For example, two failures give the
                    // header plus two lines.
                    var strBuilder = new System.Text.StringBuilder(ProjectResources.AValidationErrorHasOccurredError);
                    foreach (var f in detailValidationFailures.Detail)
                    {
                        strBuilder.Append(string.Format("{0}{1}", Environment.NewLine, f.Type.ToLocalizedString()));
                        if (f.Value != null)
                        {
                            strBuilder.Append(string.Format(ProjectResources.ValidationFailureErrorDetailFormat, f.Value));
                        }
                    }
                    MessageService.ShowErrorMessage(strBuilder.ToString(), errorTitle);
                }
            }
            else
            {
                if (showMessage)
                {
                    MessageService.ShowErrorMessage(ProjectResources.AnUnexpectedErrorHasOccurredError, errorTitle);
                }
            }
        }

        /// <summary>
        /// Display the apporpriate save failure message based on how many and which items were being saved.
        /// </summary>
        public static void ShowSaveFailureResultsMessage<T>(ActionType action, List<T> savedItems,
            List<SaveResult> failureResults, ICustomLogger logger) where T : DomainEntity
        {
            // Two builders run side by side: message is what the user sees, and logErrorMessage
            // mirrors it but also receives the validation-failure lines from LogValidationFailure.
            // The failure part is built first, then the success part, and both end in one log
            // entry and one dialog.
            var message = new System.Text.StringBuilder();
            var logErrorMessage = new System.Text.StringBuilder();
            string title = string.Empty;
            string singleItemSuccessMsg = string.Empty;
            string singleItemFailureMsg = string.Empty;
            string multiItemSuccessMsg = string.Empty;
            string multiItemFailureMsg = string.Empty;
            bool showSuccessIcon = false;

            // An ActionType other than Add, Delete or Save leaves the title and all four formats
            // empty.
            switch (action)
            {
                case ActionType.Add:
                    title = ProjectResources.AddActionErrorTitle;
                    singleItemSuccessMsg = ProjectResources.AddItemSuccessSingularFormat;
                    singleItemFailureMsg = ProjectResources.AddItemFailureSingularFormat;
                    multiItemSuccessMsg = ProjectResources.AddItemSuccessPluralFormat;
                    multiItemFailureMsg = ProjectResources.AddItemFailurePluralFormat;
                    break;
                case ActionType.Delete:
                    title = ProjectResources.DeleteActionErrorTitle;
                    singleItemSuccessMsg = ProjectResources.DeleteItemSuccessSingularFormat;
                    singleItemFailureMsg = ProjectResources.DeleteItemFailureSingularFormat;
                    multiItemSuccessMsg = ProjectResources.DeleteItemSuccessPluralFormat;
                    multiItemFailureMsg = ProjectResources.DeleteItemFailurePluralFormat;
                    break;
                case ActionType.Save:
                    title = ProjectResources.UpdateActionErrorTitle;
                    singleItemSuccessMsg = ProjectResources.UpdateItemSuccessSingularFormat;
                    singleItemFailureMsg = ProjectResources.UpdateItemFailureSingularFormat;
                    multiItemSuccessMsg = ProjectResources.UpdateItemSuccessPluralFormat;
                    multiItemFailureMsg = ProjectResources.UpdateItemFailurePluralFormat;
                    break;
            }

            string saveFailureFormatStr = ProjectResources.SaveItemFailureFormat;

            //ensure that the list of failed results has the associated entity
            foreach (var result in failureResults)
            {
                // Stamps each validation failure with the entity whose save produced it, before
                // any text is built from the failures.
                if (result.Error.ValidationFailures != null)
                {
                    foreach (var f in result.Error.ValidationFailures)
                    {
                        f.ReferencedObject = result.Object;
                    }
                }

                // A duplicate reported against Location is renamed to the saved object's runtime
                // type name, so the duplicate text names the type actually saved.
                if (result.Error.Detail is SaveErrorInfo.DuplicateDetail)
                {
                    var duplicateDetails = result.Error.Detail as SaveErrorInfo.DuplicateDetail;
                    if (duplicateDetails.EntityName == typeof(Location).Name)
                    {
                        duplicateDetails.EntityName = result.Object.GetType().Name;
                    }
                }
            }

            // Limits how many failures, and separately how many saved items, are listed one by
            // one.
            int maxFailuresToShow = 3;

            // Exactly one failure gets the singular format. Zero failures fall to the else branch
            // and produce the plural header with a count of 0 and no item lines.
            if (failureResults.Count == 1)
            {
                // For a Carrier whose localized error contains the duplicate DOT/Canadian
                // registration text, a fuller duplicate message replaces the raw error text.
                if (failureResults[0].Object.GetType() == typeof(Carrier) && failureResults[0].Error.ToLocalizedString()
                        .Contains(
                            CoreResources.DuplicateDOTNumberOrCanadianRegistrationNumberError))
                {
                    message.AppendLine(string.Format(singleItemFailureMsg,
                            EntityDescriber.Describe(failureResults[0].Object, true), CoreResources.DuplicateDOTNumberCanadianRegistrationNumberAddressError));
                }
                else
                {
                    message.AppendLine(string.Format(singleItemFailureMsg,
                            EntityDescriber.Describe(failureResults[0].Object, true), failureResults[0].Error.ToLocalizedString()));
                }
                logErrorMessage.Append(message);
                LogValidationFailure(failureResults[0], ref logErrorMessage);

                // A stale-object failure is shown as an informational message under the update
                // title rather than as an error dialog.
                if (failureResults[0].Error.Code.Status == ErrorCode.StaleObjectState)
                {
                    showSuccessIcon = true;
                    title = ProjectResources.UpdateActionMessageTitle;
                }
            }
            //multiple save failures so include information about each failure
            else
            {
                message.Append(string.Format(multiItemFailureMsg, failureResults.Count));

                int failuresToShowDisplayed = failureResults.Count;

                // Example: 5 failures give the plural header with 5, then the more-items caption
                // with 3, and only the first three failures are listed.
                if (failuresToShowDisplayed > maxFailuresToShow)
                {
                    failuresToShowDisplayed = maxFailuresToShow;
                    message.Append(" ");
                    message.AppendLine(string.Format(ProjectResources.SaveItemFailureMoreItemsCaption, failuresToShowDisplayed));
                }
                else
                {
                    message.AppendLine();
                }

                // Copies only the header built so far; from here on, each line is appended to both
                // builders separately.
                logErrorMessage.Append(message);

                for (int i = 0; i < failuresToShowDisplayed; i++)
                {
                    var failure = failureResults[i];

                    // A failure without an object is skipped but still uses one of the three
                    // slots, so fewer than three may be listed.
                    if (failure.Object != null)
                    {
                        string formatedFailure = string.Format(saveFailureFormatStr, EntityDescriber.Describe(failure.Object, true), failure.Error.ToLocalizedString());
                        message.AppendLine();
                        message.AppendLine(formatedFailure);
                        logErrorMessage.AppendLine(formatedFailure);
                        LogValidationFailure(failure, ref logErrorMessage);
                    }
                }
            }

            // No saved items add nothing, and one saved item is named. Several give the count,
            // then up to three descriptions, with the same more-items caption when there are over
            // three.
            if (savedItems.Count == 1)
            {
                message.AppendLine();
                logErrorMessage.AppendLine();
                string formatedMessage = string.Format(singleItemSuccessMsg, EntityDescriber.Describe(savedItems[0], true));
                message.AppendLine(formatedMessage);
                logErrorMessage.AppendLine(formatedMessage);
            }
            else if (savedItems.Count > 1)
            {
                message.AppendLine();
                logErrorMessage.AppendLine();
                string formatedMessage = string.Format(multiItemSuccessMsg, savedItems.Count);
                message.AppendLine(formatedMessage);
                logErrorMessage.AppendLine(formatedMessage);

                int itemsToShowDisplayed = savedItems.Count;
                if (itemsToShowDisplayed > maxFailuresToShow)
                {
                    itemsToShowDisplayed = maxFailuresToShow;
                    string mesgage = string.Format(ProjectResources.SaveItemFailureMoreItemsCaption, itemsToShowDisplayed);
                    message.AppendLine(mesgage);
                    logErrorMessage.AppendLine(mesgage);
                }
                for (int i = 0; i < itemsToShowDisplayed; i++)
                {
                    string str = EntityDescriber.Describe(savedItems[i], true);
                    message.AppendLine(str);
                    logErrorMessage.AppendLine(str);
                }
            }

            // The log entry always carries the title and the full text, including validation
            // details, whichever dialog kind follows.
            logger.LogError($"{title}:{logErrorMessage}", false);
            if (!showSuccessIcon)
            {
                MessageService.ShowErrorMessage(message.ToString(), title);
            }
            else
            {
                MessageService.ShowMessage(message.ToString(), title);
            }
        }
        #endregion Public Methods

        /// <summary>
        /// Taken only by RecreateChannel, through GetLock and ReleaseLock.
        /// </summary>
        private static object _recreateChannelLock = new object();

        #region Properties

        internal static IUserMessageService MessageService
        {
            // Resolved from the service locator on every access.
            get { return ServiceLocator.Current.GetInstance<IUserMessageService>(); }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Adds each validation failure's text to the log builder, but only when the error status
        /// is ValidationFailure; other statuses add nothing.
        /// </summary>
        private static void LogValidationFailure(SaveResult failureResult, ref System.Text.StringBuilder logErrorMessage)
        {
            if (failureResult.Error.Code.Status == ErrorCode.ValidationFailure)
            {
                foreach (var f in failureResult.Error.ValidationFailures)
                {
                    logErrorMessage.AppendLine(f.ToString());
                }
            }
        }

        /// <summary>
        /// Re-registers the channel type for the query, mapping, administration, login and routing
        /// services against their configured URLs. The services above resolve their interfaces from
        /// the container at each call, so later calls use the new registrations.
        /// </summary>
        private static void RecreateChannel(ICustomLogger logger)
        {
            logger.LogInfo("Recreating the service channel.");

            // A caller that cannot get the lock within the wait only logs and returns, because the
            // lock is held only while another thread is already re-registering.
            if (GetLock())
            {
                var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                container.RegisterApexServiceChannelType<IQueryService>(ApplicationInfoTool.QueryServiceUrl);
                container.RegisterApexServiceChannelType<IMappingService>(ApplicationInfoTool.MappingServiceUrl);
                container.RegisterApexServiceChannelType<IAdministrationService>(ApplicationInfoTool.AdministrationServiceUrl);
                container.RegisterApexServiceChannelType<ILoginService>(ApplicationInfoTool.LoginServiceUrl);
                container.RegisterApexServiceChannelType<IRoutingService>(ApplicationInfoTool.RoutingServiceUrl);
                ReleaseLock();
            }
            else
            {
                logger.LogInfo("Timeout to retrieve lock has occurred. Exiting without recreating the service channel.");
            }
        }

        private static bool GetLock()
        {
            // Waits at most 5 ms and returns false on timeout. True means the caller now holds the
            // lock and must call ReleaseLock.
            return System.Threading.Monitor.TryEnter(_recreateChannelLock, TimeSpan.FromMilliseconds(5));
        }

        private static void ReleaseLock()
        {
            System.Threading.Monitor.Exit(_recreateChannelLock);
        }
        #endregion Private Methods
    }
}
