using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for retrieving equipment.
    /// </summary>
    public interface IEquipmentDataService : IEntityDataService<Equipment>
    {
        /// <summary>
        /// Retrieves the related telematics device for the provided equipment.
        /// </summary>
        /// <param name="equipment">The equipment.</param>
        /// <param name="regionContext">The current regioncontext</param>
        void RetrieveAndPopulateRelatedTelematicsDevice(
            Equipment equipment,
            RegionContext regionContext = null);
    }
}
