namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    #region Using declarations

    using System.Collections.Generic;

    using Interfaces;

    using Client.Common.Core.Models;
    using WPF.Foundation.ViewModels;

    #endregion

    /// <summary>
    /// ViewModel for a permission item.
    /// </summary>
    public class PermissionViewModel : EditableViewModel, IPermissionViewModel
    {
        #region Fields

        private string _title;
        /// <summary>
        /// Null means the children disagree. SetPermissionFromChildren produces it, and the UI can
        /// show it as a mixed state.
        /// </summary>
        private bool? _hasPermission;
        private List<IPermissionViewModel> _items;
        private Permission _permissionType;
        private IPermissionViewModel _parent;

        #endregion

        #region Properties

        /// <summary>        
        /// Gets or sets a display title for an item.        
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>        
        /// Gets or sets a permission type.        
        /// </summary>
        public Permission PermissionType
        {
            get
            {
                return _permissionType;
            }

            set
            {
                _permissionType = value;
                OnPropertyChanged("PermissionType");
            }
        }

        /// <summary>        
        /// Gets or sets a permission status.        
        /// </summary>
        public bool? HasPermission
        {
            get
            {
                return _hasPermission;
            }

            set
            {
                // The equality guard stops repeated writes. Parents recompute through
                // SetPermissionFromChildren, which writes the field directly, so this setter is
                // never re-entered from below.
                if (_hasPermission == value)
                {
                    return;
                }

                _hasPermission = value;

                // The value is pushed down the whole subtree, and null is pushed too. Each child's
                // setter then recomputes this node from its children, once per child.
                foreach (var child in Items)
                {
                    child.HasPermission = value;
                }

                // Only the direct parent is recomputed. SetPermissionFromChildren writes just that
                // parent's field and does not continue to further ancestors.
                if (Parent != null)
                {
                    Parent.SetPermissionFromChildren();
                }        
                OnPropertyChanged("HasPermission");
            }
        }

        /// <summary>        
        /// Gets or sets a child nodes.
        ///        
        /// </summary>
        public List<IPermissionViewModel> Items
        {
            get
            {
                return _items;
            }
            private set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>        
        /// Gets or sets a permission parent.
        ///        
        /// </summary>
        public IPermissionViewModel Parent
        {
            get
            {
                return _parent;
            }

            set
            {
                _parent = value;
                OnPropertyChanged("Parent");
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PermissionViewModel class.
        /// </summary>
        /// <param name="permission">The Permission value for this viewModel.</param>
        /// <param name="title">The Title to display for this viewModel.</param>
        /// <param name="hasPermission">Indicate wether this permission is currently allowed by the user or not.</param>
        public PermissionViewModel(Permission permission, string title, bool hasPermission = false)
        {
            // The list is created once here. Its setter is private, so AddChild is the only shown
            // way to grow the tree.
            _items = new List<IPermissionViewModel>();
            _parent = null;
            _permissionType = permission;
            _title = title;
            _hasPermission = hasPermission;
            // The fields are set directly, so no change notification runs. The flag is still
            // cleared so a new node starts unmodified.
            HasUnsavedChanges = false;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Add a permission child to this item
        /// </summary>
        /// <param name="item">The new permission item to add</param>
        public void AddChild(IPermissionViewModel item)
        {
            // The parent link is set after the add, and this node's own permission is not
            // recomputed here.
            Items.Add(item);
            item.Parent = this;
        }

        /// <summary>
        /// Recursively initialize all the non leaf permission of a tree with the minimum permissions of their sub items.
        /// </summary>
        /// <param name="branch">The current branch to evaluate.</param>
        /// <returns>The current non leaf permission status.</returns>
        public bool? BuildNonLeafPermissions(IPermissionViewModel branch)
        {
            // The walk is post-order. Children are settled first, so each parent derives its value
            // from final child values, and leaves are returned unchanged.
            if (branch.Items.Count == 0)
            {
                return branch.HasPermission;
            }

            foreach (var item in branch.Items)
            {
                BuildNonLeafPermissions(item);
            }
            // The derived value is not a user edit, so the unsaved flag is cleared. This relies on
            // branch being a PermissionViewModel.
            branch.SetPermissionFromChildren();
            (branch as PermissionViewModel).HasUnsavedChanges = false;
            return branch.HasPermission;
        }

        /// <summary>
        /// Calculate the permission status for the node based on the permission states of its children.
        /// </summary>
        public void SetPermissionFromChildren()
        {
            if (Items.Count == 0)
            {
                return;
            }

            // Worked examples: children true and true give true; true and false give null; true
            // and null give null; all null give null.
            bool? result = Items[0].HasPermission;
            for (int i = 1; i < Items.Count; i++)
            {
                if (result != Items[i].HasPermission)
                {
                    result = null;
                    break;
                }
            }

            // The field is written directly, so the value does not cascade to the children or the
            // parent; only a change notification is raised.
            this._hasPermission = result;
            OnPropertyChanged("HasPermission");
        }

        /// <summary>
        /// Reset the unsaved changes flag.
        /// </summary>
        public void ResetChangesFlag()
        {
            this.HasUnsavedChanges = false;
        }

        #endregion
    }
}
