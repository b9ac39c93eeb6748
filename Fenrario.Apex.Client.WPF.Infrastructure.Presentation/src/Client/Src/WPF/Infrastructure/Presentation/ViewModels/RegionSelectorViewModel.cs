/*
 * Keeps a region filter for a WPF view: Populate sorts the supplied regions and builds a checkbox
 * tree under a hidden dummy root, with a select-all node above the region nodes. Property-change
 * handlers on the region nodes keep SelectedRegions in step as boxes are ticked or cleared, and a
 * separate handler swaps the select-all caption. UpdateSelectedRegions applies a selection from
 * outside by clearing the tree and re-checking nodes by key, and it marks one node as the fixed
 * current region. Callers read the result through SelectedRegions, GetTopSelectedParentRegions and
 * IsRegionSelectionValid.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class RegionSelectorViewModel : EditableViewModel
    {
        #region Fields

        private bool _selectAllRegions;
        private CheckboxTreeItemViewModelForCurrentRegionHierarchy _items;
        private List<Region> _selectedRegions;
        private List<Region> _regions;
        private bool _selectedRegionsContainsTopLevelRegion;
        private bool _regionSelectorIsVisible;
        /// <summary>
        /// Stored by SetCurrentRegion during BuildTree; UpdateCheckedItems takes the current region
        /// as a parameter instead of reading this field.
        /// </summary>
        private long? _currentRegion;
        /// <summary>
        /// Read by UpdateCheckedItems: while false, every node that is not the current region is
        /// disabled.
        /// </summary>
        private bool _isSelectAllCheckboxEnabled = true;

        #endregion

        #region Constructor

        public RegionSelectorViewModel()
        {
            // Create a "dummy" root item, so we can still bind to Items.Children and display a flat list of items 
            // at the top level. This is a workaround for the fact that the TreeView control appears "broken" in this scenario.
            RootItem = new CheckboxTreeItemViewModelForCurrentRegionHierarchy();
            // Copied onto each region node as AddChildren creates it, so a change only reaches
            // nodes built by a later Populate.
            CheckAndDisableChildren = false;
            _selectedRegions = new List<Region>();
            _regions = new List<Region>();
        }

        #endregion

        #region Properties

        public bool IsRegionHierarchyEnabled
        {
            get { return UserPermissions.Current.IsRegionHierarchyEnabled; }
        }

        public bool SelectAllRegions
        {
            get { return _selectAllRegions; }
            set
            {
                if (_selectAllRegions != value)
                {
                    _selectAllRegions = value;
                    // Choosing "all" empties the explicit selection in place, so any holder of the
                    // same list sees it emptied; no SelectedRegions notification is raised here.
                    if (_selectAllRegions)
                    {
                        SelectedRegions.Clear();
                    }
                    OnPropertyChanged("SelectAllRegions");
                }
            }
        }
        
        public bool IsSelectAllEnabled
        {
            get
            {
                // Derived from Regions, which is why the Regions setter raises a notification for
                // this property too.
                bool isEnabled = (Regions.Count > 0);

                return isEnabled;
            }
        }

        public CheckboxTreeItemViewModelForCurrentRegionHierarchy RootItem
        {
            get { return _items; }
            set
            {
                if (!ReferenceEquals(_items, value))
                {
                    _items = value;
                    OnPropertyChanged("RootItem");
                }
            }
        }
        
        public List<Region> Regions
        {
            get
            {
                return _regions;
            }
            set
            {
                if (!ReferenceEquals(_regions, value))
                {
                    _regions = value;
                    // A non-empty list switches on SelectAllRegions, which in turn clears
                    // SelectedRegions; an empty or null list leaves the current selection alone.
                    if (_regions != null && _regions.Count > 0)
                    {
                        SelectAllRegions = true;
                    }
                    OnPropertyChanged("Regions");
                    OnPropertyChanged("IsSelectAllEnabled");
                }
            }
        }

        public List<Region> SelectedRegions
        {
            get
            {
                return _selectedRegions;
            }
            set
            {
                if (!ReferenceEquals(_selectedRegions, value))
                {
                    // Null is stored as an empty list, so the rest of the class can enumerate
                    // SelectedRegions without a null check.
                    _selectedRegions = value ?? new List<Region>();
                    OnPropertyChanged("SelectedRegions");
                }
            }
        }

        public bool SelectedRegionsContainsTopLevelRegion
        {
            get { return _selectedRegionsContainsTopLevelRegion; }
            set
            {
                if (_selectedRegionsContainsTopLevelRegion != value)
                {
                    _selectedRegionsContainsTopLevelRegion = value;
                    OnPropertyChanged("SelectedRegionsContainsTopLevelRegion");
                }
            }
        }

        public bool RegionSelectorIsVisible
        {
            get { return _regionSelectorIsVisible; }
            set
            {
                if (_regionSelectorIsVisible != value)
                {
                    _regionSelectorIsVisible = value;
                    OnPropertyChanged("RegionSelectorIsVisible");
                }
            }
        }

        public bool IsSelectAllCheckboxEnabled
        {
            get { return _isSelectAllCheckboxEnabled; }
            set
            {
                if (_isSelectAllCheckboxEnabled != value)
                {
                    _isSelectAllCheckboxEnabled = value;
                }
            }
        }

        public bool CheckAndDisableChildren { get; set; }
        #endregion

        #region Public Methods

        public void DisableRegionsIfCanNotManageRegionVisibility()
        {
            // Disables every descendant of the dummy root, including the select-all node, but
            // leaves the dummy root itself unchanged.
            DisableRegionWithNoPermission(RootItem);
        }

        public void Populate(List<Region> regions, long? currentRegionEntityKey = null)
        {
            // Visibility is only ever switched on here, never off, so a selector shown once stays
            // shown.
            if (IsRegionHierarchyEnabled && UserPermissions.HasCompliance)
            {
                RegionSelectorIsVisible = true;
            }

            SelectAllRegions = true;
            // Sorting a copy leaves the caller's list in its original order.
            List<Region> regionsToDisplay = new List<Region>();
            regionsToDisplay.AddRange(regions);

            regionsToDisplay.Sort(delegate(Region a, Region b)
            {
                return (a.Identifier.CompareTo(b.Identifier));
            });

            Regions = regionsToDisplay;
            BuildTree(regionsToDisplay, currentRegionEntityKey);
        }
        
        /// <summary>
        /// Returns a list of regions to use as filter conditions to compliance items. It is meant to
        /// be used when you don't want to filter child regions, because the parent filter encompasses them.
        /// </summary>
        public List<Region> GetTopSelectedParentRegions()
        {
            // No region hierarchy, so return the selected regions
            if (!IsRegionHierarchyEnabled)
            {
                // The live SelectedRegions list is returned, not a copy.
                return SelectedRegions;
            }
            
            // Get a list of keys so we can do efficient Contains queries
            List<long> selectedRegionKeys = SelectedRegions.Select(r => r.EntityKey).ToList();
            // Only the direct parent is checked: with A selected, B (parent A) selected and C
            // (parent D, not selected) selected, the result is A and C. A region whose grandparent
            // is selected but whose parent is not is still returned.
            List<Region> topSelectedParentRegions = new List<Region>();

            // Only return a region if its parent isn't selected as well
            foreach (Region region in SelectedRegions)
            {
                if (region.ParentRegionEntityKey.HasValue)
                {
                    if (selectedRegionKeys.Contains(region.ParentRegionEntityKey.Value))
                    {
                        continue;
                    }
                }

                topSelectedParentRegions.Add(region);
            }
            return topSelectedParentRegions;
        }

        public void UpdateSelectedRegions(List<Region> selectedRegions, long? currentRegion)
        {
            // Clearing runs while the old list is still in SelectedRegions, so the IsChecked
            // handler removes cleared keys from that list rather than from the new one; the new
            // list is then checked against the emptied tree.
            ResetTree(RootItem);
            SelectedRegions = selectedRegions;
            UpdateCheckedItems(RootItem, currentRegion);
        }

        public void SetCurrentRegion(long? currentRegion)
        {
            _currentRegion = currentRegion;
        }

        #endregion

        /// <summary>
        /// Post-order walk. Nodes with a null Key (the dummy root and the select-all node) are
        /// skipped, so their captions and checks survive; each region node gets its title rebuilt
        /// from its Region, which drops any current-region suffix.
        /// </summary>
        private void ResetTree(CheckboxTreeItemViewModelForCurrentRegionHierarchy viewModel)
        {
            foreach (ICheckboxTreeItemViewModel child in viewModel.Items)
            {
                ResetTree((CheckboxTreeItemViewModelForCurrentRegionHierarchy)child);
            }

            if (viewModel.Key != null)
            {
                viewModel.IsCurrentRegion = false;
                viewModel.IsEnabled = true;
                viewModel.IsChecked = false;
                viewModel.Title = viewModel.Value.ToString();
            }
        }

        public bool IsRegionSelectionValid()
        {
            // Equivalent to SelectAllRegions || SelectedRegions.Any(): valid when "all" is chosen
            // or at least one region is ticked.
            return SelectAllRegions || (!SelectAllRegions && SelectedRegions.Any());
        }

        private void DisableRegionWithNoPermission(CheckboxTreeItemViewModelForCurrentRegionHierarchy viewModel)
        {
            foreach (ICheckboxTreeItemViewModel child in viewModel.Items)
            {
                // Each child is disabled before its own children, so the whole subtree ends up
                // disabled.
                child.IsEnabled = false;
                DisableRegionWithNoPermission((CheckboxTreeItemViewModelForCurrentRegionHierarchy)child);
            }
        }

        
        private void BuildTree(List<Region> regions, long? currentRegion)
        {
            SetCurrentRegion(currentRegion);
            if (!IsRegionHierarchyEnabled || regions == null)
            {
                // With the hierarchy off or no list given, the tree is an empty dummy root and no
                // handlers are attached.
                RootItem = new CheckboxTreeItemViewModelForCurrentRegionHierarchy();
                return;
            }
            CheckboxTreeItemViewModelForCurrentRegionHierarchy newRoot = new CheckboxTreeItemViewModelForCurrentRegionHierarchy();

            // The select-all node has a null Key; both change handlers use that to tell it apart
            // from region nodes.
            CheckboxTreeItemViewModelForCurrentRegionHierarchy rootItem = new CheckboxTreeItemViewModelForCurrentRegionHierarchy
            {
                Key = null,
                Value = null,
                Title = RegionSelectorControl.SelectAllCaption,
                Items = new ObservableCollection<ICheckboxTreeItemViewModel>()
            };
            newRoot.AddChild(rootItem);
            rootItem.PropertyChanged += RootIsChecked_PropertyChanged;
            var topLevelRegions = regions.Where(p => !p.ParentRegionEntityKey.HasValue).ToList();

            // Workaround: If top level regions do not exist, find regions whose parent doesn't exist, and add those to the tree.
            if (!topLevelRegions.Any())
            {
                var keyDictionary = regions.ToDictionary(r => r.EntityKey);
                // This branch runs only when every region has a parent key, so the cast cannot
                // meet null. Example: X with parent 5 (absent from the list) and Y with parent X
                // gives X as a root and Y under it. ToDictionary throws if two regions share an
                // EntityKey, and regions whose parents form a closed loop yield no roots at all.
                topLevelRegions = regions.Where(p => !(keyDictionary.ContainsKey((long)p.ParentRegionEntityKey))).ToList();
            }

            AddChildren(rootItem, topLevelRegions, regions);

            //RootIsChecked should be false unless we are currently reloading tree in response to IsChecked by user action
            newRoot.IsChecked = RootItem.IsChecked.HasValue && RootItem.IsChecked.Value;
            // The old root's check state is read above, before this assignment replaces it.
            RootItem = newRoot;
        }

        private void AddChildren(CheckboxTreeItemViewModelForCurrentRegionHierarchy node, List<Region> children, List<Region> regions)
        {
            // Siblings keep the order of the sorted list passed to Populate.
            foreach (Region child in children)
            {
                CheckboxTreeItemViewModelForCurrentRegionHierarchy newNode = new CheckboxTreeItemViewModelForCurrentRegionHierarchy
                {
                    Key = child.EntityKey,
                    Value = child,
                    Title = child.ToString(),
                    CheckAndDisableChildren = CheckAndDisableChildren,
                    Items = new ObservableCollection<ICheckboxTreeItemViewModel>()
                };

                node.AddChild(newNode);
                newNode.PropertyChanged += IsChecked_PropertyChanged;
                // Every level rescans the full list for matching parent keys, so building the tree
                // costs about n² comparisons for n regions.
                List<Region> grandChildren = regions.Where(r => r.ParentRegionEntityKey == child.EntityKey).ToList();
                AddChildren(newNode, grandChildren, regions);
            }
        }

        private void IsChecked_PropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (!string.Equals(propertyChangedEventArgs.PropertyName, "IsChecked"))
            {
                return;
            }
            
            // The select-all node also fails this check because its Key is null; its events are
            // handled by RootIsChecked_PropertyChanged.
            CheckboxTreeItemViewModel item = sender as CheckboxTreeItemViewModel;
            if (item == null || item.Key == null)
            {
                return;
            }

            // An indeterminate (null) state counts as unchecked, so the region is removed from the
            // selection.
            bool isChecked = item.IsChecked.HasValue && item.IsChecked.Value;
            long key = (long)item.Key;

            if (isChecked)
            {
                // The key test prevents duplicates when the same region is checked again, for
                // example while UpdateCheckedItems reapplies checks.
                if (!SelectedRegions.Select(r => r.EntityKey).Contains(key))
                {
                    SelectedRegions.Add((Region)item.Value);
                }
            }

            if (!isChecked)
            {
                if (SelectedRegions.Select(r => r.EntityKey).Contains(key))
                {
                    SelectedRegions.RemoveAll(r => r.EntityKey == key);
                }
            }
            // The list was changed in place, so the setter cannot detect a change; both
            // notifications are raised here by hand.
            SelectedRegionsContainsTopLevelRegion = SelectedRegions.Any(r => r.IsTopLevelComplianceRegion);
            OnPropertyChanged("SelectedRegions");
        }

        
        private void RootIsChecked_PropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (!string.Equals(propertyChangedEventArgs.PropertyName, "IsChecked"))
            {
                return;
            }

            CheckboxTreeItemViewModel item = sender as CheckboxTreeItemViewModel;
            if (item == null || item.Key != null)
            {
                return;
            }

            // root has been checked or unchecked by user            
            if (item.IsChecked.HasValue && item.IsChecked.Value) // root has been checked
            {
                item.Title = RegionSelectorControl.UnselectAllCaption;
            }
            else // root has been unchecked
            {
                item.Title = RegionSelectorControl.SelectAllCaption;
            }
        }

        private void UpdateCheckedItems(CheckboxTreeItemViewModelForCurrentRegionHierarchy viewModel, long? currentRegion)
        {
             // Children are updated before their parent (post-order). This method only ever sets
             // checks, never clears them, so it relies on ResetTree having run first.
             foreach (ICheckboxTreeItemViewModel child in viewModel.Items)
            {
                UpdateCheckedItems((CheckboxTreeItemViewModelForCurrentRegionHierarchy)child, currentRegion);
            }

            if (viewModel.Key != null)
            {
                if (SelectedRegions.Select(r => r.EntityKey).Contains((long)viewModel.Key))
                {
                    viewModel.IsChecked = true;
                }
            }
             
            // Null-key nodes never match here; they take the else branch, so their enabled state
            // also follows currentRegion and IsSelectAllCheckboxEnabled.
            if (currentRegion != null && viewModel.Key != null && (long)viewModel.Key == currentRegion)
            {
                // Checking this node fires the IsChecked handler, which adds the current region to
                // SelectedRegions if it is not already there.
                viewModel.IsChecked = true;
                viewModel.IsEnabled = false;
                viewModel.IsCurrentRegion = true;
                // The suffix is stripped before it is appended, so repeated updates leave exactly
                // one copy, e.g. "North" becomes "North" plus the suffix and stays that way on a
                // second call.
                viewModel.Title = viewModel.Title.Replace(ProjectResources.CurrentRegionDisabledReason, "") + ProjectResources.CurrentRegionDisabledReason;
            }
            else
            {
                // Strips the suffix from a node that was the current region on an earlier update.
                if (viewModel.IsCurrentRegion && viewModel.Value != null)
                {
                    viewModel.Title = viewModel.Title.Replace(ProjectResources.CurrentRegionDisabledReason, "") ?? "";
                }
                viewModel.IsCurrentRegion = false;
                
                if (IsSelectAllCheckboxEnabled)
                {
                    // A current region of 0 disables every other node; null or any other value
                    // keeps them enabled.
                    viewModel.IsEnabled = (currentRegion != 0);
                }
                else
                {
                    viewModel.IsEnabled = false;
                }

                if (currentRegion == null && viewModel.Title != null)
                {
                    viewModel.Title = viewModel.Title.Replace(ProjectResources.CurrentRegionDisabledReason, "");
                }
            }
        }
    }
}
