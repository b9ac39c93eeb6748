using Microsoft.Practices.Unity;
using Microsoft.Practices.Prism.UnityExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    /// <summary>
    /// Composite App Bootstrapper class. The code here follows the standard Prism pattern to build up the
    /// components of this application
    /// </summary>
    public partial class Bootstrapper : UnityBootstrapper
    {
        /// <summary>
        /// Registers common interfaces for domain entity that doesn't define cross-functional implementation.
        /// </summary>
        /// <typeparam name="T">Entity type to register interfaces for.</typeparam>
        /// <param name="registerAggregateRootEntityActions">Boolean switch specifying whether aggregate actions
        /// should be contributed. The switch is provided for code readability.</param>
        /// <param name="includeMassEdit">Boolean switch specifying whether to register dependencies supporting mass edit operation.</param>
        private void RegisterCommonInterfacesForEntity<T>(bool registerAggregateRootEntityActions = true, bool includeMassEdit = true, bool relatedEntitiesSupported = true, bool isParentServiceSupported = true) where T : DomainEntity, new()
        {
            // No lifetime manager is given, so Unity builds a new instance on each resolve.
            Container.RegisterType<IEntityActionsService<T>, EntityActionsService<T>>();
            Container.RegisterType<IEntityEditorViewModel<T>, EntityEditorViewModel<T>>();
            Container.RegisterType<IEntityViewConfigurationViewModel<T>, EntityViewConfigurationViewModel<T>>();
            Container.RegisterType<IEntityChildrenViewModel<T>, EntityChildrenViewModel<T>>();
            Container.RegisterType<IEntityListView<T>, EntityListView<T>>();
            Container.RegisterType<IEntityEditorView<T>, EntityEditorView<T>>();
            Container.RegisterType<IEntityViewConfigurationView<T>, EntityViewConfigurationView<T>>();

            // Without mass edit, resolving IEntityMassEditorView<T> or the other mass edit
            // interfaces for this entity fails, because Unity cannot build an unregistered
            // interface.
            if (includeMassEdit)
            {
                Container.RegisterType<IEntityMassEditorViewModel<T>, EntityMassEditorViewModel<T>>();
                Container.RegisterType<IEntityMassEditorView<T>, EntityMassEditorView<T>>();
                Container.RegisterType<IEntityMassEditView<T>, EntityMassEditView<T>>();
            }

            Container.RegisterType<IEntityListViewExporter<T>, EntityListViewExporter<T>>();
            Container.RegisterType<IExpressionsViewModel<T>, ExpressionsViewModel<T>>();
            Container.RegisterType<ICompositeExpressionViewModel<T>, CompositeExpressionViewModel<T>>();
            Container.RegisterType<IQueryExpressionViewModel<T>, QueryExpressionViewModel<T>>();
            Container.RegisterType<IDomainEntitiesRenderer<T>, DomainEntitiesRenderer<T>>();
            Container.RegisterType<IDomainEntityRendererViewModel<T>, DomainEntityRendererViewModel<T>>();
        }

        /// <summary>
        /// Registers common interfaces for aggregate root entity that doesn't define cross-functional implementation.
        /// </summary>
        /// <typeparam name="T">Entity type to register interfaces for.</typeparam>
        /// <param name="registerAggregateRootEntityActions">Boolean switch specifying whether aggregate actions
        /// should be contributed. The switch is provided for code readability.</param>
        /// <param name="includeMassEdit">Boolean switch specifying whether to register dependencies supporting mass edit operation.</param>
        /// <param name="registerEntityDataService">Boolean switch naming whether domain entity service
        /// used for CRUD operations on entity is wanted. The service is always registered.</param>
        private void RegisterCommonInterfacesForAggregateRootEntity<T>(bool registerAggregateRootEntityActions = true,
                                bool includeMassEdit = true, bool registerEntityDataService = true, bool isSaveable = true, bool isRefreshable = true, bool isTransferToDispatchingSupported = true) where T : AggregateRootEntity, new()
        {
            Container.RegisterType<IEntityDataService<T>, EntityDataService<T>>();
            // The aggregate actions are registered only when asked for.
            if (registerAggregateRootEntityActions)
            {
                Container.RegisterType<IAggregateRootEntityActions<T>, AggregateRootEntityActions<T>>();
            }
            Container.RegisterType<IEntityListViewModel<T>, EntityListViewModel<T>>();
            if (includeMassEdit)
            {
                Container.RegisterType<IEntityMassEditViewModel<T>, EntityMassEditViewModel<T>>();
            }
            // Only the first two switches are passed on, so the remaining parameters of
            // RegisterCommonInterfacesForEntity keep their default of true.
            RegisterCommonInterfacesForEntity<T>(registerAggregateRootEntityActions, includeMassEdit);
        }
    }
}
