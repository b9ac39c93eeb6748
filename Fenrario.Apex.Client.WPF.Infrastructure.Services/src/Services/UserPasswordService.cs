/*
 * Starts a forgotten-password reset for an email address through the login service and returns
 * whether the call completed without throwing. Any exception goes first to
 * ServiceTool.HandleServerException, with a dialog allowed, and is then logged again before false
 * is returned.
 */
using System;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class UserPasswordService : IUserPasswordService
    {
        public UserPasswordService(ICustomLogger customLogger, IUnityContainer container, ILoginService loginService)
        {
            _container = container;
            _customLogger = customLogger;
        }

        public bool ResetPassword(string emailAddress)
        {
            bool passwordReset;

            try
            {
                _customLogger.LogInfo("Resetting password for user " + emailAddress);
                LoginService.ForgotPassword(emailAddress);
                passwordReset = true;
            }
            catch (Exception e)
            {
                // With showMessage true, the user sees a message chosen by exception type. For
                // protocol or endpoint failures, the service channels are also re-registered.
                ServiceTool.HandleServerException(e, "LoginService.ForgotPassword", ProjectResources.DataRetrievalAction, _customLogger, true);
                _customLogger.LogError(e.Message, e, false);
                passwordReset = false;
            }

            return passwordReset;
        }

        #region Properties

        private ILoginService LoginService
        {
            // Resolved anew on every access, so each reset uses whatever ILoginService
            // registration the container holds at that moment.
            get { return _container.Resolve<ILoginService>(); }
        }

        #endregion Properties

        #region Private Variables

        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;

        #endregion Private Variables
    }
}
