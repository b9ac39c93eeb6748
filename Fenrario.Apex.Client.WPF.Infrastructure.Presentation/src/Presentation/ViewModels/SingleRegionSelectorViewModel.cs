/*
 * Turns a flat list of regions into a single-selection tree held by the shared TreeViewModel.
 * Populate stores the list and rebuilds the tree. BuildTree picks the root regions, and
 * AddChildren nests each region under the one whose EntityKey matches its ParentRegionEntityKey.
 * Changing EnableAllItems rebuilds the tree from the stored Regions and current-region key, and
 * SelectedRegion reads and writes the selection through the tree.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Common.Core.Models;
    using Foundation.ViewModels;
    using Interfaces;

    public class SingleRegionSelectorViewModel : EditableViewModel
    {
        List<Region> _regions;
        long? _currentRegion;
        bool _enableAllItems;

        public SingleRegionSelectorViewModel(TreeViewModel treeViewModel)
        {
            TreeViewModel = treeViewModel;
            TreeViewModel.Items = new ObservableCollection<ITreeItemViewModel>();
            _regions = new List<Region>();
        }

        public TreeViewModel TreeViewModel { get; set; }
        public bool EnableAllItems
        {
            get { return _enableAllItems; }
            set
            {
                // The tree is rebuilt only on a real change, because each rebuild replaces every
                // node and so loses the current selection.
                if (_enableAllItems == value)
                    return;

                _enableAllItems = value;
                Populate(Regions, _currentRegion);
            }
        }
        public List<Region> Regions
        {
            get { return _regions; }
            set
            {
                // This is a reference comparison, so assigning the same list object raises no
                // notification even if its contents changed.
                if (_regions == value) 
                    return;

                _regions = value;
                OnPropertyChanged(@"Regions");
            }
        }
        public Region SelectedRegion
        {
            get
            {
                return TreeViewModel.SelectedItem?.Value as Region;
            }
            set
            {
                // A null value throws here, because EntityKey is read before the tree is searched.
                TreeViewModel.SelectItem(value.EntityKey);
            }
        }

        public void Populate(List<Region> regions, long? currentRegionEntityKey = null)
        {
            Regions = regions;
            BuildTree(regions, currentRegionEntityKey);
        }
        public void SetCurrentRegion(long? currentRegion)
        {
            _currentRegion = currentRegion;
        }

        void BuildTree(List<Region> regions, long? currentRegion)
        {
            SetCurrentRegion(currentRegion);
            // The tree is always cleared first, so a null list leaves an empty tree rather than
            // the previous one.
            TreeViewModel.Items = new ObservableCollection<ITreeItemViewModel>();

            if (regions == null)
            {
                return;
            }
            var parentRegions = regions.Where(p => !p.ParentRegionEntityKey.HasValue).ToList();
            // When every region has a parent key, as with a subset taken from deeper in a
            // hierarchy, the roots are the regions whose parent is not in the list. Reading .Value
            // is safe here because each region in this branch has a parent key. ToDictionary
            // throws if two regions share an EntityKey.
            if (!parentRegions.Any())
            {
                var keyDictionary = regions.ToDictionary(r => r.EntityKey);
                parentRegions = regions.Where(p => !keyDictionary.ContainsKey(p.ParentRegionEntityKey.Value)).ToList();
            }
            AddChildren(null, parentRegions, regions);
        }

        void AddChildren(TreeItemViewModel node, List<Region> children, List<Region> regions)
        {
            foreach (var child in children)
            {
                var newNode = new TreeItemViewModel
                {
                    Key = child.EntityKey,
                    Value = child,
                    Title = child.ToString(),
                    Items = new ObservableCollection<ITreeItemViewModel>()
                };
                if (node == null)
                {
                    TreeViewModel.Items.Add(newNode);
                }
                else
                {
                    node.AddChild(newNode);
                }

                var grandChildren = regions.Where(r => r.ParentRegionEntityKey == child.EntityKey).ToList();

                // Leaves keep the default enabled state. Only regions that have children take
                // EnableAllItems, so when it is false only leaves stay enabled.
                if (!grandChildren.Any()) 
                    continue;

                newNode.IsEnabled = EnableAllItems;
                AddChildren(newNode, grandChildren, regions);
            }
        }
    }
}
