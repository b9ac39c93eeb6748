/*
 * Maps each SendSmsResult status to a localized caption for reporting the outcome of sending an
 * SMS.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Resources;
    #region SendSmsResultStatus extensions

    public static class SendSmsResultStatusExtensions
    {
        public static String ToLocalizedString(this SendSmsResult.Status self)
        {
            switch (self)
            {
                case SendSmsResult.Status.ErrorSendingMessage:
                    return ProjectResources.SendSmsResultErrorSendingMessageCaption;
                case SendSmsResult.Status.MobileDeviceNotFound:
                    return ProjectResources.SendSmsResultMobileDeviceNotFoundCaption;
                case SendSmsResult.Status.OK:
                    return ProjectResources.SendSmsResultOkCaption;
                case SendSmsResult.Status.UnknownError:
                    return ProjectResources.SendSmsResultUnknownErrorCaption;
                // A value outside the four named statuses yields null, not an unknown caption, so
                // callers must handle a null string.
                default:
                    return null;
            }
        }
    }

    #endregion SendSmsResultStatus Extensions
}
