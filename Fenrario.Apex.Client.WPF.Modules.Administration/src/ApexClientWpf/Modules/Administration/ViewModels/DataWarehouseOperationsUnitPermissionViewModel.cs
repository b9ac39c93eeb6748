/*
 * Holds one node of a tri-state permission tree for data warehouse operations units. The
 * constructor looks up the node's operations unit in the loaded permissions. A match marks the
 * node granted with that permission's entity key and the Existing action; no match marks it not
 * granted with the Added action. AddChild links nodes and sets Parent. Setting HasPermission
 * pushes the value down the subtree and then has each ancestor recompute itself from its children,
 * giving null when they disagree. BuildNonLeafPermissions derives branch values after the tree is
 * built, and PrepareItem copies keys and action onto the entity being saved.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class DataWarehouseOperationsUnitPermissionViewModel : EntityViewModel<DataWarehouseOperationsUnitPermission>, IDataWarehouseOperationsUnitPermissionViewModel
    {
        private string _title;
        private bool? _hasPermission;
        private List<IDataWarehouseOperationsUnitPermissionViewModel> _items;
        private IDataWarehouseOperationsUnitPermissionViewModel _parent;
        private long _oprationsUnitEntityKey;
        private ActionType _action;
        private long _permissionEntityKey;

        public DataWarehouseOperationsUnitPermissionViewModel(IEnumerable<DataWarehouseOperationsUnitPermission> permissions, long operationsUnitPkey, string title) : base(title)
        {
            _items = new List<IDataWarehouseOperationsUnitPermissionViewModel>();
            _parent = null;
            _title = title;
            _oprationsUnitEntityKey = operationsUnitPkey;

            Initialize(permissions, operationsUnitPkey);
            // Clearing the flag after Initialize means the node starts unmodified, whatever the
            // loading assignments did.
            HasUnsavedChanges = false;
        }

        public string Title
        {
            get => _title;

            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public long DataWarehouseOperationUnitEntityKey
        {
            get => _oprationsUnitEntityKey;

            set
            {
                _oprationsUnitEntityKey = value;
                OnPropertyChanged(nameof(DataWarehouseOperationUnitEntityKey));
            }
        }

        public long PermissionEntityKey
        {
            get => _permissionEntityKey;

            set
            {
                _permissionEntityKey = value;
                OnPropertyChanged(nameof(PermissionEntityKey));
            }
        }

        public List<IDataWarehouseOperationsUnitPermissionViewModel> Items
        {
            get => _items;
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public IDataWarehouseOperationsUnitPermissionViewModel Parent
        {
            get => _parent;

            set
            {
                _parent = value;
                OnPropertyChanged("Parent");
            }
        }

        public bool? HasPermission
        {
            get => _hasPermission;

            set
            {
                // This guard skips the downward and upward passes when the value does not change.
                if (_hasPermission == value) return;

                _hasPermission = value;

                // Each child's setter repeats this pass, so the whole subtree gets the value. Each
                // child setter also recomputes this node from its partly updated children, so this
                // node can read null briefly. Once the last child is set, all children agree and
                // this node ends at the new value.
                foreach (var item in Items)
                {
                    item.HasPermission = value;
                }

                // Ancestors are recomputed nearest first, so each higher level reads children that
                // are already updated.
                for (var parent = Parent; parent != null; parent = parent.Parent)
                {
                    parent.SetPermissionFromChildren();
                }

                OnPropertyChanged(nameof(HasPermission));
            }
        }

        public void AddChild(IDataWarehouseOperationsUnitPermissionViewModel item)
        {
            Items.Add(item);
            item.Parent = this;
        }

        /// <summary>
        /// A granted branch forces every leaf beneath it to true and returns true, and a leaf
        /// returns its own value. Any other branch first recurses into its children and discards
        /// their results. If it then has a stored permission (key 1 or more), it keeps its loaded
        /// value. Otherwise it takes its value from its children and clears its change flag. The
        /// cast requires the branch to be this concrete class.
        /// </summary>
        public bool? BuildNonLeafPermissions(IDataWarehouseOperationsUnitPermissionViewModel branch)
        {
            if (branch.HasPermission.HasValue && branch.HasPermission.Value)
            {
                SetAllChildrenToTopParent(branch, true);

                return true;
            }

            if (branch.Items.Count == 0)
            {
                return branch.HasPermission;
            }

            foreach (var item in branch.Items)
            {
                BuildNonLeafPermissions(item);
            }

            if (branch.PermissionEntityKey >= 1)
            {
                return branch.HasPermission;
            }

            // Example: an unstored branch with leaves true and false becomes null, and one with
            // two true leaves becomes true.
            branch.SetPermissionFromChildren();
            ((DataWarehouseOperationsUnitPermissionViewModel)branch).HasUnsavedChanges = false;

            return branch.HasPermission;
        }

        public void SetPermissionFromChildren()
        {
            // A leaf has nothing to aggregate and keeps its own value.
            if (Items.Count == 0) return;

            // The value stays only if every child matches the first. For example, true, true,
            // false gives null, and false, false gives false.
            var value = Items[0].HasPermission;
            for (var i = 1; i < Items.Count; i++)
            {
                if (value != Items[i].HasPermission)
                {
                    value = null;
                    break;
                }
            }

            // The field is written directly so the setter's push down to the children and its
            // ancestor walk are not triggered. The caller walks the ancestors itself.
            _hasPermission = value;
            OnPropertyChanged("HasPermission");
        }

        public void ResetChangesFlag()
        {
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Only leaves are assigned. Each leaf's setter then recomputes its ancestors, which is how
        /// the branches get their values.
        /// </summary>
        public void SetAllChildrenToTopParent(IDataWarehouseOperationsUnitPermissionViewModel item, bool permissionValue)
        {
            if (item.Items.Count == 0)
            {
                item.HasPermission = permissionValue;
            }

            foreach (var child in item.Items)
            {
                SetAllChildrenToTopParent(child, permissionValue);
            }
        }

        public override void PrepareItem(ref DataWarehouseOperationsUnitPermission item)
        {
            base.PrepareItem(ref item);
            item.EntityKey = PermissionEntityKey;
            item.OperationsUnitEntityKey = DataWarehouseOperationUnitEntityKey;
            // Action is Added when no stored permission matched at load, and Existing when one
            // did.
            item.Action = _action;
            HasUnsavedChanges = false;
        }

        private void Initialize(IEnumerable<DataWarehouseOperationsUnitPermission> permissions, long operationsUnitEntityKey)
        {
            // With a negative key, nothing is set: HasPermission stays null and the action keeps
            // its default.
            if (operationsUnitEntityKey < 0) return;

            // Only the first permission for the unit is used, so any duplicates are ignored.
            var entry = permissions.FirstOrDefault(p => p.OperationsUnitEntityKey == operationsUnitEntityKey);

            if (entry == null)
            {
                _hasPermission = false;
                _action = ActionType.Added;
                return;
            }

            PermissionEntityKey = entry.EntityKey;
            _hasPermission = true;
            _action = ActionType.Existing;
        }
    }
}
