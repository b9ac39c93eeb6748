using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels {
    public class RoleAssignmentViewModel : EditableViewModel, IRoleAssignmentViewModel {
        #region Fields (7) 

        private ObservableCollection<RoleAssignment> _assignments;
        private IUnityContainer _container;
        private ObservableCollection<RoleAssignment> _selectedRoleAssignments;
        /// <summary>
        /// Holds stored assignments removed in the view, marked Delete. PrepareItem sends them
        /// after the kept assignments.
        /// </summary>
        private List<RoleAssignment> _deletedAssignments;
        
        
        private IBusinessUnitDataService _businessUnitDataService;
        private IRegionDataService _regionDataService;

        /// <summary>
        /// Rebuilt by every PrepareItem call. It is also the set that decides which children are
        /// kept.
        /// </summary>
        private List<RoleAssignment> _assignmentsToSave;

        #endregion Fields 

        #region Properties (4) 

        private List<BusinessUnit> AllBusinessUnits { get; set; }
        private List<Region> AllRegions{get; set;}

        private List<RoleAssignment> ChildAssignments { get; set; }

        public ObservableCollection<RoleAssignment> Assignments {
            get {
                return _assignments;
            }
            set {
                if ( _assignments != value ) {
                    _assignments = value;
                    OnPropertyChanged( "Assignments" );
                }
            }
        }

        public ObservableCollection<RoleAssignment> SelectedRoleAssignments {
            get {
                return _selectedRoleAssignments;
            }
            set {
                if ( _selectedRoleAssignments != value ) {
                    _selectedRoleAssignments = value;
                    OnPropertyChanged( "SelectedRoleAssignments" );
                }
            }
        }

        #endregion Properties 

        /// <summary>
        /// Allow adding to the list of RoleAssignments
        /// </summary>
        public ICommand AddRoleAssignments { get; protected set; }

        /// <summary>
        ///  Allows removing from RoleAssignments
        /// </summary>
        public ICommand RemoveRoleAssignments { get; private set; }

        #region Constructors (1)

        public RoleAssignmentViewModel( IUnityContainer container,
            IBusinessUnitDataService businessUnitDataService,
            IRegionDataService regionDataService ) {
            _container = container;
            AddRoleAssignments = new DelegateCommandEx( AddRoleAssignmentsExecute,
                AddRoleAssignmentsCanExecute, false );
            RemoveRoleAssignments = new DelegateCommandEx( RemoveAssignmentsExecute,
                RemoveAssignmentsCanExecute, true );
            
            _selectedRoleAssignments = new ObservableCollection<RoleAssignment>();
            _deletedAssignments = new List<RoleAssignment>();
            _assignmentsToSave = new List<RoleAssignment>();

            _businessUnitDataService = businessUnitDataService;
            _regionDataService = regionDataService as RegionDataService;
            // The lookup lists are filled here, so LookupRegion and LookupBusinessUnit can be used
            // as soon as construction ends.
            RetrieveBusinessUnitsAndRegions();
        }

        /// <summary>
        /// Check to see if Remove button should be enabled
        /// </summary>
        /// <returns>True if SelectedRoleAssignments collection > 0</returns>
        private bool RemoveAssignmentsCanExecute() {
            return _selectedRoleAssignments.Count > 0;
        }

        /// <summary>
        /// Remove a role assignment from the  view
        /// </summary>
        private void RemoveAssignmentsExecute() {
            for ( int x = _selectedRoleAssignments.Count - 1; x >= 0; x-- ) {
                RoleAssignment selectedAssignment = _selectedRoleAssignments[x];
                for(int i = 0; i < _assignments.Count; i++) {
                    RoleAssignment assignment = _assignments[i];
                    // ReSharper disable PossibleInvalidOperationException
                    if ( assignment.Role == selectedAssignment.Role &&
                        assignment.BusinessUnitEntityKey == selectedAssignment.BusinessUnitEntityKey &&
                         assignment.RegionEntityKey == selectedAssignment.RegionEntityKey) {
                        if ( assignment.Action == ActionType.None ) {
                            _deletedAssignments.Add( assignment );
                            assignment.Action = ActionType.Delete;
                        }
                        _assignments.RemoveAt( i );
                        break;
                    }
                    // ReSharper restore PossibleInvalidOperationException
                }
            }
            _selectedRoleAssignments.Clear();
            OnPropertyChanged( "Assignments" );
            OnPropertyChanged("SelectedRoleAssignments");
        }

        /// <summary>
        /// Determines whether the Add Role Assignment button can execute
        /// </summary>
        /// <returns>Always true</returns>
        private bool AddRoleAssignmentsCanExecute() {
            return true;
        }

        /// <summary>
        /// This will remove an item if the DeletedAssignments collection contains one with the same
        /// BusinessUnitEntityKey, RegionEntityKey, and RoleEntityKey.
        /// </summary>
        /// <param name="assignment">RoleAssignment to check.</param>
        /// <returns>Either the original assignment if not found in the deleted collection, or an
        ///         assignment from the deleted collection with the action set to None</returns>
        private RoleAssignment RemoveFromDeletedAssignments( RoleAssignment assignment ) {
            for ( int x = 0; x < _deletedAssignments.Count; x++ ) {
                RoleAssignment deletedAssignment = _deletedAssignments[x];
                if (deletedAssignment.BusinessUnitEntityKey == assignment.BusinessUnitEntityKey &&
                    deletedAssignment.RegionEntityKey == assignment.RegionEntityKey &&
                    deletedAssignment.RoleEntityKey == assignment.RoleEntityKey) {
                    deletedAssignment.Action = ActionType.None;
                    _deletedAssignments.Remove( deletedAssignment );
                    return deletedAssignment;
                }
            }
            assignment.Action = ActionType.Add;
            return assignment;
        }

        /// <summary>
        /// Executes the Add Assignment button's function.
        /// </summary>
        private void AddRoleAssignmentsExecute() {
            var assignRolesView = _container.Resolve<IAssignRolesView>();
                
            // Load roles assignments and businessunit-region pairs.
                RegionTool.AddView(assignRolesView, null);

                // Assignments are read from the dialog's view model after RegionTool.AddView
                // returns. Each one goes through the duplicate and restore checks.
                foreach (RoleAssignment assignment in assignRolesView.ViewModel.Assignments) {
                    AddRoleAssignment(assignment);
                }
        }


        /// <summary>
        /// This will add the RoleAssignment to the observable collection of RoleAssignments
        /// only if the RoleAssignment is not already in the collection.
        ///     If the RoleAssignment is not in the collection, it will then
        ///     check the deleted collection of RoleAssignments to see if that RoleAssignment has been added/deleted
        ///     from the collection.
        /// </summary>
        /// <param name="assignment">RoleAssignment to check.</param>
        private void AddRoleAssignment( RoleAssignment assignment ) {
            bool doesContain = false;
            // Duplicates are judged on business unit, region and RoleEntityKey. An existing match
            // leaves the collection unchanged.
            foreach(RoleAssignment roleAssignment in Assignments ) {
                // ReSharper disable PossibleInvalidOperationException
                if ( roleAssignment.BusinessUnitEntityKey == assignment.BusinessUnitEntityKey &&
                     roleAssignment.RegionEntityKey == assignment.RegionEntityKey &&
                     roleAssignment.RoleEntityKey == assignment.RoleEntityKey ) {
                // ReSharper restore PossibleInvalidOperationException
                    doesContain = true;
                    break;
                }
            }
            if (!doesContain) {
                RoleAssignment assignmentToAdd = RemoveFromDeletedAssignments( assignment );
                Assignments.Add( assignmentToAdd );
                OnPropertyChanged( "Assignments" );
            }
        }

        /// <summary>
        /// This retrieves the businessUnits from the service. Then retrieves the regions. Once retrieved,
        /// this will then sort the BUs and Regions to prepare for using of the LookupBusinessUnit
        /// and LookupRegion methods.
        /// </summary>
        private void RetrieveBusinessUnitsAndRegions() {
            // With no accessible business units, both lists are still set, as empty lists. The
            // lookups then return null instead of reading an unset list.
            List<BusinessUnit> allBus = _businessUnitDataService.RetrieveAccessibleBusinessUnits();
            if (allBus.Count == 0) {
                AllRegions = new List<Region>();
                AllBusinessUnits = new List<BusinessUnit>();
                return;
            }
                AllRegions = _regionDataService.RetrieveAccessibleRegions();
                // Only business units with at least one accessible region are kept. Both lists are
                // sorted by Identifier.
                AllBusinessUnits = new List<BusinessUnit>( allBus.Where( bu => AllRegions.Any(
                    r => r.BusinessUnitEntityKey == bu.EntityKey ) ) );
                AllBusinessUnits.Sort( (a,b) => a.Identifier.CompareTo(b.Identifier) );
                AllRegions.Sort( (a, b) => a.Identifier.CompareTo(b.Identifier) );
        }
        #endregion Constructors 

        #region Methods (8) 
        #region Public Methods (4) 

        /// <summary>
        /// Populates the Assignments with the passed in list of assignments.
        /// </summary>
        /// <param name="assignments">Assignments to populate.</param>
        public void Populate( List<RoleAssignment> assignments ) {
            // Only top-level assignments, those with no parent key, are shown and editable.
            // Children are held aside so PrepareItem can keep or delete them. The deleted list is
            // reset so a fresh load carries no earlier deletions.
            ChildAssignments = assignments.Where( c => c.ParentRoleAssignmentPkey != null ).ToList();
            var firstGen = assignments.Where( ra => ra.ParentRoleAssignmentPkey == null );
            Assignments = new ObservableCollection<RoleAssignment>( firstGen );
            _deletedAssignments.Clear();
        }

        /// <summary>
        /// Prepares each role assignment to be saved into database.
        ///     Assignments to be saved, and Assignments to be deleted are added to
        ///     the assignments collection that is passed in.
        /// </summary>
        /// <param name="assignments">Assignments to save that is returned.</param>
        public void PrepareItem( ref List<RoleAssignment> assignments ) {
            // The caller's list is emptied and rebuilt: kept assignments first, then deletions.
            // Populate must have run first, because ChildAssignments is read here.
            assignments.Clear();
            _assignmentsToSave.Clear();
            // This must run before AddChildAssignmentsToDeleted, which deletes every child whose
            // EntityKey is absent from _assignmentsToSave.
            AddExistingChildAssignments(Assignments.ToList(), ChildAssignments);
            AddChildAssignmentsToDeleted();
            assignments.AddRange( _assignmentsToSave );
            assignments.AddRange( _deletedAssignments );
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Walks down the tree. A child is kept only when its parent is in the list with Action
        /// None. Example: P (None) has child C, and C has child G. P, C and G are all kept. If P
        /// was removed, neither C nor G is reached, so both are deleted. This assumes the parent
        /// keys form no cycle.
        /// </summary>
        private void AddExistingChildAssignments( List<RoleAssignment> assignments, List<RoleAssignment> childAssignments ) {
            if ( !assignments.Any() ) return;
            _assignmentsToSave.AddRange( assignments );
            if (!childAssignments.Any()) return;
            foreach (RoleAssignment roleAssignment in assignments) {
                if (roleAssignment.Action == ActionType.None) {
                    List<RoleAssignment> exchildassgns =
                           childAssignments.Where(c => c.ParentRoleAssignmentPkey == roleAssignment.EntityKey).ToList();
                    AddExistingChildAssignments(exchildassgns, childAssignments);
                }
            }
        }

        /// <summary>
        /// Any child not reached by the walk, matched on EntityKey, is marked Delete and queued
        /// with the removed top-level assignments.
        /// </summary>
        private void AddChildAssignmentsToDeleted() {
            var childrenTodelete = ChildAssignments.Where(
                ch => !_assignmentsToSave.Any(
                    a => a.EntityKey == ch.EntityKey ) );
            foreach ( RoleAssignment child in childrenTodelete ) {
                {
                    child.Action = ActionType.Delete;
                    _deletedAssignments.Add( child );
                }
            }
        }

        #endregion Public Methods 

        #region Public Methods (2) 

        /// <summary>
        /// Lookup a region by the regionKey.
        /// </summary>
        /// <param name="regionKey">Region ot find.</param>
        /// <returns>Null if not found.</returns>
        public Region LookupRegion( long? regionKey ) {
            // A null, zero or negative key returns null without searching.
            if(regionKey == null || regionKey <= 0) {
                return null;
            }
            return AllRegions.FirstOrDefault( region => region.EntityKey == regionKey );
        }

        /// <summary>
        /// Lookup a BusinessUnit by the businessUnitKey.
        /// </summary>
        /// <param name="businessUnitKey">BusinessUnit to find.</param>
        /// <returns>Null if wasn't found.</returns>
        public BusinessUnit LookupBusinessUnit( long? businessUnitKey ) {
            // A null, zero or negative key returns null without searching.
            if ( businessUnitKey == null || businessUnitKey <= 0) {
                return null;
            }
            return AllBusinessUnits.FirstOrDefault( bu => bu.EntityKey == businessUnitKey );
        }
        #endregion Public Methods
        #endregion Methods 

 
    }
}
