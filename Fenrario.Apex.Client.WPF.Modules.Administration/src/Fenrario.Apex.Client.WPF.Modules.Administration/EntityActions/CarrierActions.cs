/*
 * Carrier actions take the compliance-aware undelete rule from their base class and turn off
 * Replace entirely; everything else comes unchanged from the shared aggregate-root actions.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in Carriers
    /// </summary>
    public class CarrierActions : ComplianceEnabledEntityActions<Carrier>
    {
        #region Constructors

        /// <summary>
        /// New CarrierActions
        /// </summary>
        public CarrierActions(
           IUnityContainer container,
           IUserMessageService userMessageService,
           ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Overridden to disallow Replace
        /// </summary>
        protected override bool ReplaceEntitiesCanExecute()
        {
            // Returning false without consulting the base keeps Replace disabled for every
            // selection, whatever the user's permissions.
            return false;
        }

        #endregion
    }
}
