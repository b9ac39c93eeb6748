using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExEditorViewModel : EntityEditorViewModel<ResourceExceptionRuleEx>
    {
        private readonly IAggregateRootEntityActions<ResourceExceptionRuleEx> _entityActions;

        /// <summary>
        /// Initializes an instance of the <see cref="ResourceExceptionRuleExEditorViewModel"/>
        /// </summary>
        /// <param name="container"></param>
        /// <param name="dataService"></param>
        /// <param name="userMessageService"></param>
        /// <param name="customLogger"></param>
        /// <param name="entityActions"></param>
        public ResourceExceptionRuleExEditorViewModel(IUnityContainer container,
            IEntityDataService<ResourceExceptionRuleEx> dataService,
            IUserMessageService userMessageService,
            ICustomLogger customLogger,
            IAggregateRootEntityActions<ResourceExceptionRuleEx> entityActions)
            : base(container, dataService, userMessageService, customLogger)
        {
            _entityActions = entityActions;
        }

        /// <summary>
        /// Override so that deleting the current <see cref="ResourceExceptionRuleEx"/> also depends on
        /// whether the entity actions' delete command can execute for it.
        /// </summary>
        protected override bool CanDeleteCurrentEntity()
        {
            // With no items, delete stays disabled and the entity actions are not touched.
            if (Items.Count > 0)
            {
                // The commands are rebuilt for CurrentItem alone on every query, so
                // DeleteEntitiesCommand judges only this entity.
                _entityActions.InitializeCommands(new System.Collections.Generic.List<ResourceExceptionRuleEx> { CurrentItem }, null);
                // Delete is allowed only when both the base editor and the entity actions permit
                // it.
                return base.CanDeleteCurrentEntity() && _entityActions.DeleteEntitiesCommand.CanExecute(null);
            }

            return false;
        }
    }
}
