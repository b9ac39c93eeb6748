/*
 * Contract for showing modal messages to the user and returning the user's choice. Most methods
 * return a MessageBoxResult and cover plain, error, warning and required-warning messages,
 * questions with configurable buttons, image and default result, entity errors, and an
 * unsaved-changes prompt. The warning variant also hands back a second flag through its out
 * parameter. Manipulation errors instead return ManipulationErrorMessageResults, built from the
 * error list and the lists of succeeded and failed entities.
 */
using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface IUserMessageService
    {
        MessageBoxResult ShowMessage(string messageText, string caption = null, UIElement additionalContent = null);

        MessageBoxResult ShowErrorMessage(string messageText, string caption = null, UIElement additionalContent = null);

        MessageBoxResult ShowWarningMessage(string messageText, string caption, out bool saveResult);

        MessageBoxResult ShowRequiredWarningMessage(string messageText, string caption);

        MessageBoxResult AskQuestion(string messageText, string caption = null, MessageBoxButton button = MessageBoxButton.YesNo, UIElement additionalContent = null, MessageBoxResult? defaultResult = null, MessageBoxImage messageBoxImage = MessageBoxImage.Question);

        ManipulationErrorMessageResults ShowManipulationErrorMessage(List<ManipulationResult.ManipulationError> manipulationResultErrors, string errorTitle, List<DomainEntity> successfulEntities, List<DomainEntity> failedEntities, bool canForce);

        MessageBoxResult ShowEntityErrorMessage(string messageText, string caption, IEnumerable<DomainEntity> entitiesAffected);

        MessageBoxResult ShowPlanningSessionHasUnsavedChangesMessage(bool allowUnsavedChanges = false);
    }

    /// <summary>
    /// Several names share a value: Yes and Force equal IgnoreErrors (0), Retry equals
    /// RetryWithoutRouteContraints (1), and No is 2. A result of Yes therefore also compares equal
    /// to Force and IgnoreErrors.
    /// </summary>
    public enum ManipulationErrorMessageResults
    {
        IgnoreErrors,
        RetryWithoutRouteContraints,
        No,
        Yes = IgnoreErrors,
        Force = IgnoreErrors,
        Retry = RetryWithoutRouteContraints
    }
}
