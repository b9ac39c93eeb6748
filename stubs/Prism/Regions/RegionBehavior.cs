// Stands in for Prism 4 (Microsoft.Practices.Prism.Regions): behaviours attached to a region, and the factory of the
// default behaviours that every region adapter attaches.
using System;
using System.Collections.Generic;
using System.Windows;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Regions.Behaviors;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A behaviour of one region; attached when it is added to the region's behaviours.
    /// </summary>
    public abstract class RegionBehavior
    {
        public IRegion Region { get; internal set; }

        public bool IsAttached { get; private set; }

        internal void Attach()
        {
            OnAttach();
            IsAttached = true;
        }

        protected abstract void OnAttach();
    }

    /// <summary>
    /// The behaviours of a region by key; adding one attaches it to the region.
    /// </summary>
    public sealed class RegionBehaviorCollection
    {
        private readonly IRegion _region;
        private readonly Dictionary<string, RegionBehavior> _behaviors = new Dictionary<string, RegionBehavior>();

        internal RegionBehaviorCollection(IRegion region)
        {
            _region = region;
        }

        public bool ContainsKey(string key)
        {
            return _behaviors.ContainsKey(key);
        }

        public void Add(string key, RegionBehavior regionBehavior)
        {
            if (regionBehavior == null)
            {
                throw new ArgumentNullException("regionBehavior");
            }

            _behaviors.Add(key, regionBehavior);
            regionBehavior.Region = _region;
            regionBehavior.Attach();
        }
    }

    /// <summary>
    /// The behaviour types that every region gets, by key.
    /// </summary>
    public interface IRegionBehaviorFactory
    {
        void AddIfMissing(string behaviorKey, Type behaviorType);
    }

    internal sealed class RegionBehaviorFactory : IRegionBehaviorFactory
    {
        private readonly List<KeyValuePair<string, Type>> _behaviorTypes = new List<KeyValuePair<string, Type>>();

        public void AddIfMissing(string behaviorKey, Type behaviorType)
        {
            if (!typeof(RegionBehavior).IsAssignableFrom(behaviorType))
            {
                throw new ArgumentException(string.Format("{0} is not a region behaviour.", behaviorType), "behaviorType");
            }

            if (!_behaviorTypes.Exists(pair => pair.Key == behaviorKey))
            {
                _behaviorTypes.Add(new KeyValuePair<string, Type>(behaviorKey, behaviorType));
            }
        }

        /// <summary>
        /// Adds to <paramref name="region"/> a new instance of each behaviour it lacks, made through the service locator
        /// and told its host control when it asks for one.
        /// </summary>
        public void AttachTo(IRegion region, object regionTarget)
        {
            foreach (var behaviorType in _behaviorTypes)
            {
                if (region.Behaviors.ContainsKey(behaviorType.Key))
                {
                    continue;
                }

                var behavior = (RegionBehavior)ServiceLocator.Current.GetInstance(behaviorType.Value);

                var hostAwareBehavior = behavior as IHostAwareRegionBehavior;
                if (hostAwareBehavior != null)
                {
                    hostAwareBehavior.HostControl = regionTarget as DependencyObject;
                }

                region.Behaviors.Add(behaviorType.Key, behavior);
            }
        }
    }
}

namespace Microsoft.Practices.Prism.Regions.Behaviors
{
    /// <summary>
    /// A region behaviour that is told the control hosting its region.
    /// </summary>
    public interface IHostAwareRegionBehavior
    {
        DependencyObject HostControl { get; set; }
    }
}
