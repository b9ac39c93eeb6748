/*
 * Shows the wrapped window as a blocking modal dialog, bracketed by a wait service: Show starts
 * waiting before ShowDialog, and the base class's Loaded handler calls OnWindowLoaded, which stops
 * it once the window has loaded. Exceptions thrown from ShowDialog are logged and not rethrown, so
 * Show returns normally after a failure.
 */
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using System;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Foundation.Behaviors
{
    public class ModalWindowWrapper : WindowWrapper
    {
        private readonly ModalDialogWaitService _waitService;
        private readonly CustomLogger _logger;

        private UIElement _activatingElement;

        public ModalWindowWrapper(ModalDialogWaitService waitService)
        {
            _waitService = waitService;
            _logger = new CustomLogger();
        }

        public override void Show()
        {
            // Captured before the dialog takes focus so OnWindowClosed can hand focus back; it is
            // null when the focused element is not a UIElement or nothing has focus.
            _activatingElement = Keyboard.FocusedElement as UIElement;

            _waitService.StartWaiting();

            try
            {
                Window.ShowDialog();
            }
            catch (Exception e)
            {
                string message = string.Format("An error occurred while showing window: {0}. Error: {1}", Window.Title, e);
                _logger.LogError(message, true);
            }
        }

        protected override void OnWindowLoaded()
        {
            _waitService.StopWaiting();
        }

        protected override void OnWindowClosed()
        {
            _activatingElement?.Focus();
        }
    }
}
