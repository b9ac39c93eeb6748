using System;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools
{
    public static class EntityCacheTool
    {
        /// <summary>
        /// Due to circuit dependencies on the data types with property that are DomainEntities, entity caches
        /// never actually get cleared because the next time property is accessed it gets repopulated
        /// If the property which was updated was a *one to one* with another entity type, then that entity
        /// type also needs to be reset.  This way both retain the correct reference.
        /// 
        /// This is currently manually implemented by using reflection to derive the type of the instance which
        /// was updated (through EntityPropertyDescriptors of the base type). From there we can reference
        /// the PropertyInfos to find any DomainEntities and then reset their caches.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void ResetEntityCachesOfRelatedEntities<T>() where T : DomainEntity
        {
            // Requires an EntityPropertyDescriptorList<T> registered with the service locator.
            // Each related DomainEntity subclass is taken once, even if several properties share
            // it.
            var distinctTypes =
                ServiceLocator.Current.GetInstance<EntityPropertyDescriptorList<T>>()
                    .Where(pd => pd.Type.IsSubclassOf(typeof (DomainEntity)))
                    .Select(pd => pd.Type).Distinct();

            // Looked up by name, so it must stay a non-public static generic method on
            // DomainEntity. If renamed, this returns null and the loop throws.
            var resetEntityCacheMethod = typeof (DomainEntity).GetMethod("ResetEntityCacheForType",
                BindingFlags.NonPublic | BindingFlags.Static);

            foreach (var distinctType in distinctTypes)
            {
                // Region and BusinessUnit caches are never reset by this method.
                if (distinctType==typeof(Region) || distinctType ==typeof(BusinessUnit))
                    continue;
                // Static call with no arguments, closed over each related type.
                resetEntityCacheMethod.MakeGenericMethod(distinctType).Invoke(null, null);
            }
        }
    }
}
