/*
 * Holds the items of a tree for a WPF view and tracks the selected one. SelectItem asks each root
 * to select a key, then walks down to the matching node and publishes it as SelectedItem.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using Foundation.ViewModels;
    using Interfaces;

    public class TreeViewModel : EditableViewModel
    {
        ObservableCollection<ITreeItemViewModel> _items;
        ITreeItemViewModel _selectedItem;

        public TreeViewModel()
        {
            Items = new ObservableCollection<ITreeItemViewModel>();
        }

        public ObservableCollection<ITreeItemViewModel> Items
        {
            get { return _items; }
            set
            {
                if (_items == value) 
                    return;

                // A null assignment is stored as an empty collection, so SelectItem can enumerate
                // Items without a null check.
                _items = value ?? new ObservableCollection<ITreeItemViewModel>();
                OnPropertyChanged(@"Items");
            }
        }
        public ITreeItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged(@"SelectedItem");
            }
        }

        public bool SelectItem(long key)
        {
            foreach (ITreeItemViewModel tree in Items)
            {
                if (tree.SelectItemByKey(key))
                {
                    ITreeItemViewModel item = tree;
                    while (!item.Key.Equals(key))
                    {
                        // Each pass goes down one level into the first child whose SelectItemByKey
                        // also returns true. First throws if no child does.
                        item = item.Items.First(child => child.SelectItemByKey(key));
                    }
                    SelectedItem = item;
                    return true;
                }
            }
            // Returns false when no root reports the key, and SelectedItem is left unchanged.
            return false;
        }
    }
}
