/*
 * Supplies the MindTouch base service with a username by resolving the current user session
 * through the service locator on each call and returning that user's email address.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.MindTouch;
using Fenrario.Base.MindTouch.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    public class RAMindTouchService : MindTouchService
    {
        public RAMindTouchService(IMindTouchConfigurationService mindTouchConfigurationService) : base(mindTouchConfigurationService)
        {
        }

        protected override string GetUsername()
        {
            return ServiceLocator.Current.GetInstance<UserSession>().User.EmailAddress;
        }
    }
}
