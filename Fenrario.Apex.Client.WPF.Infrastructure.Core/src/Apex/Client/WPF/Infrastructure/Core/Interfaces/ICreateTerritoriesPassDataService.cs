using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Provide additional services to the Create Territories pass of the strategic routing wizard.
    /// </summary>
    public interface ICreateTerritoriesPassDataService : IEntityDataService<CreateTerritoriesPass>
    {
        /// <summary>
        /// Update the route template using the information from the pass.
        /// </summary>
        void UpdatePassTemplate(CreateTerritoriesPass pass);
    }
}
