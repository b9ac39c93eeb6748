using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in MobileDevice entities
    /// </summary>
    public class MobileDeviceActions : ComplianceEnabledEntityActions<MobileDevice>
    {
        #region Constructors

        /// <summary>
        /// Create a new MobileDeviceAction
        /// </summary>
        public MobileDeviceActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
        }

        #endregion
    }
}
