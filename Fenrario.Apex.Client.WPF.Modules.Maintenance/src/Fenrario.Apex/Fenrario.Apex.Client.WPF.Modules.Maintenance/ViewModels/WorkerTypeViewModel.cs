namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;

    /// <summary>
    /// Represents the <see cref="WorkerType"></see> view model which is to be used within a 
    /// <see cref="WorkerTypeDetailView"/>.
    /// </summary>
    public class WorkerTypeViewModel : EntityViewModel<WorkerType>
    {
        #region Fields

        private SingleRegionContext _regionContext;
        private long _businessUnitEntityKey;
        private string _description;
        private bool _allowLaunchOMMInRNM;
        private WorkerDSDRole _workerDSDRole;
        private string _identifier;

        #endregion

        #region Constructor

        /// <summary>
        /// Intitializes a new instance of the <see cref="WorkerTypeViewModel"/> class.
        /// </summary>
        public WorkerTypeViewModel(SingleRegionContext regionContext)
        {
            _regionContext = regionContext;
            // Value throws if the region context has no business unit key. The key is read once
            // here, and every PrepareItem stamps this same key.
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;

            ShowStandardPropertiesTab = false;
            // Read once at construction. The setter is private and raises no change notification,
            // so the tab does not follow later permission changes.
            ShowDSDTab = UserPermissions.HasDSD;

            WorkerDSDRoles = new ObservableCollection<KeyValuePair<WorkerDSDRole, string>>();
            // Adds one entry per WorkerDSDRole value, in Enum.GetValues order (by underlying
            // value). Each entry pairs the value with its localized caption for selection lists.
            foreach (var workerDSDRole in (WorkerDSDRole[])System.Enum.GetValues(typeof(WorkerDSDRole)))
            {
                WorkerDSDRoles.Add(new KeyValuePair<WorkerDSDRole, string>(workerDSDRole, workerDSDRole.ToLocalizedString()));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the description of the <see cref="WorkerType"/> entity.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }


        /// <summary>
        /// Gets or sets the identifier of the <see cref="WorkerType"/> entity.
        /// </summary>
        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the allow launch OMM In RNM of the <see cref="WorkerType"/> entity.
        /// </summary>
        public bool AllowLaunchOMMInRNM
        {
            get
            {
                return _allowLaunchOMMInRNM;
            }
            set
            {
                if (_allowLaunchOMMInRNM != value)
                {
                    _allowLaunchOMMInRNM = value;
                    OnPropertyChanged("AllowLaunchOMMInRNM");
                }
            }
        }

        /// <summary>
        /// Gets or sets the DSD role of the <see cref="WorkerType"/> entity.
        /// </summary>
        public WorkerDSDRole WorkerDSDRole
        {
            get
            {
                return _workerDSDRole;
            }
            set
            {
                if (_workerDSDRole != value)
                {
                    _workerDSDRole = value;
                    OnPropertyChanged("WorkerDSDRole");
                }
            }
        }

        /// <summary>
        /// Gets the collection of DSD roles to be made available for selection.
        /// </summary>
        public ObservableCollection<KeyValuePair<WorkerDSDRole, string>> WorkerDSDRoles
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the indication to show DSD tab
        /// </summary>
        public bool ShowDSDTab
        {
            get;
            private set;
        }
        #endregion

        #region EntityViewModel Members


        public override void Populate(WorkerType item, EntityEditState editState, Collection<WorkerType> existingEntities)
        {
            // The base class never receives the sibling entities, because null is passed instead
            // of existingEntities.
            base.Populate(item, editState, null);

            // The stored identifier is carried over only for an existing entity. Every other edit
            // state starts with an empty identifier. A null identifier becomes an empty string.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }
            
            Description = item.Description ?? string.Empty;
            AllowLaunchOMMInRNM = item.AllowLaunchOMMInRNM;
            WorkerDSDRole = item.DSDRole;

            // The setters above raise change notifications. This reset must stay after them, so
            // that loading an item does not count as an unsaved edit.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref WorkerType item)
        {
            base.PrepareItem(ref item);

            // The business unit always comes from the region context captured at construction,
            // whatever the item held before.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = this.Identifier;
            item.Description = this.Description;
            item.AllowLaunchOMMInRNM = this.AllowLaunchOMMInRNM;
            item.DSDRole = this.WorkerDSDRole;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Performs any validation on the content of the item being viewed.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"></see> detailing the result of the validation</returns>
        public override ValidationResult Validate()
        {
            // Identifier validation runs first and its failure is returned at once. Base
            // validation runs only when the identifier is valid.
            ValidationResult result = WorkerType.IdentifierValidator.Validate(this.Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }
        #endregion
    }

}
