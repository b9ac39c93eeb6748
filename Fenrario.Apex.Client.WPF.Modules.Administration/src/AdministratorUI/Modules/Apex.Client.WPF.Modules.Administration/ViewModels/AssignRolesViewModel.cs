/*
 * Drives a dialog that builds role assignments from a business unit, the regions of that unit and
 * one or more roles. Regions and business units are loaded and sorted once, and an all-units
 * placeholder keyed -1 is put first. Changing the unit refilters the regions and refills the child
 * region selector. The assign command turns each chosen role into one RoleAssignment per top
 * selected region, or into a single region-less assignment. A second command opens a role editor
 * and adds any roles it creates to the selection. Results pile up in Assignments.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;


namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class AssignRolesViewModel : BaseDialogViewModel, IAssignRolesViewModel
    {
        #region Constructor

        public AssignRolesViewModel(
            IRegionDataService regionDataService,
            IBusinessUnitDataService businessUnitDataService,
            IEntityCache<Role> roleCache,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            ITitleViewModel titleInfo,
            RegionSelectorViewModel regionSelectorViewModel):base(titleInfo)
        {
            _eventAggregator = eventAggregator;

            _container = container;

            TitleInfo.Title = ProjectResources.AssignRolesTitle;

            _allRegions = regionDataService.RetrieveAccessibleRegions();
            _allBusinessUnits = businessUnitDataService.RetrieveAccessibleBusinessUnits();

            // Sorting happens before the placeholder is inserted, so the placeholder stays at
            // index 0 whatever its caption sorts to.
            _allBusinessUnits.Sort((a, b) => a.Identifier.CompareTo(b.Identifier));
            _allRegions.Sort((a, b) => a.Identifier.CompareTo(b.Identifier));

            // The key -1 marks "no particular business unit". Only the region-less branch of
            // AddRoleAssignmentsExecute checks for it.
            var allBusinessUnits = new BusinessUnit
                    {
                        Identifier = ProjectResources.AllBusinessUnitsCaption,
                        EntityKey = -1
                    };

            _allBusinessUnits.Insert(0, allBusinessUnits);
            // This writes the backing field, not the property. The setter calls
            // RegionSelectorViewModel.Populate, and RegionSelectorViewModel is still null at this
            // point.
            _selectedBusinessUnit = _allBusinessUnits[0];

            _roleCache = roleCache;
            
            // Creating roles is gated only by the current user's permission to save a Role.
            NewRoles = new DelegateCommandEx(NewRolesExecute, NewRolesCanExecute, false);
            AssignRoles = new DelegateCommandEx(AddRoleAssignmentsExecute, AddRoleAssignmentsCanExecute, true);

            _selectedRoles = new List<Role>();
            _assignments = new List<RoleAssignment>();

            RegionSelectorViewModel = regionSelectorViewModel;
            AddChild(RegionSelectorViewModel);
            // Regions filters on the placeholder's key -1 here, so the selector starts with the
            // regions whose BusinessUnitEntityKey is -1.
            RegionSelectorViewModel.Populate(Regions.ToList());
        }
        #endregion

        #region Properties

        public RegionSelectorViewModel RegionSelectorViewModel { get; set; }

        private bool AddRoleAssignmentsCanExecute(object o)
        {
            var roleSelectionIsValid = (SelectedRoles != null) && (SelectedRoles.Count > 0);
            // Assigning needs at least one selected role, and the child selector must report its
            // region selection as valid.
            return roleSelectionIsValid && (RegionSelectorViewModel != null) && RegionSelectorViewModel.IsRegionSelectionValid();
        }

        private void AddRoleAssignmentsExecute(object o)
        {
            if (RegionSelectorViewModel == null || SelectedRoles == null) return;
            foreach (Role role in SelectedRoles)
            {
                // This is re-read for every role, so each role gets the same set of regions. For
                // example, 2 roles and 3 top regions produce 6 assignments.
                var topSelectedParentRegions = RegionSelectorViewModel.GetTopSelectedParentRegions();
                if (topSelectedParentRegions.Count > 0)
                {
                    foreach (Region region in topSelectedParentRegions)
                    {
                        var assignment = new RoleAssignment
                        {
                            BusinessUnitEntityKey = SelectedBusinessUnit.EntityKey,
                            RegionEntityKey = region.EntityKey,
                            RoleEntityKey = role.EntityKey
                        };
                        _assignments.Add(assignment);
                    }
                }
                else
                {
                    var assignment = new RoleAssignment();
                    // With the placeholder selected, the assignment's business unit key is left at
                    // its default.
                    if (SelectedBusinessUnit.EntityKey != -1)
                    {
                        assignment.BusinessUnitEntityKey = SelectedBusinessUnit.EntityKey;
                    }

                    assignment.RoleEntityKey = role.EntityKey;
                    
                    _assignments.Add(assignment);
                    
                }
            }

            // After the assignments are built, the region and role selections are cleared and the
            // placeholder unit is reselected. Assigning the unit through the property also refills
            // the region selector.
            RegionSelectorViewModel.SelectedRegions.Clear();

            SelectedRoles.Clear();
            SelectedBusinessUnit = _allBusinessUnits[0];

            // Clear empties the same list instance, so the SelectedRoles setter never fires. The
            // change has to be announced here.
            OnPropertyChanged("SelectedRoles");
            OnPropertyChanged("SelectedBusinessUnit");

            // Assignments keep everything built so far. Each run appends to the list and never
            // replaces it.
            FireRequestClose(o);
        }

        #endregion

        #region Method


        private bool NewRolesCanExecute()
        {
            return UserPermissions.Current.CanSave(typeof(Role));
        }

        private void NewRolesExecute()
        {
            // The subscription is removed as soon as AddView returns. HandleNewItemCreation
            // therefore only sees creation events published before then.
            SubscriptionToken subscriptionToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<Role>>().Subscribe(HandleNewItemCreation);

            IEntityEditorView<Role> createView = _container.Resolve<IEntityEditorView<Role>>();

            createView.ViewModel.EditorMode = EntityEditorMode.CreateMultiple;

            // The editor opens in multi-create mode with one blank Role ready to fill in.
            var newRecords = new ObservableCollection<Role>
            {
                new Role()
            };
            createView.ViewModel.Populate(newRecords);

            // Show the dialog.
            RegionTool.AddView(createView);

            _eventAggregator.GetEvent<EntitiesCreatedEvent<Role>>().Unsubscribe(subscriptionToken);
        }

        private void HandleNewItemCreation(List<Role> newItems)
        {
            // The current selection is copied before SelectedRoles is set to null, so the new
            // roles are appended to the previous picks.
            var selectedRoles = new List<Role>(SelectedRoles);

            SelectedRoles = null; // Will fire property changed so that the list will lose all selected items on the next line
            OnPropertyChanged("SelectedRoles");

            foreach (Role role in newItems)
            {
                selectedRoles.Add(role);
            }

            // Fix issue with duplicates in Roles list after update
            _roleCache.ResetCache();
            // The merged list is a new instance, so the setter raises SelectedRoles. The Roles
            // notification then rebinds the list to the reset cache.
            SelectedRoles = selectedRoles;
            OnPropertyChanged("Roles");
            OnPropertyChanged("SelectedRoles");
        }

        #endregion

        #region Members

        public List<RoleAssignment> Assignments
        {
            get
            {
                return _assignments;
            }
        }

        public IEnumerable<Region> Regions
        {
            get
            {
                // The filter is lazy and re-reads SelectedBusinessUnit each time it is enumerated,
                // so callers get the current unit's regions.
                return _allRegions.Where(reg => reg.BusinessUnitEntityKey == SelectedBusinessUnit.EntityKey);
            }
        }

        public List<BusinessUnit> BusinessUnits
        {
            get
            {
                return _allBusinessUnits;
            }
        }

        public List<Role> Roles
        {
            get
            {
                // This returns the cache's own list, so after ResetCache it reflects whatever the
                // cache now holds.
                return _roleCache.Cache;
            }
        }

        public BusinessUnit SelectedBusinessUnit
        {
            get
            {
                return _selectedBusinessUnit;
            }
            set
            {
                if (_selectedBusinessUnit != value)
                {
                    _selectedBusinessUnit = value;
                    OnPropertyChanged("SelectedBusinessUnit");
                    OnPropertyChanged("Regions");

                    // The selector is refilled with a fresh list of the new unit's regions
                    // whenever the business unit actually changes.
                    RegionSelectorViewModel.Populate(Regions.ToList());
                }
            }
        }

        public List<Role> SelectedRoles
        {
            get
            {
                return _selectedRoles;
            }
            set
            {
                if (_selectedRoles != value)
                {
                    _selectedRoles = value;
                    OnPropertyChanged("SelectedRoles");
                }
            }
        }

        public ICommand NewRoles { get; private set; }

        public ICommand AssignRoles { get; private set; }

        #endregion

        #region Fields

        /// <summary>
        /// This list is created once and only ever appended to. It is exposed unchanged through
        /// Assignments.
        /// </summary>
        private List<RoleAssignment> _assignments;
        private List<Region> _allRegions;
        private List<BusinessUnit> _allBusinessUnits;
        private IUnityContainer _container;
        private IEntityCache<Role> _roleCache;
        private BusinessUnit _selectedBusinessUnit;
        private List<Role> _selectedRoles;
        private IEventAggregator _eventAggregator;

        #endregion
    }
}
