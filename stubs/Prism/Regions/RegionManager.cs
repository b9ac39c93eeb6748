// Stands in for Prism 4 (Microsoft.Practices.Prism.Regions): the region manager, which keeps the named regions and
// makes a region for each control given a RegionManager.RegionName, through the adapter mapped to the control's type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Keeps the named regions and adds views to them.
    /// </summary>
    public interface IRegionManager
    {
        RegionCollection Regions { get; }

        void AddToRegion(string regionName, object view);
    }

    /// <summary>
    /// The region manager that the bootstrapper registers.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// Names the region that the control hosts. The region is made, in the bootstrapper's region manager, once the
        /// shell has been created or, for a control named later, when the regions are next looked at.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(OnRegionNameChanged));

        private static readonly List<DependencyObject> _pendingRegionTargets = new List<DependencyObject>();

        private readonly RegionCollection _regions = new RegionCollection();

        internal RegionManager()
        {
        }

        public RegionCollection Regions
        {
            get
            {
                UpdateRegions();
                return _regions;
            }
        }

        /// <summary>
        /// The region manager in which the regions named on controls are made; set by the bootstrapper.
        /// </summary>
        internal static RegionManager HostRegionManager { get; set; }

        /// <summary>
        /// The adapters that make the regions named on controls; set by the bootstrapper.
        /// </summary>
        internal RegionAdapterMappings AdapterMappings { get; set; }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public void AddToRegion(string regionName, object view)
        {
            Regions[regionName].Add(view);
        }

        /// <summary>
        /// Makes the regions of the controls named since the last update.
        /// </summary>
        internal static void UpdateRegions()
        {
            var regionManager = HostRegionManager;
            if (regionManager == null || regionManager.AdapterMappings == null || _pendingRegionTargets.Count == 0)
            {
                return;
            }

            var regionTargets = _pendingRegionTargets.ToArray();
            _pendingRegionTargets.Clear();

            foreach (var regionTarget in regionTargets)
            {
                string regionName = GetRegionName(regionTarget);
                if (!string.IsNullOrEmpty(regionName))
                {
                    IRegion region = regionManager.AdapterMappings.GetMapping(regionTarget.GetType()).Initialize(regionTarget, regionName);
                    regionManager._regions.Add(region);
                }
            }
        }

        private static void OnRegionNameChanged(DependencyObject regionTarget, DependencyPropertyChangedEventArgs e)
        {
            if (!_pendingRegionTargets.Contains(regionTarget))
            {
                _pendingRegionTargets.Add(regionTarget);
            }
        }
    }

    /// <summary>
    /// The regions of a region manager by name.
    /// </summary>
    public sealed class RegionCollection : IEnumerable<IRegion>
    {
        private readonly List<IRegion> _regions = new List<IRegion>();

        internal RegionCollection()
        {
        }

        public IRegion this[string regionName]
        {
            get
            {
                IRegion region = Find(regionName);
                if (region == null)
                {
                    throw new KeyNotFoundException(string.Format("The region manager does not contain the {0} region.", regionName));
                }

                return region;
            }
        }

        public bool ContainsRegionWithName(string regionName)
        {
            return Find(regionName) != null;
        }

        public IEnumerator<IRegion> GetEnumerator()
        {
            return _regions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Adds a region; one made for a new host control replaces the region of the same name that an earlier host had.
        /// </summary>
        internal void Add(IRegion region)
        {
            IRegion existing = Find(region.Name);
            if (existing != null)
            {
                _regions.Remove(existing);
            }

            _regions.Add(region);
        }

        private IRegion Find(string regionName)
        {
            return _regions.Find(region => region.Name == regionName);
        }
    }
}
