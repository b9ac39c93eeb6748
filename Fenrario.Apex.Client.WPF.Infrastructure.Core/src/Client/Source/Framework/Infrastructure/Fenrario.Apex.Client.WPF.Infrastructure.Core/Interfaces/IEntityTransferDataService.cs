namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all entities that will be transfered.
    /// </summary>
    public interface IEntityTransferDataService
    {
        #region Public Methods

        /// <summary>
        /// Retrieves the transfrer-able entities from database
        /// </summary>        
        List<TransferableEntityInfo> RetrieveTransferableEntities();

        /// <summary>
        /// Creates CSV file with transfer-able entities.
        /// </summary>
        /// <param name="parameters">The parameters used to generate the file.</param>
        /// <returns>The number of orders included and file name in result.</returns>
        SendOrdersResults CreateOrdersFile(SendOrdersParameters parameters);

        #endregion
    }
}
