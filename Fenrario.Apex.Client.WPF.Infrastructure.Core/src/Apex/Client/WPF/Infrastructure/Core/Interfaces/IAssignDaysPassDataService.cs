using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Provide additional services to the Assign Days pass of the routing wizard.
    /// </summary>
    public interface IAssignDaysPassDataService : IEntityDataService<AssignDaysPass>
    {
        /// <summary>
        /// Update the route template using the information from the pass.
        /// </summary>
        void UpdatePassTemplate(AssignDaysPass pass);
    }
}
