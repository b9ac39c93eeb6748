namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

    /// <summary>
    /// Domain Entity Permission View Model.
    /// </summary>
    public class AggregateRootPermissionViewModel : EntityViewModel<AggregateRootPermission>, IAggregateRootPermissionViewModel
    {
        /// <summary>
        /// Backing field.
        /// </summary>
        private string _title;
        
        /// <summary>
        /// Backing field.
        /// </summary>
        private string _entityName;

        /// <summary>
        /// Backing field.
        /// </summary>
        private ObservableCollection<IAggregateRootPermissionViewModel> _items;

        /// <summary>
        /// Backing field.
        /// </summary>
        private bool? _canSave = null;

        /// <summary>
        /// Backing field.
        /// </summary>
        private bool? _canDelete = null;

        /// <summary>
        /// Backing field.
        /// </summary>
        private bool? _canImport = null;

        /// <summary>
        /// Backing field.
        /// </summary>
        private bool? _allPermissions = null;

        /// <summary>
        /// Backing field.
        /// </summary>
        private ActionType _action = ActionType.NoAction;
                
        /// <summary>
        /// Backing field.
        /// </summary>
        private bool _hasDeletePermission = false;

        /// <summary>
        /// Backing field.
        /// </summary>
        private bool _hasImportPermission = false;

        /// <summary>
        /// Backing field.
        /// </summary>
        private AggregateRootPermission.Phases? _phase;

        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateRootPermissionViewModel"/> class.
        /// </summary>
        /// <param name="aggregateRootPermissions">
        /// List containing the aggregate root permissions.
        /// </param>
        /// <param name="entityName">
        /// Database name of the domain entity.
        /// </param>
        /// <param name="entityTitle">
        /// Display name of the domain entity.
        /// </param>
        /// <param name="editState">
        /// The current state of this instance.
        /// </param>
        /// <param name="hasDeletePermission">
        /// Any children domain entities has delete permission.
        /// </param>
        /// <param name="hasImportPermission">
        /// Any children domain entities has import permission.
        /// </param>
        public AggregateRootPermissionViewModel(System.Collections.Generic.List<AggregateRootPermission> aggregateRootPermissions, string entityName, string entityTitle, EntityEditState editState, bool hasDeletePermission = false, bool hasImportPermission = false, AggregateRootPermission.Phases? phase = null)
            : base(entityTitle)
        {
            this.Items = new ObservableCollection<IAggregateRootPermissionViewModel>();
            this.Title = entityTitle;
            this.EntityName = entityName;            
            this.Initialize(aggregateRootPermissions, entityName, editState, phase);
            // Parent, Level and HasUnsavedChanges are set after Initialize, so the instance starts
            // as a clean root whatever the setters did while loading.
            this.Parent = null;
            this.Level = 0;
            this.HasUnsavedChanges = false;
            _hasDeletePermission = hasDeletePermission;
            _hasImportPermission = hasImportPermission;
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                this.OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets a value for all permissions.
        /// </summary>
        public bool? AllPermissions
        {
            get { return _allPermissions; }
            set
            {
                if (_allPermissions != value)
                {
                    _allPermissions = value;
                    this.OnPropertyChanged("AllPermissions");
                    // Save is set first, so setting false has already cleared Delete through the
                    // Save rule. Each setter recalculates AllPermissions, so the value can pass
                    // through null until all three flags match.
                    this.CanSave = value;
                    this.CanDelete = value;
                    this.CanImport = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value for the Save permission.
        /// </summary>
        public bool? CanSave
        {
            get { return _canSave; }
            set
            {
                if (_canSave != value)
                {
                    _canSave = value;
                    // This pushes the new value onto every child, and each child's setter recurses
                    // into its own children. Each child also calls back into this instance's
                    // SetPermissionFromChildren, which recomputes the stored value from the
                    // children, so the cascade runs many times on a deep tree.
                    this.SetChildrenToParentValueChange(value, AggregateRootPermissionFlag.CanSave);

                    if (this.Parent != null)
                    {
                        this.Parent.SetPermissionFromChildren();
                    }

                    this.SetAllPermissions();
                    this.OnPropertyChanged("CanSave");

                    // Delete implies Save, so clearing Save also clears Delete. The inequality
                    // guard at the top of each setter stops this and the matching rule in
                    // CanDelete from calling each other forever.
                    if (value == false)
                    {
                        this.CanDelete = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value for the delete permission.
        /// </summary>
        public bool? CanDelete
        {
            get { return _canDelete; }
            set
            {
                if (_canDelete != value)
                {
                    _canDelete = value;
                    this.SetChildrenToParentValueChange(value, AggregateRootPermissionFlag.CanDelete);

                    if (this.Parent != null)
                    {
                        this.Parent.SetPermissionFromChildren();
                    }

                    this.SetAllPermissions();
                    this.OnPropertyChanged("CanDelete");

                    // Granting Delete also grants Save. For example, loading a record with CanSave
                    // false and CanDelete true ends with both true.
                    if (value == true)
                    {
                        this.CanSave = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value for the import permission.
        /// </summary>
        public bool? CanImport
        {
            get { return _canImport; }
            set
            {
                if (_canImport != value)
                {
                    _canImport = value;
                    this.SetChildrenToParentValueChange(value, AggregateRootPermissionFlag.CanImport);

                    if (this.Parent != null)
                    {
                        this.Parent.SetPermissionFromChildren();
                    }

                    this.SetAllPermissions();
                    this.OnPropertyChanged("CanImport");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this permission count for all flags will all be false.
        /// </summary>
        public bool CanManipulateEntity
        {
            get
            {
                // A null flag counts as not granted.
                return (((this.CanSave.HasValue 
                        && this.CanSave.Value) || (this.CanDelete.HasValue
                        && this.CanDelete.Value)
                        || (this.CanImport.HasValue
                        && this.CanImport.Value)));
            }
        }

        /// <summary>
        /// Gets or sets a value which represents an entity in the application.
        /// </summary>
        public string EntityName
        {
            get
            {
                return _entityName;
            }

            set
            {
                _entityName = value;
                this.OnPropertyChanged("EntityName");
            }
        }
        /// <summary>
        /// Gets or sets the phase of this permission.
        /// </summary>
        public AggregateRootPermission.Phases? Phase
        {
            get
            {
                return _phase;
            }

            set
            {
                _phase = value;
                this.OnPropertyChanged("Phase");
            }
        }

        /// <summary>
        /// Gets or sets the collection of all child permissions.
        /// </summary>
        public ObservableCollection<IAggregateRootPermissionViewModel> Items
        {
            get { return _items; }
            private set
            {
                _items = value;
                this.OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Gets or sets the parent permission.
        /// </summary>
        public IAggregateRootPermissionViewModel Parent { get; set; }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Gets a value indicating whether any of the children has a delete permission.
        /// </summary>
        public bool HasDeletePermission
        {
            get
            {
                // Once a node has children, its own constructor flag is ignored, and the answer
                // comes from whether any descendant leaf was created with the permission.
                if (this.Items.Count > 0)
                {
                    foreach (IAggregateRootPermissionViewModel item in this.Items)
                    {
                        if (item.HasDeletePermission)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return _hasDeletePermission;
            }
        }

        /// <summary>
        /// Gets a value indicating whether any of the children has a import permission.
        /// </summary>
        public bool HasImportPermission
        {
            get
            {
                if (this.Items.Count > 0)
                {
                    foreach (IAggregateRootPermissionViewModel item in this.Items)
                    {
                        if (item.HasImportPermission)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return _hasImportPermission;
            }
        }

        /// <summary>
        /// Adds the view model item.
        /// </summary>
        /// <param name="item">
        /// The view model item.
        /// </param>
        public void AddChild(IAggregateRootPermissionViewModel item)
        {
            // Parent and Level are set before recomputing, so the recompute chain can reach the
            // root.
            this.Items.Add(item);
            item.Parent = this;
            item.Level = this.Level + 1;
            this.SetPermissionFromChildren();
            // Aggregating a new child does not count as an edit.
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Sets the flags from children value.
        /// </summary>
        public void SetPermissionFromChildren()
        {
            // A leaf keeps its own values, because there is nothing to aggregate.
            if (this.Items.Count == 0)
            {
                return;
            }

            // The first child seeds each flag, and any later child that differs turns it into
            // null, meaning indeterminate. For example, children with CanSave true and false give
            // a parent CanSave of null. Delete and Import are compared only for children where
            // that permission is available.
            bool? saveFlag = this.Items[0].CanSave;
            bool? deleteFlag = this.Items[0].CanDelete;
            bool? importFlag = this.Items[0].CanImport;

            for (int i = 1; i < this.Items.Count; i++)
            {
                if (saveFlag != this.Items[i].CanSave)
                {
                    saveFlag = null;
                }

                if (this.Items[i].HasDeletePermission && deleteFlag != this.Items[i].CanDelete)
                {
                    deleteFlag = null;
                }

                if (this.Items[i].HasImportPermission && importFlag != this.Items[i].CanImport)
                {
                    importFlag = null;
                }
            }

            // The fields are written directly rather than through the setters. Going through a
            // setter would push the aggregated value, possibly null, back down onto every child
            // and wipe out their mixed values.
            if (_canSave != saveFlag)
            {
                _canSave = saveFlag;
                this.OnPropertyChanged("CanSave");
            }

            if (_canDelete != deleteFlag)
            {
                _canDelete = deleteFlag;
                this.OnPropertyChanged("CanDelete");
            }

            if (_canImport != importFlag)
            {
                _canImport = importFlag;
                this.OnPropertyChanged("CanImport");
            }

            this.SetAllPermissions();

            // This keeps recomputing upward until the root is reached.
            if (this.Parent != null)
            {
                this.Parent.SetPermissionFromChildren();
            }
        }

        /// <summary>
        /// Populates the entity from the provided <paramref name="permission"/> parameter.
        /// </summary>
        /// <param name="permission">
        /// Entity that contains data that this instance should be populated from.
        /// </param>
        /// <param name="editState">
        /// Defines the edit state in which this instance will be placed.
        /// </param>
        /// <param name="existingEntities">
        /// A collection of existing entities to check against.
        /// </param>
        public override void Populate(AggregateRootPermission permission, EntityEditState editState, System.Collections.ObjectModel.Collection<AggregateRootPermission> existingEntities)
        {
            // The existing-entities collection is not passed on to the base class.
            base.Populate(permission, editState, null);
        }

        /// <summary>
        /// Prepare the attributes of item. 
        /// </summary>
        /// <param name="item">
        /// Object for which attributes will be set.
        /// </param>
        public override void PrepareItem(ref AggregateRootPermission item)
        {
            base.PrepareItem(ref item);
            item.EntityName = this.EntityName;
            // All three flags must be non-null here, because .Value on a null nullable throws
            // InvalidOperationException.
            item.CanSave = this.CanSave.Value;
            item.CanDelete = this.CanDelete.Value;
            item.CanImport = this.CanImport.Value;
            item.Action = _action;
            // A null Phase is stored as the default value of Phases.
            item.Phase = Phase.GetValueOrDefault();
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Initializes the permission.
        /// </summary>
        /// <param name="permissions">
        /// List of existing entities.
        /// </param>
        /// <param name="entityName">
        /// Name of the this permission.
        /// </param>
        /// <param name="editState">
        /// Edit state of this instance.
        /// </param>
        /// <param name="phase">
        /// Phase of this permission.
        /// </param>
        private void Initialize(System.Collections.Generic.List<AggregateRootPermission> permissions, string entityName, EntityEditState editState, AggregateRootPermission.Phases? phase = null)
        {
            // With no entity name there is no lookup. The flags stay null and the action stays
            // NoAction.
            if (string.IsNullOrEmpty(entityName))
            {
                return;
            }

            AggregateRootPermission entity;

            if (phase.HasValue)
            {
                this.Phase = phase;
                // CompareTo is a culture-sensitive comparison, so names match when they compare
                // equal under the current culture.
                entity = permissions.FirstOrDefault(p => (p.EntityName.CompareTo(entityName) == 0) && p.Phase == phase.GetValueOrDefault());

                if (entity == null)
                {
                    // if specified phase is not found try to find any with no phase
                    entity = permissions.FirstOrDefault(p => (p.EntityName.CompareTo(entityName) == 0) && p.Phase == AggregateRootPermission.Phases.All_Phases);
                }
            }
            else
            {
                // Without a phase, the first record for the entity is used, whatever its phase.
                entity = permissions.FirstOrDefault(p => p.EntityName.CompareTo(entityName) == 0);
            }
            
            if (entity == null)
            {
                // When no stored record exists, all flags become false and the action becomes
                // Create, which PrepareItem copies onto the saved item.
                this.CanSave = false;
                this.CanDelete = false;
                this.CanImport = false;
                _action = ActionType.Create;
                return;
            }
            else
            {
                // Save is assigned before Delete so that a stored Delete of true can still force
                // Save to true afterwards.
                this.CanSave = entity.CanSave;
                this.CanDelete = entity.CanDelete;
                this.CanImport = entity.CanImport;
                
                // The key is copied only for existing entities, so a new instance keeps its own
                // key.
                if (editState == EntityEditState.Existing)
                {
                    this.EntityKey = entity.EntityKey;
                }
            }

            _action = ActionType.NoAction;
        }

        /// <summary>
        /// Sets the children to parent value change.
        /// </summary>
        /// <param name="newValue">
        /// New value of permission.
        /// </param>
        /// <param name="permission">
        /// Permission to be changed.
        /// </param>
        private void SetChildrenToParentValueChange(bool? newValue, AggregateRootPermissionFlag permission)
        {     
            foreach (IAggregateRootPermissionViewModel item in this.Items)
            {
                // Any flag other than CanSave or CanDelete is treated as CanImport.
                if (permission == AggregateRootPermissionFlag.CanSave)
                {
                    item.CanSave = newValue;
                }
                else if (permission == AggregateRootPermissionFlag.CanDelete)
                {
                    item.CanDelete = newValue;
                }
                else
                {
                    item.CanImport = newValue;
                }
            }

            // This recomputes the parent again, on top of the recompute each setter already does.
            if (this.Parent != null)
            {
                this.Parent.SetPermissionFromChildren();
            }
        }

        /// <summary>
        /// Sets all permissions flag to its state based on the other three.
        /// </summary>
        private void SetAllPermissions()
        {
            // This is a tri-state summary: null when any flag is null or the flags are mixed, and
            // otherwise the shared value. For example, true, true, false gives null, and false,
            // false, false gives false.
            if (CanSave == null || CanDelete == null || CanImport == null)
            {
                _allPermissions = null;
            }
            else if ((CanSave.Value && CanDelete.Value && CanImport.Value) ||
                (!CanSave.Value && !CanDelete.Value && !CanImport.Value))
            {
                _allPermissions = this.CanSave;
            }
            else
            {
                _allPermissions = null;
            }

            // The change notification is raised on every call, even when the value did not change.
            this.OnPropertyChanged("AllPermissions");
        }
    }
}
