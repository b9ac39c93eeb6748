using System;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Provides the implemenation for resolving an entity by its key
    /// </summary>
    public static class EntityLookupTool
    {
        /// <summary>
        /// Looks up and returns the entity by key specified
        /// If the key is null or zero returns null
        /// </summary>
        /// <typeparam name="T">Type of entity to lookup</typeparam>
        /// <param name="key">Entity key to lookup</param>
        /// <param name="refreshEntityCache">Indicates whether the local cache be reset</param>
        /// <param name="lookInAllRegions">If set to true will look in the entity cache of all regions</param>
        /// <returns>Entity matching the key</returns>
        public static T LookupEntityByKey<T>(long? key, bool refreshEntityCache = false, bool lookInAllRegions = false)
            where T : DomainEntity, new()
        {
            // Keys of zero or below count as "no entity", so negative keys also return null
            // without touching any cache.
            if (!key.HasValue || key.Value <= 0)
                return null;

            IEntityCache<T> entityCacheForCurrentRegion;
            // Clearing the region key while keeping the current business unit gives a different
            // container registration key, which resolves the cache that spans all regions instead
            // of the current region's.
            if (lookInAllRegions)
            {
                //Use the entity cache for all regions
                var singleRegionContext = new SingleRegionContext
                {
                    BusinessUnitEntityKey = SingleRegionContext.Current.BusinessUnitEntityKey,
                    RegionEntityKey = null
                };
                entityCacheForCurrentRegion = ServiceLocator.Current.GetInstance<IEntityCache<T>>(singleRegionContext.GetContainerRegistrationKey());
            }
            else
            {
                //Use the entity cache for the specified region (default as well)
                entityCacheForCurrentRegion = ServiceLocator.Current.GetInstance<IEntityCache<T>>();
            }

            // The reset happens before the lookup, so the returned entity comes from the refreshed
            // cache contents.
            if (refreshEntityCache)
                entityCacheForCurrentRegion.ResetCache();

            return entityCacheForCurrentRegion.GetEntityByKey(key.Value);
        }

        /// <summary>
        /// Looks up and returns the entity by key specified
        /// If the key is null or zero returns null
        /// </summary>
        /// <param name="key">Entity key to lookup</param>
        /// <param name="type">Type of entity to lookup</param>
        /// <param name="refreshEntityCache">Indicates whether the local cache be reset</param>
        /// <param name="lookInAllRegions">If set to true will look in the entity cache of all regions</param>
        /// <returns>Entity matching the key</returns>
        public static DomainEntity LookupDomainEntityByKey(long key, Type type, bool refreshEntityCache = false, bool lookInAllRegions = false)
        {
            // The argument order must match the parameters of LookupEntityByKey<T>: key,
            // refreshEntityCache, lookInAllRegions.
            object[] parameters = new object[] { key, refreshEntityCache, lookInAllRegions };

            // The method is found by its name as a string, so renaming LookupEntityByKey breaks
            // this at run time. The type must meet the DomainEntity and new() constraints or the
            // generic call cannot be built.
            return GenericsHelper.InvokeGenericMethod(typeof(EntityLookupTool), "LookupEntityByKey", null, type, parameters) as DomainEntity;
        }

        /// <summary>
        /// Returns the first available entity from the cache assumed for a given entity.  Does not guarantee a specific entity.
        /// </summary>
        /// <typeparam name="T">Type of entity that resides in the cache</typeparam>
        /// <returns>The first entity Of the specified type</returns>
        public static T GetFirstCachedEntity<T>() where T : DomainEntity, new()
        {
            return ServiceLocator.Current.GetInstance<IEntityCache<T>>().GetEntityByIndex(0, false);
        }
    } 
}
