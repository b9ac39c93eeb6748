/*
 * Gives any thread a way to show the application's custom message box and two dialog views,
 * blocking until the user answers. Each message-box method runs CustomMessageBox.Show on the UI
 * thread through ThreadHelper.RunOnUIAndWait and returns the MessageBoxResult it produced. If the
 * box throws InvalidOperationException, the error is logged and the preset value is returned: OK
 * for ShowMessage and ShowEntityErrorMessage, Cancel for the others. The manipulation-error and
 * unsaved-changes methods resolve their views from the Unity container and show them inside an
 * ApplicationWaitService scope.
 */
using System;
using System.Text;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class UserMessageService : IUserMessageService
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;

        public UserMessageService(IUnityContainer container, ICustomLogger customLogger)
        {
            _container = container;
            _customLogger = customLogger;
        }

        /// <summary>
        /// Information box with an OK button only; additionalContent is passed to the box as an
        /// extra element.
        /// </summary>
        public MessageBoxResult ShowMessage(string messageText, string caption=null, UIElement additionalContent = null)
        {
            MessageBoxResult result = MessageBoxResult.OK;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                try
                {
                    result = CustomMessageBox.Show(messageText, caption, MessageBoxButton.OK, MessageBoxImage.Information, element: additionalContent);
                }
                catch (InvalidOperationException ex)
                {
                    _customLogger.LogError($"An exception occured when trying to call {nameof(ShowMessage)}", ex);
                }
            });
            return result;
        }

        /// <summary>
        /// Same as ShowMessage with the Error image, but a failed show returns Cancel even though
        /// the box offers only OK.
        /// </summary>
        public MessageBoxResult ShowErrorMessage(string messageText, string caption = null, UIElement additionalContent = null)
        {
            MessageBoxResult result = MessageBoxResult.Cancel;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                try
                {
                    result = CustomMessageBox.Show(messageText, caption, MessageBoxButton.OK, MessageBoxImage.Error, element: additionalContent);
                }
                catch (InvalidOperationException ex)
                {
                    _customLogger.LogError($"An exception occured when trying to call {nameof(ShowErrorMessage)}", ex);
                }
            });
            return result;
        }

        /// <summary>
        /// The box reports the save flag through an out argument. C# does not let a lambda assign
        /// an out parameter, so the value goes through the local isSavingResult and is copied to
        /// saveResult after the wait. saveResult is false if the box threw.
        /// </summary>
        public MessageBoxResult ShowWarningMessage(string messageText, string caption, out bool saveResult)
        {
            MessageBoxResult result = MessageBoxResult.Cancel;
            var isSavingResult = false;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                try
                {
                    result = CustomMessageBox.Show(messageText, caption, MessageBoxButton.OKCancel, MessageBoxImage.Warning, out isSavingResult);
                }
                catch (InvalidOperationException ex)
                {
                    _customLogger.LogError($"An exception occured when trying to call {nameof(ShowWarningMessage)}", ex);
                }
            });
            
            saveResult = isSavingResult;
            return result;
        }

        /// <summary>
        /// OK/Cancel box with the Exclamation image, no extra content and no save flag; a failed
        /// show returns Cancel.
        /// </summary>
        public MessageBoxResult ShowRequiredWarningMessage(string messageText, string caption)
        {
            MessageBoxResult result = MessageBoxResult.Cancel;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                try
                {
                    result = CustomMessageBox.Show(messageText, caption, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                }
                catch (InvalidOperationException ex)
                {
                    _customLogger.LogError($"An exception occured when trying to call {nameof(ShowRequiredWarningMessage)}", ex);
                }
            });
            return result;
        }

        /// <summary>
        /// Button set, image, extra content and default result all pass straight to the box. A
        /// failed show returns Cancel even when the buttons are YesNo.
        /// </summary>
        public MessageBoxResult AskQuestion(string messageText, string caption = null, MessageBoxButton button = MessageBoxButton.YesNo, UIElement additionalContent = null, MessageBoxResult? defaultResult = null, MessageBoxImage messageBoxImage = MessageBoxImage.Question)
        {
            MessageBoxResult result = MessageBoxResult.Cancel;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                try
                {
                    result = CustomMessageBox.Show(messageText, caption, button, messageBoxImage, element: additionalContent, defaultResult: defaultResult);
                }
                catch (InvalidOperationException ex)
                {
                    _customLogger.LogError($"An exception occured when trying to call {nameof(AskQuestion)}", ex);
                }
            });
            return result;
        }

        /// <summary>
        /// The view is resolved on the calling thread, then filled and added to a region on the UI
        /// thread. After the wait, ForceManipulation on its view model is mapped to Yes when true
        /// and No otherwise.
        /// </summary>
        public ManipulationErrorMessageResults ShowManipulationErrorMessage(System.Collections.Generic.List<ManipulationResult.ManipulationError> manipulationResultErrors, string errorTitle, System.Collections.Generic.List<DomainEntity> successfulEntities, System.Collections.Generic.List<DomainEntity> failedEntities, bool canForce)
        {
            var view = _container.Resolve<IManipulationErrorView>();
            ThreadHelper.RunOnUIAndWait(() =>
            {
                using (new ApplicationWaitService())
                {
                    view.ViewModel.Populate(manipulationResultErrors, errorTitle, successfulEntities, failedEntities, canForce);
                    RegionTool.AddView(view);
                }
            });

            if (view.ViewModel.ForceManipulation)
                return ManipulationErrorMessageResults.Yes;
            return ManipulationErrorMessageResults.No;
        }

        /// <summary>
        /// The text is built before the UI call: the message, a blank line, then one ToShortString
        /// line per entity. Two entities give four lines, and an empty sequence leaves only the
        /// message and the blank line.
        /// </summary>
        public MessageBoxResult ShowEntityErrorMessage(string messageText, string caption,
            System.Collections.Generic.IEnumerable<DomainEntity> entitiesAffected)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendLine(messageText);
            messageBuilder.AppendLine();
            foreach (var entity in entitiesAffected)
            {
                messageBuilder.AppendLine(entity.ToShortString());
            }

            MessageBoxResult result = MessageBoxResult.OK;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                try
                {
                    result = CustomMessageBox.Show(messageBuilder.ToString(), caption, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (InvalidOperationException ex)
                {
                    _customLogger.LogError($"An exception occured when trying to call {nameof(ShowEntityErrorMessage)}", ex);
                }
            });
            return result;
        }

        /// <summary>
        /// AllowUnsavedChanges must be set before the dialog is shown. The result is read from the
        /// view with GetResult after ShowDialog returns and the wait scope has ended, still on the
        /// UI thread.
        /// </summary>
        public MessageBoxResult ShowPlanningSessionHasUnsavedChangesMessage(bool allowUnsavedChanges = false)
        {
            MessageBoxResult result = MessageBoxResult.Cancel;
            var view = _container.Resolve<IPlanningSessionHasUnsavedChangesMessageBox>();
            view.AllowUnsavedChanges = allowUnsavedChanges;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                using (new ApplicationWaitService())
                {
                    view.ShowDialog();
                }
                result = view.GetResult();
            });
            return result;
        }
    }
}
