/*
 * Lists product types using the shared entity list behaviour and changes only one thing: product
 * types are reported as not cacheable, so the base list does not treat this entity type as
 * cacheable.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;


namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class ProductTypeListViewModel : EntityListViewModel<ProductType>
    {
        /// <summary>
        /// Fixed at false for every instance, overriding whatever the base would report.
        /// </summary>
        protected override bool EntityTypeIsCacheable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the services the base constructor needs and forwards them in its order, adding no
        /// state of its own.
        /// </summary>
        public ProductTypeListViewModel(
            IEntityDataService<ProductType> entityDataService,
            ServerPersistableDataService serverPersistableDataService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            CorePersistableSettings coreSettings,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
        }
    }
}
