/*
 * A view model for one node in a WPF checkbox tree, holding a key, title and value plus a
 * tri-state check, an enabled flag and a font weight. A definite check state on a node is pushed
 * down to its children, and then the parent is asked to recompute its own state from its children,
 * so changes ripple both down and up. AddChild sets the parent link that the upward step needs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class CheckboxTreeItemViewModel : EditableViewModel, ICheckboxTreeItemViewModel
    {
        /// <summary>
        /// IsChecked is already false here, so its setter returns early and never touches Items,
        /// which is created only afterwards.
        /// </summary>
        public CheckboxTreeItemViewModel()
        {
            IsChecked = false;
            IsEnabled = true;
            CheckAndDisableChildren = false;
            AutoManageChildSelection = true;
            FontWeight = FontWeights.Normal;

            Items = new ObservableCollection<ICheckboxTreeItemViewModel>();
        }

        public object Key { get; set; }

        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        private object _value;
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        private bool? _isChecked = false;
        public bool? IsChecked
        {
            get { return _isChecked; }
            set
            {
                // This guard also ends the ripple: when a parent recomputes to the value it
                // already has, nothing is pushed back down to the children.
                if (_isChecked == value)
                    return;

                _isChecked = value;

                // Check/uncheck all the children when the parent is checked/unchecked
                if (_isChecked != null)
                    foreach (var child in Items)
                    {
                        // A child that is the current region is always forced to true. For
                        // example, unchecking the parent leaves that child checked while its
                        // siblings become false.
                        var region = child as CheckboxTreeItemViewModelForCurrentRegionHierarchy;
                        if (region != null)
                            region.IsChecked = region.IsCurrentRegion ? true : value;
                        else
                            child.IsChecked = value;

                        // disable all children while this item is checked
                        if (CheckAndDisableChildren == true)
                            child.IsEnabled = !_isChecked.Value;
                    }


                // The parent recomputes only after all the children have been updated. ParentNode
                // is null for a root or for a child added without AddChild.
                if (ParentNode != null)
                    ParentNode.SetCheckStateFromChildren();

                OnPropertyChanged("IsChecked");
            }
        }

        private bool _isEnabled = true;
        public virtual bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                    return;

                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        private FontWeight _fontWeight = FontWeights.Normal;
        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                if (_fontWeight == value)
                    return;

                _fontWeight = value;
                OnPropertyChanged("FontWeight");
            }
        }

        // Indicates whether selecting this tree item should set correct IsChecked values for its child and parent items.
        public bool AutoManageChildSelection { get; set; }

        private bool _checkAndDisableChildren;
        public bool CheckAndDisableChildren
        {
            get
            {
                return _checkAndDisableChildren;
            }
            set
            {
                if (_checkAndDisableChildren == value)
                    return;

                _checkAndDisableChildren = value;
                // Turning this on also turns off automatic parent state, so the children cannot
                // overwrite this node's check. Turning it off does not switch automatic state back
                // on.
                if (_checkAndDisableChildren)
                    AutoManageChildSelection = false;

                OnPropertyChanged("CheckAndDisableChildren");
            }
        }

        private ICheckboxTreeItemViewModel _parentNode;
        public ICheckboxTreeItemViewModel ParentNode
        {
            get { return _parentNode; }
            set
            {
                _parentNode = value;
                OnPropertyChanged("ParentNode");
            }
        }

        private ObservableCollection<ICheckboxTreeItemViewModel> _items;
        public ObservableCollection<ICheckboxTreeItemViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Updates the check state if all children have been selected.
        /// </summary>
        public void SetCheckStateFromChildren()
        {
            // A node with no children keeps its current state.
            if (Items.Any())
            {
                // If the children are true, true and false, check becomes null, the indeterminate
                // state. Only when every child matches does it keep that shared value.
                var check = Items[0].IsChecked;
                for (int i = 1; i < Items.Count; i++)
                {
                    if (check != Items[i].IsChecked)
                    {
                        check = null;
                        break;
                    }
                }

                if (AutoManageChildSelection)
                {
                    IsChecked = check;
                    return;
                }

                // With automatic state off, only the font weight shows the result. Bold means
                // every child is checked, while a mixed (null) or unchecked result gives normal
                // weight.
                FontWeight = check.GetValueOrDefault() ? FontWeights.Bold : FontWeights.Normal;
            }
        }

        /// <summary>
        /// Works on the branch argument, not on this node, visiting children before their parent so
        /// each parent sees the final state of its children. A leaf just reports its own state, and
        /// the values returned from the recursive calls are not used.
        /// </summary>
        public bool? BuildNonLeafPermissions(ICheckboxTreeItemViewModel branch)
        {
            if (branch.Items.Count == 0)
                return branch.IsChecked;

            foreach (var node in branch.Items)              
                BuildNonLeafPermissions(node);

            branch.SetCheckStateFromChildren();
            return branch.IsChecked;
        }

        public void AddChild(CheckboxTreeItemViewModel item)
        {
            Items.Add(item);
            ChildViewModels.Add(item);
            // The parent link is set last. The upward recalculation in the IsChecked setter
            // depends on this link.
            item.ParentNode = this;
        }

        /// <summary>
        /// Walks the tree depth first, listing each checked node before its descendants. A null or
        /// false node is left out, but its children are still searched.
        /// </summary>
        public ObservableCollection<ICheckboxTreeItemViewModel> GetCheckedNodes()
        {
            var checkedItems = new ObservableCollection<ICheckboxTreeItemViewModel>();
            if (IsChecked.GetValueOrDefault())
                checkedItems.Add(this);

            foreach (var child in Items)
                checkedItems.AddRange(child.GetCheckedNodes());

            return checkedItems;
        }
    }
}
