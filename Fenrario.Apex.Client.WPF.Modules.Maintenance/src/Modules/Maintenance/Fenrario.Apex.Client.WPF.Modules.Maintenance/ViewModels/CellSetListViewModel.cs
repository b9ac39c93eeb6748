/*
 * Shows the list of cell sets with the generic entity list behaviour. It adds nothing beyond its
 * constructor, which forwards the services to the base and hides the progress display.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CellSetListViewModel : EntityListViewModel<CellSet>
    {
        #region Construction & Destruction

        /// <summary>
        /// The base constructor takes the same services as this one but in a different order.
        /// </summary>
        public CellSetListViewModel(IEntityDataService<CellSet> entityDataService, ServerPersistableDataService serverPersistableDataService,
            IUnityContainer container, IUserMessageService userMessageService, CorePersistableSettings coreSettings, ICustomLogger customLogger, 
            IEventAggregator eventAggregator)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // This is set after the base constructor has run, so it overrides any progress setting
            // the base applied.
            ShowProgress = false;
        }

        #endregion
    }
}
