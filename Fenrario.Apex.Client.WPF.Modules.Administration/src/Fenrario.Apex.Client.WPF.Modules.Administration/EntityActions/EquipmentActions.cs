using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in Equipment entities
    /// </summary>
    public class EquipmentActions : ComplianceEnabledEntityActions<Equipment>
    {
        #region Constructors

        /// <summary>
        /// Create a new EquipmentAction
        /// </summary>
        public EquipmentActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
        }

        #endregion
    }
}
