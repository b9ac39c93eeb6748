/*
 * Backs a dialog for adding or editing tolls, each holding an arc description, a cost and an axle
 * count such as "4" or "4+". Populate must run after TollsAxlesGridViewModel is set: it loads
 * either a blank new toll or an existing one, fills the list of axle counts the grid's tolls do
 * not yet use, and validates. Save builds a Toll through PrepareItem and hands it to the grid view
 * model; in new mode the form then resets for another entry, while in existing mode it moves to
 * the next selected toll or closes. When several tolls were selected in the grid, Previous and
 * Next cycle through that captured list, wrapping at both ends. Close, Save and Delete all end
 * through FireRequestClose, which raises RequestClose and disposes the view model.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Resources;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    public class TollsEditViewModel : MapViewModel, IDialogViewModel
    {
        private string _numberOfAxles;
        private List<string> _numberOfAxlesPlusList;
        private double _tollCost;
        private string _accessibleArcFromTo;
        private string _currentNumberOfAxles;
        private string _currentArcFromTo;
        private ICustomLogger _customLogger;
        private IUserMessageService _userMessageService;
        private NetworkPenalizedTurn _selectedTurn;
        /// <summary>
        /// One-based position shown to the user; Populate sets it to the toll's index in
        /// SelectedTolls plus one, or to 1 outside multi-item editing.
        /// </summary>
        private int _currentItemNumber = 0;
        /// <summary>
        /// Zero-based index of the toll being edited within SelectedTolls; PrepareItem overwrites
        /// the entry at this index when saving an existing toll.
        /// </summary>
        private int _currentTollPositionInSelectedTolls;
        /// <summary>
        /// Captured once, on the first Populate that finds a non-null SelectedTolls in the grid,
        /// and not refreshed afterwards.
        /// </summary>
        private int _numberOfItems = 0;
        private List<Toll> _selectedTolls;
        private Toll _currentToll;

        public TollsEditViewModel(ICustomLogger customLogger, IMapService mapService, IUserMessageService userMessageService)
        {
            _customLogger = customLogger;
            _userMessageService = userMessageService;

            InitializeCommands();

            // Assigning through the property raises change notification and runs Validate before
            // any toll is loaded.
            NumberOfAxlesPlusList = new List<string>();
        }

        public void Populate(EntityEditState editState, Toll toll)
        {
            // Kept so navigation can locate this toll in SelectedTolls; it may be null when
            // SaveExecute resets the form for another new toll.
            _currentToll = toll;

            // tell the grid view model that we're now updating a particular toll, in case it comes time to save
            TollsAxlesGridViewModel.UpdateOriginalToll(toll);

            // The zero check makes this capture happen only on the first call, so later navigation
            // keeps the same list and count.
            if (_numberOfItems == 0 && TollsAxlesGridViewModel.SelectedTolls != null)
            {
                _numberOfItems = TollsAxlesGridViewModel.SelectedTolls.Count;
                _selectedTolls = TollsAxlesGridViewModel.SelectedTolls;
            }

            // Only the first non-empty arc is kept, so this value survives the later calls from
            // save and navigation.
            if (string.IsNullOrEmpty(CurrentArcFromTo))
            {
                CurrentArcFromTo = toll.ArcFromTo;
            }

            EditState = editState;

            // Rebuilt on every call so that axle counts added by earlier saves are no longer
            // offered.
            PopulateNumberOfAxlesPlusList();

            if (editState == EntityEditState.New)
            {
                UpdateTitle(TollsEditView.NewTitle);
                if (toll != null)
                {
                    AccessibleArcFromTo = toll.ArcFromTo;
                }
                else
                {
                    AccessibleArcFromTo = CurrentArcFromTo;
                }

                // A zero cost fails Validate, so a new toll starts invalid until the user enters a
                // cost.
                TollCost = 0;
                if (NumberOfAxlesPlusList.Count > 0)
                {
                    CurrentNumberOfAxles = NumberOfAxlesPlusList[0]; //default to first available axle number
                }
                else
                {
                    CurrentNumberOfAxles = null; // no more available axle numbers
                }

                Validate();
            }
            else if (editState == EntityEditState.Existing)
            {
                UpdateTitle(TollsEditView.EditTitle);
                AccessibleArcFromTo = toll.ArcFromTo;
                TollCost = toll.TollCost;
                NumberOfAxles = toll.NumberOfAxles.ToString();
                CurrentNumberOfAxles = toll.NumberOfAxles.ToString();
                Validate();
            }

            
            // A lone selected toll or a new toll is always shown as item 1. With three tolls
            // selected and the second one loaded, the position is 1 and the display reads 2.
            if (editState == EntityEditState.Existing && SelectedTolls != null && SelectedTolls.Count > 1)
            {
                _currentTollPositionInSelectedTolls = GetTollPosition(SelectedTolls, toll);
                _currentItemNumber = _currentTollPositionInSelectedTolls+1;
            }
            else
            {
                _currentItemNumber = 1;
            }
            OnPropertyChanged("CurrentItemNumber", false);
            OnPropertyChanged("NumberOfItems", false);
            OnPropertyChanged("NavigationEnabled", false);

            // Cleared last, after all the setters above have run, so the freshly loaded values
            // count as unchanged.
            HasUnsavedChanges = false;
        }

        public void PrepareItem()
        {
            // NumberOfAxles, not CurrentNumberOfAxles, supplies the count, and the arc comes from
            // SelectedTurn rather than from AccessibleArcFromTo.
            var toll = new Toll()
            {
                ArcFromTo = SelectedTurn.AttachedArcsDescription,
                TollCost = TollCost,
                NumberOfAxles = NumberOfAxles,
                VehicleConstraintType = GetVehicleConstraintType(NumberOfAxles)
            };

            // Points at the new object, so a later Next finds it in SelectedTolls by value through
            // GetTollPosition.
            _currentToll = toll;

            //edit existing toll in SelectedTolls
            if (SelectedTolls != null && EditState == EntityEditState.Existing)
            {
                // Replaces the entry at the index cached by Populate, keeping SelectedTolls in
                // step with what the grid will hold.
                SelectedTolls[_currentTollPositionInSelectedTolls] = toll;
            }
            
            if (EditState == EntityEditState.New)
            {
                TollsAxlesGridViewModel.AddToll(toll);

            }
            else if (EditState == EntityEditState.Existing)
            {
                TollsAxlesGridViewModel.EditToll(toll);
            }
        }

        /// <summary>
        /// A trailing "+" means a minimum: "5+" gives MinAxleCount, while "5" gives AxleCount.
        /// </summary>
        public NetworkVehicleConstraintType GetVehicleConstraintType(string numberOfAxles)
        {
            if (numberOfAxles.Contains("+"))
            {
                return NetworkVehicleConstraintType.MinAxleCount;
            }
            else
            {
                return NetworkVehicleConstraintType.AxleCount;
            }
        }

        /// <summary>
        /// Checks run in order and the first failure is returned: the base rules, the culture-aware
        /// cost validator, a zero cost, and finally a new toll with no axle count left to choose.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = base.Validate();
            if (!result.IsValid)
            {
                // The early returns here and below leave ValidationErrorString as it was; only the
                // two custom checks set it.
                return result;
            }

            result = Toll.TollCostValidator.Validate(TollCost, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            if (TollCost == 0)
            {
                ValidationErrorString = TollsEditView.TollCostValidationMessage;
                OnPropertyChanged("ValidationErrorString", false);
                return new ValidationResult(false, TollsEditView.TollCostValidationMessage);
            }

            // The empty list only blocks new tolls; an existing toll keeps its own axle count.
            if (NumberOfAxlesPlusList.Count == 0 && EditState == EntityEditState.New)
            {
                ValidationErrorString = TollsEditView.NoMoreAvailableAxleNumbers;
                OnPropertyChanged("ValidationErrorString", false);
                return new ValidationResult(false, TollsEditView.NoMoreAvailableAxleNumbers);
            }

            // On success the validator's result is returned and the displayed error is cleared.
            ValidationErrorString = string.Empty;
            return result;
        }

        /// <summary>
        /// Matches by value on arc, axle count, constraint type and cost rather than by reference,
        /// and returns the first match. If nothing matches, the result equals the list's count, so
        /// with three tolls and no match it returns 3.
        /// </summary>
        public int GetTollPosition(List<Toll> SelectedTolls, Toll InitialToll)
        {
            int position = 0;
            foreach(Toll toll in SelectedTolls)
            {
                if(toll.ArcFromTo == InitialToll.ArcFromTo && 
                    toll.NumberOfAxles == InitialToll.NumberOfAxles && 
                    toll.VehicleConstraintType == InitialToll.VehicleConstraintType &&
                    toll.TollCost == InitialToll.TollCost)
                {
                    return position;
                }
                position++;
            }
            return position;
        }

        #region Public Properties
        public List<string> NumberOfAxlesPlusList
        {
            get
            {
                return _numberOfAxlesPlusList;
            }
            set
            {
                // Compares references, so a new list always notifies and validates, while Remove
                // calls on the current list do neither.
                if (_numberOfAxlesPlusList != value)
                {
                    _numberOfAxlesPlusList = value;
                    OnPropertyChanged("NumberOfAxlesPlusList", false, true);
                    this.Validate();
                }
            }
        }

        public string CurrentNumberOfAxles
        {
            get { return _currentNumberOfAxles; }
            set
            {
                if (_currentNumberOfAxles != value)
                {
                    _currentNumberOfAxles = value;
                    OnPropertyChanged("CurrentNumberOfAxles");
                }
            }
        }

        public string CurrentArcFromTo
        {
            get { return _currentArcFromTo; }
            set
            {
                if (_currentArcFromTo != value)
                {
                    _currentArcFromTo = value;
                    OnPropertyChanged("CurrentArcFromTo", false);
                }
            }
        }

        public string NumberOfAxles
        {
            get { return _numberOfAxles; }
            set
            {
                if (_numberOfAxles != value)
                {
                    _numberOfAxles = value;
                    OnPropertyChanged("NumberOfAxles");
                }
            }
        }

        public double TollCost
        {
            get { return _tollCost; }
            set
            {
                if (_tollCost != value)
                {
                    _tollCost = value;
                    OnPropertyChanged("TollCost");
                    // Revalidated on each change so the zero-cost message appears or clears as the
                    // user types, and its text is then announced to the view.
                    this.Validate();
                    OnPropertyChanged("ValidationErrorString");
                }
            }
        }

        public string AccessibleArcFromTo
        {
            get { return _accessibleArcFromTo; }
            set
            {
                if (_accessibleArcFromTo != value)
                {
                    _accessibleArcFromTo = value;
                    OnPropertyChanged("AccessibleArcFromTo", false);
                }
            }
        }

        public NetworkPenalizedTurn SelectedTurn
        {
            get { return _selectedTurn; }
            set
            {
                if (_selectedTurn != value)
                {
                    _selectedTurn = value;
                    OnPropertyChanged("SelectedTurn", false);
                }
            }
        }

        /// <summary>
        /// Must be set before Populate, which reads its SelectedTolls and Tolls and reports the
        /// toll being edited to it.
        /// </summary>
        public TollsAxlesGridViewModel TollsAxlesGridViewModel { get; set; }

        public bool IsExistingToll
        {
            get { return EditState == EntityEditState.Existing; }
        }

        public ICommand Save { get; private set; }
        public ICommand Delete { get; private set; }
        public ICommand Close { get; private set; }
        public ICommand PreviousItemCommand { get; private set; }
        public ICommand NextItemCommand { get; private set; }

        public event Action<object> RequestClose;

        #endregion

        /// <summary>
        /// Backing field for EditState.
        /// </summary>
        public EntityEditState _editState;

        #region Command Events
        private void InitializeCommands()
        {
            // Every command is created with the logger so DelegateCommandEx can log its execution.
            Close = new DelegateCommandEx<object>(CloseExecute, CanCloseExecute, _customLogger);
            Delete = new DelegateCommandEx<object>(DeleteExecute, CanDeleteExecute, _customLogger);
            Save = new DelegateCommandEx<object>(SaveExecute, CanSaveExecute, _customLogger);
            PreviousItemCommand = new DelegateCommandEx<object>(PreviousItemExecute, CanPreviousItemExecute, _customLogger);
            NextItemCommand = new DelegateCommandEx<object>(NextItemExecute, CanNextItemExecute, _customLogger);
        }

        private bool CanCloseExecute(object o)
        {
            return true;
        }
        private void CloseExecute(object o)
        {
            // Closing with pending edits needs confirmation; answering No keeps the dialog open.
            if (HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion
                    (ProjectResources.AreYouSureYouWantToCloseWithoutSavingCaption) == MessageBoxResult.No)
                {
                    return;
                }
            }

            FireRequestClose(o);
        }

        private void SaveExecute(object o)
        {
            // The grid view model is updated first, and only then is the form reset or moved on.
            PrepareItem();

            //refresh number of available axles when saving a new toll only
            if (EditState == EntityEditState.New)
            {
                // Passing null reloads a blank new form; the axle count just saved has been added
                // to the grid's tolls, so it drops out of the list.
                Populate(EditState, null);
                this.Validate();
                HasUnsavedChanges = false;
            }
            else
            {
                // Cleared before moving on so that CanNavigateWithoutSaving does not ask about
                // changes that were just saved. With three items, saving item 2 moves to item 3,
                // and saving item 3 closes.
                HasUnsavedChanges = false;

                if (NumberOfItems > 1 && CurrentItemNumber != NumberOfItems)
                {
                    NextItemExecute(o);
                    return;
                }
                HasUnsavedChanges = true;
                FireRequestClose(o);
            }
        }

        private bool CanSaveExecute(object o)
        {
            // Save is enabled only when something has changed and the form passes validation.
            if (HasUnsavedChanges && IsValid)
            {
                return true;
            }

            return false;
        }

        private void DeleteExecute(object o)
        {
            if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToRemoveTollSingularCaption)
                == MessageBoxResult.Yes)
            {
                // Removes whatever the grid holds as SelectedToll and marks the grid as changed;
                // SelectedTolls and NumberOfItems here stay as they were.
                TollsAxlesGridViewModel.Tolls.Remove(TollsAxlesGridViewModel.SelectedToll);
                TollsAxlesGridViewModel.HasUnsavedChanges = true;

                // As after a save, the dialog moves to the next item unless it is already on the
                // last one, in which case it closes.
                if (NumberOfItems > 1 && CurrentItemNumber != NumberOfItems)
                {
                    NextItemExecute(o);
                    return;
                }
                HasUnsavedChanges = true;
                FireRequestClose(o);
            }
        }

        private bool CanDeleteExecute(object o)
        {
            // A toll that has not been saved yet cannot be deleted.
            return EditState == EntityEditState.Existing;
        }

        private void FireRequestClose(object o)
        {
            // Cleared first so that nothing which checks for unsaved changes during closing asks
            // again.
            HasUnsavedChanges = false;
            if (RequestClose != null)
            {
                RequestClose(o);
            }

            // The view model is disposed after listeners have handled the close request.
            Dispose();
        }
        #endregion

        #region Helper Methods

        private void PopulateNumberOfAxlesPlusList()
        {
            List<string> axleCount = new List<string>();
            // Produces "2", "2+", "3", "3+" up to "20", "20+", which is 38 entries in all.
            for (int i = 2; i <= 20; i++)
            {
                axleCount.Add(i.ToString());
                axleCount.Add(i.ToString() + "+");
            }
            NumberOfAxlesPlusList = axleCount;

            // Removes each count already in the grid. For example, with tolls for "3" and "5+" 36
            // entries remain, and "2" becomes the default for a new toll. The removals do not go
            // through the setter, so callers validate again afterwards.
            foreach (Toll toll in TollsAxlesGridViewModel.Tolls)
            {
                NumberOfAxlesPlusList.Remove(toll.NumberOfAxles);
            }
        }

        private void PreviousItemExecute(object o)
        {
            if (CanNavigateWithoutSaving())
            {
                // IndexOf relies on Toll's Equals; moving back from the first item wraps to the
                // last.
                int position = SelectedTolls.IndexOf(_currentToll) - 1;
                if (position < 0)
                {
                    position = SelectedTolls.Count - 1;
                }

                Populate(EditState, SelectedTolls[position]);
                
            }
        }

        private bool CanPreviousItemExecute(object o)
        {
            //if there's unsaved changes but the view is in an invalid state, Save button should be the only enabled button
            if (HasUnsavedChanges && !IsValid)
            {
                return false;
            }

            if (SelectedTolls == null || _currentToll == null)
            {
                return false;
            }
            return true;
        }

        private void NextItemExecute(object o)
        {
            if (CanNavigateWithoutSaving())
            {
                // Uses the value match, so it still finds the object PrepareItem placed in the
                // list; stepping past the last item wraps to index 0.
                int position = GetTollPosition(SelectedTolls, _currentToll) + 1;
                if (position == SelectedTolls.Count)
                {
                    position = 0;
                }

                Populate(EditState, SelectedTolls[position]);

            }
        }

        private bool CanNextItemExecute(object o)
        {
            //if there's unsaved changes but the view is in an invalid state, Save button should be the only enabled button
            if (HasUnsavedChanges && !IsValid)
            {
                return false;
            }

            if (SelectedTolls == null || _currentToll == null)
            {
                return false;
            }
            return true;
        }

        private bool CanNavigateWithoutSaving()
        {
            // Only pending edits cause a prompt; answering No cancels the move.
            if (HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion
                    (PresentationResources.YouHaveUnsavedChangesNavigateMessage) == MessageBoxResult.No)
                {
                    return false;
                }
            }
            return true;
        }
        

        public EntityEditState EditState
        {
            get
            { return _editState; }

            set
            {
                if (_editState != value)
                {
                    _editState = value;
                    OnPropertyChanged("EditState", false);
                    // IsExistingToll is derived from EditState, so it is announced whenever
                    // EditState changes.
                    OnPropertyChanged("IsExistingToll");
                }
            }
        }

        public bool NavigationEnabled
        {
            get
            {
                // The arrows appear only when editing existing tolls with more than one selected.
                return TollsAxlesGridViewModel!= null && NumberOfItems > 1 && EditState == EntityEditState.Existing;
            }
        }
        public int CurrentItemNumber
        {
            get
            { return _currentItemNumber; }

            // Notifies on every assignment, even when the value is the same; Populate writes the
            // backing field directly and raises the notification itself.
            set
            {
                _currentItemNumber = value;
                OnPropertyChanged("CurrentItemNumber", false);
            }
        }
        public int NumberOfItems
        {
            get
            { return _numberOfItems; }

            set
            {
                _numberOfItems = value;
                OnPropertyChanged("NumberOfItems", false);
            }
        }

        /// <summary>
        /// Holds the same list instance taken from the grid, so PrepareItem's replacement is seen
        /// through both references.
        /// </summary>
        public List<Toll> SelectedTolls
        {
            get
            { return _selectedTolls; }

            set
            {
                _selectedTolls = value;
                OnPropertyChanged("SelectedTolls", false);
            }
        }

        #endregion
    }
}
