/*
 * Loads equipment through the base entity data service and, after a lookup by key, swaps the
 * equipment's telematics device reference for a full copy fetched from a device data service
 * resolved from the container. The extra fetch runs only when the equipment and its device
 * reference are both non-null.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class EquipmentDataService : EntityDataService<Equipment>, IEquipmentDataService
    {
        public EquipmentDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger, UserSession userSession) : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
        }

        public override Equipment RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            var equipment = base.RetrieveEntityByKey(key, propertyOptions, includeDeleted, info);
            // The helper accepts a null equipment, so a key that finds nothing is returned
            // unchanged as null.
            RetrieveAndPopulateRelatedTelematicsDevice(equipment);
            return equipment;
        }

        public void RetrieveAndPopulateRelatedTelematicsDevice(Equipment equipment, RegionContext regionContext = null)
        {
            if (equipment?.TelematicsDevice != null)
            {
                // Only the key of the existing reference is used, and no property options or
                // deleted flag are passed, so the device service's defaults apply; whatever it
                // returns, null included, replaces the reference.
                var telematicsDevice = Container.Resolve<IEntityDataService<TelematicsDevice>>().RetrieveEntityByKey(equipment.TelematicsDevice.EntityKey);
                equipment.TelematicsDevice = telematicsDevice;
            }
        }
    }
}
