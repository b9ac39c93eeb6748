/*
 * A cache of DomainEntity items reached by key or by index, where the index lookup takes an
 * includeDeleted flag defaulting to false. It can be initialized, reset, refreshed and extended
 * with more entities. It also carries a region context beside a settable override.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IEntityCache<T> where T : DomainEntity
    {
        T GetEntityByKey(long key);
        T GetEntityByIndex(int index, bool includeDeleted = false);

        void ResetCache();

        void InitializeCache(List<T> items);

        void AddToCache(T item);

        int Count { get; }

        List<T> Cache { get; set; }

        SingleRegionContext RegionContextOverride { get; set; }

        SingleRegionContext RegionContext { get; }

        bool IsPartiallyLoaded { get; set; }

        void RefreshCache();

        void RetrieveAdditionalEntities();
    }
}
