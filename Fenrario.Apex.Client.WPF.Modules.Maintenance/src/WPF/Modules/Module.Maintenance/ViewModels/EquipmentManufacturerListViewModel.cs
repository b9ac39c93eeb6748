/*
 * Lists equipment manufacturers through the generic entity list base. The constructor forwards the
 * data, persistence, event, container, settings, message and logging services to that base. It
 * also resets the manufacturer cache.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;

    /// <summary>
    /// List view model of <see cref="EquipmentManufacturer"/>.
    /// </summary>
    public class EquipmentManufacturerListViewModel : EntityListViewModel<EquipmentManufacturer>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentManufacturerListViewModel"/> class
        /// </summary>
        public EquipmentManufacturerListViewModel(IEntityDataService<EquipmentManufacturer> entityDataService, ServerPersistableDataService serverPersistableDataService, IUnityContainer container, IUserMessageService userMessageService, CorePersistableSettings coreSettings, ICustomLogger customLogger, IEventAggregator eventAggregator, IEntityCache<EquipmentManufacturer> equipmentManufacturerCache)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // Runs once per construction; the cache is used only here and is neither stored nor
            // passed to the base class.
            equipmentManufacturerCache.ResetCache();
        }
    }
}
