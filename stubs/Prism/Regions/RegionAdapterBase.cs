// Stands in for Prism 4 (Microsoft.Practices.Prism.Regions): region adapters, which make the region for a host control,
// and the mappings from control types to their adapters.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Makes the region of a host control.
    /// </summary>
    public interface IRegionAdapter
    {
        IRegion Initialize(object regionTarget, string regionName);
    }

    /// <summary>
    /// Makes the region of a host control of type <typeparamref name="T"/>: creates it, names it, adapts the control to
    /// it and attaches its behaviours.
    /// </summary>
    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        private readonly IRegionBehaviorFactory _regionBehaviorFactory;

        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
            _regionBehaviorFactory = regionBehaviorFactory;
        }

        IRegion IRegionAdapter.Initialize(object regionTarget, string regionName)
        {
            var target = regionTarget as T;
            if (target == null)
            {
                throw new InvalidOperationException(string.Format("{0} cannot host a region of {1}.", regionTarget, GetType()));
            }

            IRegion region = CreateRegion();
            region.Name = regionName;
            Adapt(region, target);
            AttachBehaviors(region, target);
            return region;
        }

        protected abstract void Adapt(IRegion region, T regionTarget);

        protected abstract IRegion CreateRegion();

        /// <summary>
        /// Attaches the default behaviours that the bootstrapper configured.
        /// </summary>
        protected virtual void AttachBehaviors(IRegion region, T regionTarget)
        {
            var factory = _regionBehaviorFactory as RegionBehaviorFactory;
            if (factory != null)
            {
                factory.AttachTo(region, regionTarget);
            }
        }
    }

    /// <summary>
    /// The adapter of each host control type; a control takes the adapter of its nearest mapped base type.
    /// </summary>
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> _mappings = new Dictionary<Type, IRegionAdapter>();

        internal RegionAdapterMappings()
        {
        }

        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (controlType == null)
            {
                throw new ArgumentNullException("controlType");
            }

            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            _mappings.Add(controlType, adapter);
        }

        internal IRegionAdapter GetMapping(Type controlType)
        {
            for (Type type = controlType; type != null; type = type.BaseType)
            {
                IRegionAdapter adapter;
                if (_mappings.TryGetValue(type, out adapter))
                {
                    return adapter;
                }
            }

            throw new KeyNotFoundException(string.Format("No region adapter is mapped to {0}.", controlType));
        }
    }
}
