/*
 * Holds one node of a bindable tree: its key, value, title, parent link and child collection. It
 * also carries enabled, selected, font-weight and current-region flags that raise change
 * notifications for the view. AddChild links a child in both directions, and SelectItemByKey
 * searches the node's subtree to select a node by key.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using Foundation.ViewModels;
    using Interfaces;

    public class TreeItemViewModel : EditableViewModel, ITreeItemViewModel, INotifyPropertyChanged
    {
        string _title;
        object _value;
        bool _isCurrentRegion;
        bool _isEnabled = true;
        bool _isSelected;
        FontWeight _fontWeight = FontWeights.Normal;

        ITreeItemViewModel _parentNode;
        ObservableCollection<ITreeItemViewModel> _items;

        public TreeItemViewModel()
        {
            // The first three assignments match the field initialisers, so their setters return
            // early without raising events. Items starts empty, so AddChild works straight away.
            IsEnabled = true;
            IsCurrentRegion = false;
            FontWeight = FontWeights.Normal;
            Items = new ObservableCollection<ITreeItemViewModel>();
        }

        public object Key { get; set; }
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged(@"Title");
            }
        }
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged(@"Value");
            }
        }
        public virtual bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value) 
                    return;

                // A node marked as the current region cannot be enabled, though it can still be
                // disabled. Clearing IsCurrentRegion re-enables it.
                if (IsCurrentRegion && value)
                    return;

                _isEnabled = value;
                OnPropertyChanged(@"IsEnabled");
            }
        }
        public virtual bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value) 
                    return;

                _isSelected = value;
                OnPropertyChanged(@"IsSelected");
            }
        }
        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                if (_fontWeight == value) 
                    return;

                _fontWeight = value;
                OnPropertyChanged(@"FontWeight");
            }
        }
        public ITreeItemViewModel ParentNode
        {
            get { return _parentNode; }
            set
            {
                _parentNode = value;
                OnPropertyChanged(@"ParentNode");
            }
        }
        public ObservableCollection<ITreeItemViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                OnPropertyChanged(@"Items");
            }
        }
        public bool IsCurrentRegion
        {
            get { return _isCurrentRegion; }
            set
            {
                if (_isCurrentRegion == value) 
                    return;

                _isCurrentRegion = value;

                // The field is set before this line, so the IsEnabled guard no longer blocks the
                // change. Setting the flag to true leaves IsEnabled as it was.
                if (!_isCurrentRegion)
                {
                    IsEnabled = true;
                }
                OnPropertyChanged(@"IsCurrentRegion");
            }
        }
        public void AddChild(TreeItemViewModel item)
        {
            Items.Add(item);
            // The child goes into Items for display and also into the inherited ChildViewModels
            // collection. ParentNode is then set so the child can reach this node.
            ChildViewModels.Add(item);
            item.ParentNode = this;
        }

        public bool SelectItemByKey(object key)
        {
            // The search is depth-first, parent before children, and stops at the first match.
            // IsSelected is not cleared on other nodes. Equals on boxed keys compares type as well
            // as value, so an int 5 does not match a long 5, and a null Key throws.
            if (Key.Equals(key))
            {
                IsSelected = true;
                return true;
            }
            foreach (var child in Items)
            {
                if (child.SelectItemByKey(key))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
