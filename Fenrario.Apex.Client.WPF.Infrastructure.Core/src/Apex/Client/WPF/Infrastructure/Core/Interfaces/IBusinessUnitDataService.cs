using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Provides additional services to the BusinessUnit type.
    /// </summary>
    public interface IBusinessUnitDataService : IEntityDataService<BusinessUnit>
    {
        /// <summary>
        /// Provides a list of accessible business units for the user.
        /// </summary>
        /// <returns>The list of accessible business units.</returns>
        List<BusinessUnit> RetrieveAccessibleBusinessUnits();

        /// <summary>
        /// Gets or sets the delete business unit job entity key.
        /// </summary>
        long DeleteBusinessUnitJobEntityKey { get; set; }
    }
}
