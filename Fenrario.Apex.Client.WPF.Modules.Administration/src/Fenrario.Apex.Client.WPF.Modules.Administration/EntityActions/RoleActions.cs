/*
 * Role actions add a delete restriction on top of the compliance-aware base: roles of three listed
 * types cannot be deleted.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in Role entities
    /// </summary> 
    public class RoleActions : ComplianceEnabledEntityActions<Role>
    {
        #region Constructors

        /// <summary>
        /// Create a new RoleActions
        /// </summary>
        public RoleActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
        }  

        #endregion

        #region Protected Methods

        protected override bool DeleteEntitiesCanExecute()
        {
            // If any selected role is of type Common, Role or Common_Compliance, delete is
            // disabled for the whole selection; for example, one Common role among two others
            // returns false without asking the base. An empty selection goes on to the base check.
            if (TargetEntities.Any(r =>
               r.Type == Role.RoleType.Common ||
               r.Type == Role.RoleType.Role ||
               r.Type == Role.RoleType.Common_Compliance))
            {
                return false;
            }

            return base.DeleteEntitiesCanExecute();
        }

        #endregion
    }
}
