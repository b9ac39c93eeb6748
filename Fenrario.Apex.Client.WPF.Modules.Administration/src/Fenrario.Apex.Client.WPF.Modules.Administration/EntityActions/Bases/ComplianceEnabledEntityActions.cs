/*
 * Adds one rule to the shared entity actions for types whose customers may be under compliance:
 * undelete is offered only when the base check passes and the user's permissions do not report
 * compliance. Carrier, region and role actions derive from it and inherit this rule, along with
 * every other behaviour of the aggregate-root actions.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in entities that are subject to compliance
    /// </summary> 
    public class ComplianceEnabledEntityActions<T> : AggregateRootEntityActions<T> where T : AggregateRootEntity, new()
    {
        #region Constructors

        /// <summary>
        /// Create a new ComplianceEnabledEntityActions
        /// </summary>
        public ComplianceEnabledEntityActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
        }

        #endregion

        #region Protected Methods

        protected override bool UndeleteEntitiesCanExecute()
        {
            // Both parts must hold, so with compliance enabled undelete stays disabled whatever
            // the base check returns.
            return base.UndeleteEntitiesCanExecute() && !IsCustomerComplianceEnabled;
        }

        protected bool IsCustomerComplianceEnabled
        {
            get { return UserPermissions.HasCompliance; }
        }

        #endregion
    }
}
