/*
 * Entity list view model for the master side of a master-detail pair. It is linked to a detail
 * list view model of U and names the detail property that holds the master key.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IMasterDetailMasterListViewModel<T,U> : IEntityListViewModel<T>
        where T : Common.Core.Models.DomainEntity
        where U : Common.Core.Models.DomainEntity
    {
        #region Properties
        IMasterDetailDetailListViewModel<U> DetailListViewModel { get; set; }
        #endregion
        #region Properties
        String DetailMasterKeyPropertyName { get; set; }
        #endregion
        #region Custom Methods
        /// <summary>
        /// When the caller omits refreshIfMissing, it defaults to true.
        /// </summary>
        void RefreshMasterEntitiesFromDetails(List<U> details, bool refreshIfMissing = true);
        #endregion
    }
}
