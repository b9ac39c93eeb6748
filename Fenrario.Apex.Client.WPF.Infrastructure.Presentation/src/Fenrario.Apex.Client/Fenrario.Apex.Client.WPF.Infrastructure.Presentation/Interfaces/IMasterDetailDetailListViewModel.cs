/*
 * Entity list view model for the detail side of a master-detail pair, naming the master key
 * property and holding an optional master key value.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using System;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IMasterDetailDetailListViewModel<T> : IEntityListViewModel<T>
        where T : Common.Core.Models.DomainEntity
    {
        #region Properties
        String MasterKeyPropertyName { get; set; }
        System.Nullable<Int64> MasterKeyValue { get; set; }
        #endregion
    }
}
