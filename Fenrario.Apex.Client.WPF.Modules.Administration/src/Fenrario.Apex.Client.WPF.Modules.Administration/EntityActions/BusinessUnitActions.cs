/*
 * Business unit actions replace the default delete with a dedicated delete view. Before that view
 * opens, a private check rejects a selection of more than one business unit and rejects the
 * business unit the current region context points to, logging and showing an error in each case.
 * Only when the check passes is the delete view resolved, filled with the first selected unit and
 * added to a region.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in Business Units
    /// </summary>
    public class BusinessUnitActions : AggregateRootEntityActions<BusinessUnit>
    {
        #region Instance attributes
        /// <summary>
        /// Container given to the constructor, kept here for resolving the delete view.
        /// </summary>
        private IUnityContainer _container;
        #endregion

        #region Constructors

        /// <summary>
        /// New BusinessUnitActions
        /// </summary>
        public BusinessUnitActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _container = container;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Executes DeleteEntitiesCommand
        /// </summary>
        protected override void DeleteEntitiesExecute()
        {
            if (!DeleteRequestIsValid()) return;

            // The view's own view model receives the single selected unit; with an empty selection
            // FirstOrDefault passes null.
            IBusinessUnitDeleteView view = _container.Resolve<IBusinessUnitDeleteView>();
            view.ViewModel.Populate(TargetEntities.FirstOrDefault());
            RegionTool.AddView(view);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Checks the state of the request by the user to see if it makes sense
        /// </summary>
        private bool DeleteRequestIsValid()
        {
            SingleRegionContext regionContext = Container.Resolve<SingleRegionContext>();

            // A count of two or more stops here, so the loop below sees at most one entity.
            if (TargetEntities.Count > 1)
            {
                CustomLogger.LogError("Attempting to delete more than one Business Unit", false);
                UserMessageService.ShowErrorMessage(ProjectResources.MultipleBusinessUnitDeletionError);
                return false;
            }

            foreach (var entity in TargetEntities)
            {
                // Comparing against the context's business unit key keeps the unit currently in
                // use from being deleted.
                if (entity.EntityKey == regionContext.BusinessUnitEntityKey)
                {
                    CustomLogger.LogError("Attempting to delete current Business Unit", false);
                    UserMessageService.ShowErrorMessage(ProjectResources.CurrentBusinessUnitDeletionError);
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
