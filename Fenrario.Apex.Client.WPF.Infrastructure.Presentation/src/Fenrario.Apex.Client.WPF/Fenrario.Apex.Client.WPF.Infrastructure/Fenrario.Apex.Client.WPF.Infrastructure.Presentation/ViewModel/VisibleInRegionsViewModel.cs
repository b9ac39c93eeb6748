using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Prism;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
 
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// This class represents the view model for Visible in regions functionality.
    /// </summary>
    public class VisibleInRegionsViewModel : EditableViewModel
    {
        #region Members

        private IEntityChildrenViewModel<Region> _flatRegionsViewModel;
        private RegionSelectorViewModel _regionSelectorViewModel;
        private bool _isTopLevelRegionSelected;
        private bool _regionSelectorIsVisible;
        private long? _currentRegionEntityKey;

        //Check if the control need to be enabled 
        public bool IsVisibleInAllRegionsEnabled { get; set; }

        #endregion

        #region Constructors
        
        /// <summary>
        /// This constructor is used to instantiate required member variables
        /// </summary>
        public VisibleInRegionsViewModel()
        {
            // The flag is read once here, so only the child for the current mode is built. Later
            // calls read the flag again and use that child.
            if (IsRegionHierarchyEnabled)
            {
                RegionSelectorViewModel = ServiceLocator.Current.TryResolve<RegionSelectorViewModel>();
                RegionSelectorViewModel.CheckAndDisableChildren = true;

                AddChild(RegionSelectorViewModel);
            }
            else
            {
                var flatRegionsViewModel = ServiceLocator.Current.TryResolve<IEntityChildrenViewModel<Region>>();
                if (flatRegionsViewModel != null)
                {
                    // Regions cannot be created from this list; existing regions can only be moved
                    // between the two lists.
                    flatRegionsViewModel.CanCreateForAssignNew = () => false;
                    // The current region cannot be moved out of the assigned list.
                    flatRegionsViewModel.CanUnassignEntity = CanUnassignRegion;
                    FlatRegionsViewModel = flatRegionsViewModel;

                    AddChild(FlatRegionsViewModel);
                }
            }
        }

        #endregion

        #region Publics

        /// <summary>
        /// Gets a value indicating whether this feature is enabled.
        /// </summary>
        public bool IsRegionHierarchyEnabled
        {
            get
            {
                return UserPermissions.Current.IsRegionHierarchyEnabled;
            }
        }

        /// <summary>
        /// Gets or sets the entitykey for the regions that the entity is bound to
        /// </summary>
        public long[] RegionEntityKeys { get; set; }

        /// <summary>
        /// Gets or sets the FlatRegionsViewModel the FlatRegionSelectorViewModel
        /// </summary>
        public IEntityChildrenViewModel<Region> FlatRegionsViewModel
        {
            get { return _flatRegionsViewModel; }
            set
            {
                _flatRegionsViewModel = value;
                OnPropertyChanged("FlatRegionsViewModel");
            }
        }

        /// <summary>
        /// Gets or sets the RegionSelectorViewModel
        /// </summary>
        public RegionSelectorViewModel RegionSelectorViewModel
        {
            get { return _regionSelectorViewModel; }
            set
            {
                _regionSelectorViewModel = value;
                // This subscription drives the top-level recalculation in
                // VisibleInRegions_PropertyChanged.
                _regionSelectorViewModel.PropertyChanged += VisibleInRegions_PropertyChanged;
                OnPropertyChanged("RegionSelectorViewModel");
            }
        }

        /// <summary>
        /// Gets or sets the IsRegionSelectorVisible
        /// </summary>
        public bool RegionSelectorIsVisible
        {
            get { return _regionSelectorIsVisible; }
            set 
            {
                // The selector is updated and listeners are notified only when the value actually
                // changes.
                if (_regionSelectorIsVisible != value)
                {
                    _regionSelectorIsVisible = value;
                    if (RegionSelectorViewModel != null)
                    {
                        RegionSelectorViewModel.RegionSelectorIsVisible = _regionSelectorIsVisible;                        
                    }

                    OnPropertyChanged("RegionSelectorIsVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets the IsTopLevelRegionSelected
        /// </summary>
        public bool IsTopLevelRegionSelected
        {
            get { return _isTopLevelRegionSelected; }
            set
            {
                _isTopLevelRegionSelected = value;
                OnPropertyChanged("IsTopLevelRegionSelected");
            }            
        }

        /// <summary>
        /// Populates the data to the RegionSelectorViewModel and FlatRegionSelectorViewModel.
        /// </summary>
        /// <param name="regionEntityKeys">Regions that will be shown as selected when the control is displayed.</param>
        /// <param name="visibleInAllRegions">Flag for whether to ignore and overwrite the regionsKey to specify it's visible in all regions.</param>
        /// <param name="currentRegion">Current region entity key value whose checkbox will be disabled (will not be disabled by default).</param>
        /// <param name="isVisibleInAllRegionsEnabled">Determines whether VisibleInRegion control visibility is availbale for ui edit or disabled based on credencials of user to modify control state</param>
        public void Populate(List<long> regionEntityKeys, bool visibleInAllRegions, long? currentRegion = null, bool isVisibleInAllRegionsEnabled = true)
        {
            // With null keys nothing changes, including the stored current region.
            if (regionEntityKeys == null)
            {
                return;
            }

            // Stored before population because both populate helpers read it to pin or disable the
            // current region.
            _currentRegionEntityKey = currentRegion;

            RegionEntityKeys = regionEntityKeys.ToArray();
            var regionCache = ServiceLocator.Current.TryResolve<IEntityCache<Region>>();
            // A partially loaded cache is dropped and reloaded so the lists below offer every
            // region of the business unit.
            if (regionCache.IsPartiallyLoaded)
            {
                regionCache.Cache = null;
                regionCache.RefreshCache();
            }

            if (IsRegionHierarchyEnabled)
            {
                PopulateHierarchyRegionsViewModel(regionEntityKeys, regionCache, visibleInAllRegions);

                DetermineRegionSelectorControlVisibility(visibleInAllRegions);

                // Only the hierarchy mode updates this flag. Flat mode leaves it as it was.
                IsVisibleInAllRegionsEnabled = isVisibleInAllRegionsEnabled;
            }
            else
            {
                PopulateFlatRegionsViewModel(regionEntityKeys);
            }
        }

        /// <summary>
        /// Gets assigned regions keys.
        /// </summary>
        /// <returns>Assigned region entity keys.</returns>
        public long[] GetAssignedRegionsKeys()
        {
            long[] keysOfRegionsFromViewModel;

            if (IsRegionHierarchyEnabled)
            {
                // Only the topmost selected parents are returned, so children covered by a
                // selected parent are not listed separately.
                keysOfRegionsFromViewModel = RegionSelectorViewModel.GetTopSelectedParentRegions().Select(r => r.EntityKey).ToArray();
            }
            else
            {
                keysOfRegionsFromViewModel = FlatRegionsViewModel.GetAssignedEntitiesKeys();
            }

            // when there is a purge or region deletion before editing an entity assigned to the purged region the region key returned from the database 
            // is not necessarily part of the region cache. The following code see that the apex client does not resubmit such changes preserving the integrity of the db.
            List<long> regionCache = ServiceLocator.Current.GetInstance<IEntityCache<Region>>().Cache.Select(region => region.EntityKey).ToList();
            long[] originalRegionKeys = RegionEntityKeys;
            long[] validRegionEntityKeys = keysOfRegionsFromViewModel;
            // Original keys the user removed are kept only if they are no longer in the cache.
            // Example: original {1,2,9}, selected {2,3}, and 9 not cached gives {9} plus {2,3}, so
            // the result is {9,2,3}. Key 1 is dropped because it still exists and was removed.
            List<long> mergedRegionKeys = originalRegionKeys.Except(validRegionEntityKeys).Where(key => !regionCache.Contains(key)).ToList();
            mergedRegionKeys.AddRange(validRegionEntityKeys);
            return mergedRegionKeys.ToArray();
        }
 
        /// <summary>
        /// Helper method for checking if any regions are assigned.
        /// </summary>
        /// <returns>True if any regions are assigned.</returns>
        public bool HasRegionsAssigned()
        {
            if (IsRegionHierarchyEnabled)
            {
                return RegionSelectorViewModel != null && RegionSelectorViewModel.SelectedRegions.Any();
            }

            return FlatRegionsViewModel != null && FlatRegionsViewModel.AssignedEntities.Any();
        }

        /// <summary>
        /// Determines the visibility of the RegionSelector control. Based on user permissions.
        /// </summary>
        /// <param name="visibleInAllRegions">Value of VisibleInAllRegions.</param>
        public void DetermineRegionSelectorControlVisibility(bool visibleInAllRegions)
        {
            // && binds tighter than ||, so this reads as (hierarchy && compliance) ||
            // !visibleInAllRegions. Example: no compliance with visibleInAllRegions true hides the
            // selector.
            RegionSelectorIsVisible = IsRegionHierarchyEnabled && UserPermissions.HasCompliance || !visibleInAllRegions;
        }

        public void SetCurrentRegion(long? currentRegion = null)
        {
            // Moving to another region re-enables the "visible in all regions" control, whatever
            // Populate set before.
            if (_currentRegionEntityKey != currentRegion)
            {
                IsVisibleInAllRegionsEnabled = true;
            }

            _currentRegionEntityKey = currentRegion;
            RegionSelectorViewModel?.SetCurrentRegion(currentRegion);
        }
 
        #endregion

        #region Privates
        
        /// <summary>
        /// Helper method to make sure the current region checkbox is disabled and unchecked if necessary
        /// </summary>
        public void CheckAndDisableCurrentRegionIfNeeded()
        {
            RegionSelectorViewModel?.UpdateSelectedRegions(new List<Region>(), _currentRegionEntityKey);
        }

        /// <summary>
        /// This method returns the regions in which the specified item is visible.
        /// </summary>
        /// <param name="regionsEntityKey">Region Entity Keys.</param>
        /// <returns>The list of Regions on which the entity is to be visible.</returns>
        public List<Region> GetVisibleInRegionList(List<long> regionsEntityKey)
        {
            // A null list yields an empty result. Keys that match no region are left out.
            if (regionsEntityKey == null)
            {
                return new List<Region>();
            }

            var regions = new List<Region>();
            foreach (long entityKey in regionsEntityKey)
            {
                Region region = EntityLookupTool.LookupEntityByKey<Region>(entityKey);
                if (region != null)
                {
                    regions.Add(region);
                }
            }

            return regions;
        }

        /// <summary>
        /// Fills the view model for the flat VisibleInRegions with the specified region entity keys.
        /// </summary>
        /// <param name="regionEntityKeys">The region entity keys describing the regions the entity should be visible in.</param>
        private void PopulateFlatRegionsViewModel(List<long> regionEntityKeys)
        {
            // Both lists are cleared first so that repeated Populate calls do not duplicate
            // entries.
            FlatRegionsViewModel.UnassignedEntities.Clear();
            FlatRegionsViewModel.AssignedEntities.Clear();

            List<Region> visibleRegions = GetVisibleInRegionList(regionEntityKeys);
            FlatRegionsViewModel.AssignedEntities.AddRange(visibleRegions);

            var regionCache = ServiceLocator.Current.TryResolve<IEntityCache<Region>>();
            var regions = regionCache.Cache.Where(r => r.BusinessUnitEntityKey == SingleRegionContext.Current.BusinessUnitEntityKey).ToList();

            foreach (var region in regions)
            {
                // Regions already in the assigned list are skipped. The current region is always
                // placed in the assigned list, even when its key was not passed in.
                if (!FlatRegionsViewModel.AssignedEntities.Contains(region))
                {
                    if (region.EntityKey == _currentRegionEntityKey)
                    {
                        FlatRegionsViewModel.AssignedEntities.Add(region);
                    }
                    else
                    {
                        FlatRegionsViewModel.UnassignedEntities.Add(region);
                    }
                }
            }
        }

        private void PopulateHierarchyRegionsViewModel(List<long> regionsEntityKey, IEntityCache<Region> regionCache, bool VisibleInAllRegions = false)
        {
            // Only regions of the current business unit are offered.
            List<Region> regionList = regionCache.Cache.Where(r => r.BusinessUnitEntityKey == SingleRegionContext.Current.BusinessUnitEntityKey).ToList();

            RegionSelectorViewModel.Populate(regionList, _currentRegionEntityKey);

            // When the item is visible in all regions, no stored selection is applied after
            // Populate.
            if (!VisibleInAllRegions)
            {
                List<Region> regions = GetVisibleInRegionList(regionsEntityKey);

                RegionSelectorViewModel.UpdateSelectedRegions(regions, _currentRegionEntityKey);
            }
        }

        private void VisibleInRegions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Recomputed only for compliance users with a non-empty selection. Otherwise
            // IsTopLevelRegionSelected keeps its previous value.
            if (string.Equals(e.PropertyName, "SelectedRegionsContainsTopLevelRegion")
                && IsRegionHierarchyEnabled && UserPermissions.HasCompliance
                && RegionSelectorViewModel != null && RegionSelectorViewModel.SelectedRegions.Count() > 0)
            {
                RegionSelectorViewModel.SelectedRegionsContainsTopLevelRegion = RegionSelectorViewModel.SelectedRegions.Any(r => r.IsTopLevelComplianceRegion);
                IsTopLevelRegionSelected = RegionSelectorViewModel.SelectedRegionsContainsTopLevelRegion;
                // The select-all checkbox follows the permission passed to Populate, or true after
                // a current region change.
                RegionSelectorViewModel.IsSelectAllCheckboxEnabled = IsVisibleInAllRegionsEnabled;
            }
        }

        private bool CanUnassignRegion(Region region)
        {
            var result = true;

            // A null current key allows every region to be unassigned.
            if (_currentRegionEntityKey != null && region.EntityKey == _currentRegionEntityKey)
            {
                result = false;
            }

            return result;
        }

        #endregion
    }
}
