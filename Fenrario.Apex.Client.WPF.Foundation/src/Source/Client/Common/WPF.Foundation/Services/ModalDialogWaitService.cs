namespace Fenrario.Apex.Client.WPF.Foundation.Services
{
    /// <summary>
    /// Shows the application busy while a modal dialog is being opened, until the dialog has loaded.
    /// </summary>
    public class ModalDialogWaitService
    {
        private ApplicationWaitService _waitService;

        public void StartWaiting()
        {
            // Repeated StartWaiting calls keep a single wait, and one StopWaiting ends it. The
            // field is not locked.
            if (_waitService == null)
            {
                _waitService = new ApplicationWaitService();
            }
        }

        public void StopWaiting()
        {
            if (_waitService != null)
            {
                _waitService.Dispose();
                _waitService = null;
            }
        }
    }
}
