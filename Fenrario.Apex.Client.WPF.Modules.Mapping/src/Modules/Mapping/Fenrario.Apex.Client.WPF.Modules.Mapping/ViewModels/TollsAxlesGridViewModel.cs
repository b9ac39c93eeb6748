using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    /// Used to model data for GridControl on Node Details screen.
    /// </summary>
    public class TollsAxlesGridViewModel : EditableViewModel, ITollViewModel
    {
        #region Private Members
        private int? _numberOfAxles;
        private double _tollCost;
        private string _accessibleArcFromTo;
        private readonly IUnityContainer _container;
        private IUserMessageService _userMessageService;
        private List<Toll> _deletedTolls;
        private List<Toll> _selectedTolls;
        private Toll _selectedToll;
        private ObservableCollection<Toll> _tolls;
        private NetworkPenalizedTurn _selectedTurn;
        private Toll _originalToll;
        #endregion  // Private Members

        #region Constructors and Disposer
        /// <summary>
        /// Used to initialize the view model.
        /// </summary>
        /// <param name="container">Unity container.</param>
        public TollsAxlesGridViewModel(IUnityContainer container, IUserMessageService userMessageService)
        {
            AddTolls = new DelegateCommandEx(AddTollsExecute, AddTollsCanExecute, false);
            EditTolls = new DelegateCommandEx(EditTollsExecute, EditTollsCanExecute, false);
            RemoveTolls = new DelegateCommandEx(RemoveTollsExecute, RemoveTollsCanExecute, true);
           _container = container;
            InitializeCommands();
            _deletedTolls = new List<Toll>();
            _selectedTurn = new NetworkPenalizedTurn();
            _userMessageService = userMessageService; 
            UserPermissions.Current.CanSave(typeof(Toll));
            UpdateTitle(Views.Resources.TollsAxlesGridView.TollsAxlesWindowTitle);
            // Cleared last so the dialog opens with nothing pending.
            HasUnsavedChanges = false;
        }
        #endregion  // Constructors and Disposer

        #region Public Properties
        /// <summary>
        /// Gets or sets the list of axle counts.
        /// </summary>
        public List<string> NumberOfAxlesList { get; set; }

        /// <summary>
        /// The TollsEditViewModel
        /// </summary>
        public TollsEditViewModel TollsEditViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// NodeEditViewModel is used to call the TollRouteDetailsPopup.
        /// </summary>
        public NodeEditViewModel NodeEditViewModel
        {
            get; set;
        } 

        /// <summary>
        /// Public property to return or set List of Tolls.
        /// </summary>
        public ObservableCollection<Toll> Tolls
        {
            get { return _tolls; }
            set
            {
                if (_tolls != value)
                {
                    _tolls = value;
                    OnPropertyChanged(() => Tolls);
                }
            }
        }

        /// <summary>
        /// Public property to return List of Tolls.
        /// </summary>
        public List<Toll> AlreadyExistingTolls { get; set; }
        /// <summary>
        /// Gets or sets the value of NumberOfAxles.
        /// </summary>
        public int? NumberOfAxles
        {
            get { return _numberOfAxles; }
            set
            {
                if (_numberOfAxles != value)
                {
                    _numberOfAxles = value;
                    OnPropertyChanged(() => NumberOfAxles);
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of TollCost.
        /// </summary>
        public double TollCost
        {
            get { return _tollCost; }
            set
            {
                if (_tollCost != value)
                {
                    _tollCost = value;
                    OnPropertyChanged(() => TollCost);
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of AccessibleArcFromTo.
        /// </summary>
        public string AccessibleArcFromTo
        {
            get { return _accessibleArcFromTo; }
            set
            {
                if (_accessibleArcFromTo != value)
                {
                    _accessibleArcFromTo = value;
                    OnPropertyChanged(() => AccessibleArcFromTo);
                }
            }
        }
        /// <summary>
        /// Property that holds the currently selected Toll from grid.
        /// </summary>
        public Toll SelectedToll
        {
            get { return _selectedToll; }
            set
            {
                if (_selectedToll != value)
                {
                    _selectedToll = value;
                    OnPropertyChanged("SelectedToll");
                }
            }
        }

        /// <summary>
        /// Property that holds the currently selected Tolls from grid.
        /// </summary>
        public List<Toll> SelectedTolls
        {
            get { return _selectedTolls; }
            set
            {
                if (_selectedTolls != value)
                {
                    _selectedTolls = value;
                    OnPropertyChanged("SelectedTolls");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Selected Turn.
        /// </summary>
        public NetworkPenalizedTurn SelectedTurn
        {
            get { return _selectedTurn; }
            set
            {
                if (_selectedTurn != value)
                {
                    _selectedTurn = value;
                    OnPropertyChanged("SelectedTurn");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Original Toll value.
        /// </summary>
        public Toll OriginalToll
        {
            get { return _originalToll; }
            set
            {
                if (_originalToll != value)
                {
                    _originalToll = value;
                    OnPropertyChanged("OriginalToll");
                }
            }
        }

        #endregion  // Public Properties


        /// <summary>
        /// Gets the Save command
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets the Close command
        /// </summary>
        public ICommand Close { get; private set; }

        /// <summary>
        /// Add item command.
        /// </summary>
        public ICommand AddTolls { get; protected set; }

        /// <summary>
        /// Edit item command.
        /// </summary> 
        public ICommand EditTolls { get; protected set; }

        /// <summary>
        /// Remove item command.
        /// </summary>
        public ICommand RemoveTolls { get; private set; }

        /// <summary>
        /// Event invoked when close is requested.
        /// </summary>
        public event Action<object> RequestClose;

        /// <summary>
        /// Gets or sets the current edit state.
        /// </summary>
        public EntityEditState EditState { get; set; }

        #region Public Methods
        /// <summary>
        /// Initializes the commands of the view model
        /// </summary>
        private void InitializeCommands()
        {
            Close = new DelegateCommandEx<object>(CloseExecute, CanCloseExecute, true);
            SaveCommand = new DelegateCommandEx<object>(SaveExecute, CanSaveExecute, true);
        }
        #endregion // Public Methods

        #region Delegate Commands

        /// <summary>
        /// Check if close command can be executed.
        /// </summary>
        /// <param name="o">The potential parameter of the command.</param>
        /// <returns>True if command can be executed, false otherwise.</returns>
        private bool CanCloseExecute(object o)
        {
            return true;
        }

        /// <summary>
        /// Close the dialog.
        /// </summary>
        /// <param name="o">The potential parameter of the ICommand.</param>
        private void CloseExecute(object o)
        {
            // Only a No answer keeps the dialog open; any other answer closes it and discards the
            // edits.
            if (HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutSavingCaption)
                    == MessageBoxResult.No)
                {
                    return;
                }
            }
            FireRequestClose(o);
        }
        /// <summary>
        /// Save the changes and close the view.
        /// </summary>
        /// <param name="o">The potential parameter of the ICommand.</param>
        private void SaveExecute(object o)
        {
            // PrepareItem sets HasUnsavedChanges to true, so the node editor is marked dirty. This
            // copy must come before FireRequestClose, which resets the flag to false.
            var tolls = new List<Toll>(Tolls);
            PrepareItem(ref tolls);
            NodeEditViewModel.HasUnsavedChanges = HasUnsavedChanges;
            FireRequestClose(o);
        }
        /// <summary>
        /// Check if save command can be executed.
        /// </summary>
        /// <param name="o">The potential parameter of the ICommand.</param>
        /// <returns>True if command can be executed, false otherwise.</returns>
        private bool CanSaveExecute(object o)
        {
            // Validate always succeeds, so in practice this depends only on pending changes.
            return HasUnsavedChanges && IsValid;
        }
        
        /// <summary>
        /// Fire the RequestClose delegate if it's not null.
        /// </summary>
        /// <param name="o">The potential parameter of the ICommand.</param>
        private void FireRequestClose(object o)
        {
            // The flag is cleared, listeners are notified, and then this view model is disposed;
            // nothing should use it after this call.
            HasUnsavedChanges = false;
            if (RequestClose != null)
            {
                RequestClose(o);
            }
            Dispose();
        }

        /// <summary>
        /// Invoked when EditTolls command is executed.
        /// </summary>
        public void EditTollsExecute()
        {
            // With several tolls selected, the first becomes both the edited and the original
            // toll. With one selected, SelectedToll is expected to be set already by binding. The
            // editor gets a copy with the current turn's arc description, so the list is untouched
            // until EditToll runs.
            EditState = EntityEditState.Existing;
            if(SelectedTolls!= null)
            {
                if (SelectedTolls.Count > 1)
                {
                    _selectedToll = SelectedTolls[0];
                    OriginalToll = SelectedTolls[0];
                }
                Toll toll = _selectedToll;

                Toll tollToEdit = new Toll { ArcFromTo = SelectedTurn.AttachedArcsDescription,
                    TollCost = toll.TollCost, NumberOfAxles = toll.NumberOfAxles, VehicleConstraintType = toll.VehicleConstraintType
                };
                DisplayTollsEditor(EditState, tollToEdit);
            }
        }

        /// <summary>
        /// Invoked when add toll command is executed.
        /// </summary>
        private void AddTollsExecute()
        {
            EditState = EntityEditState.New;
            Toll toll = new Toll { ArcFromTo = SelectedTurn.AttachedArcsDescription };
            DisplayTollsEditor(EditState, toll);
        }

        /// <summary>
        /// Describes the display editor screen which makes use of other view and view model to add and edit tolls.
        /// </summary>
        /// <param name="editState"></param>
        /// <param name="toll"></param>
        public void DisplayTollsEditor(EntityEditState editState, Toll toll)
        {
            // A new editor view is resolved for each call and given a reference back to this view
            // model, so it can call AddToll or EditToll. TollsEditViewModel keeps only the most
            // recent editor.
            Views.TollsEditView tollsItemView = _container.Resolve<Views.TollsEditView>();
            tollsItemView.ViewModel.SelectedTurn = SelectedTurn;
            tollsItemView.ViewModel.TollsAxlesGridViewModel = this;
            tollsItemView.ViewModel.Populate(editState, toll);
            TollsEditViewModel = tollsItemView.ViewModel;
            RegionTool.AddView(tollsItemView);
        }

        /// <summary>
        /// Add a new toll to the toll list.
        /// </summary>
        /// <param name="toll">New toll being added.</param>
        public void AddToll(Toll toll)
        {
            // An exact duplicate on arc, axles, constraint and cost is ignored. Otherwise a
            // previously deleted toll on the same arc is reused in place of the new object.
            bool exists = false;
            foreach (var existingToll in Tolls)
            {
                if ((existingToll.ArcFromTo == toll.ArcFromTo) && (existingToll.NumberOfAxles == toll.NumberOfAxles) && (existingToll.VehicleConstraintType == toll.VehicleConstraintType) && (existingToll.TollCost == toll.TollCost))
                {
                    exists = true;
                    break;
                }
            }
            if (!exists)
            {
                Toll foundToll;
                foundToll = RemoveFromDeletedTolls(toll);
                Tolls.Add(foundToll);
                OnPropertyChanged("Tolls");
            }
        }

        /// <summary>
        /// Edit an existing toll in the toll list.
        /// </summary>
        /// <param name="toll">Existing toll getting edited.</param>
        public void EditToll(Toll toll)
        {
            // The toll is found by the original's arc, axles and constraint and updated in place.
            // Tolls is then replaced by a new collection so bindings see a new instance. When no
            // match is found, nothing changes but the notification is still raised.
            ObservableCollection<Toll> tolls = new ObservableCollection<Toll>(Tolls);
            Toll foundToll;
            foundToll = GetOriginalTollInlList();
            if (foundToll != null)
            {
                foundToll.ArcFromTo = toll.ArcFromTo;
                foundToll.TollCost = toll.TollCost;
                foundToll.NumberOfAxles = toll.NumberOfAxles;
                foundToll.VehicleConstraintType = toll.VehicleConstraintType;
                Tolls = tolls;
            }
            OnPropertyChanged("Tolls");
        }

        /// <summary>
        /// Remove from the deleted tolls list.
        /// </summary>
        /// <param name="toll">Toll getting removed.</param>
        /// <returns>Removed toll.</returns>
        private Toll RemoveFromDeletedTolls(Toll toll)
        {
           // Matches on ArcFromTo alone. The first match takes the new values, leaves the deleted
           // list, and is returned; removal inside the loop is followed by an immediate return.
           // With no match, the given toll is returned unchanged.
           for (int i = 0; i < _deletedTolls.Count; i++)
            {
                var deletedToll = _deletedTolls[i];
                if (deletedToll.ArcFromTo == toll.ArcFromTo)
                {
                    deletedToll.TollCost = toll.TollCost;
                    deletedToll.NumberOfAxles = toll.NumberOfAxles;
                    deletedToll.VehicleConstraintType = toll.VehicleConstraintType;
                    _deletedTolls.Remove(deletedToll);
                    return deletedToll;
                }
            }
            return toll;
        }

        /// <summary>
        /// Check whether AddTolls command can be executed.
        /// </summary>
        /// <returns>True if command can be executed, false otherwise.</returns>
        private bool AddTollsCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Check whether the EditTolls command can be executed.
        /// </summary>
        /// <returns>True if command can be executed, false otherwise.</returns>
        private bool EditTollsCanExecute()
        {
            return SelectedTolls != null && SelectedTolls.Count > 0;
        }

        /// <summary>
        /// Check whether the RemoveTolls command can be executed.
        /// </summary>
        /// <returns>True if command can be executed, false otherwise.</returns>
        private bool RemoveTollsCanExecute()
        {
            return SelectedTolls != null && SelectedTolls.Count > 0;
        }

        /// <summary>
        /// Invoked when TollsRemove is executed
        /// </summary>
        public void RemoveTollsExecute()
        {
            // Selected tolls are walked from last to first. Each one removes only the first list
            // entry matching arc, axles and constraint, with cost ignored, and that entry moves to
            // _deletedTolls so AddToll can restore it.
            string messageText = SelectedTolls.Count == 1 ? ProjectResources.AreYouSureYouWantToRemoveTollSingularCaption : ProjectResources.AreYouSureYouWantToRemoveTollsPluralCaption;
            if (_userMessageService.AskQuestion(messageText)
              == MessageBoxResult.No)
            {
                return;
            }
            if (SelectedTolls != null)
            {
                for (int i = SelectedTolls.Count - 1; i >= 0; i--)
                {
                    Toll toll = SelectedTolls[i];
                    for (int j = 0; j < _tolls.Count; j++)
                    {
                        Toll availableToll = _tolls[j];
                        if (availableToll.ArcFromTo == toll.ArcFromTo && availableToll.NumberOfAxles == toll.NumberOfAxles && availableToll.VehicleConstraintType == toll.VehicleConstraintType)
                        {
                            _deletedTolls.Add(availableToll);
                            _tolls.RemoveAt(j);
                            break;
                        }
                    }
                }
            }
            OnPropertyChanged("Tolls");
            OnPropertyChanged("SelectedToll");
            OnPropertyChanged("SelectedTolls");
        }

        /// <summary>
        /// Update the original toll info.
        /// </summary>
        /// <param name="toll">Original toll.</param>
        public void UpdateOriginalToll(Toll toll)
        {
            OriginalToll = toll;
        }

        /// <summary>
        /// Get the original toll info in the toll list.
        /// </summary>
        /// <returns>Original toll.</returns>
        public Toll GetOriginalTollInlList()
        {
            // OriginalToll must be set before this is called. Matching is by field value, not
            // reference, and ignores cost, so a toll whose cost was edited still matches; the
            // first match wins.
            foreach (var toll in Tolls)
            {
                if (toll.ArcFromTo == OriginalToll.ArcFromTo && toll.NumberOfAxles == OriginalToll.NumberOfAxles && toll.VehicleConstraintType == OriginalToll.VehicleConstraintType)
                {
                    return toll;
                }
            }
            return null;
        }

        /// <summary>
        /// Populate.
        /// </summary>
        /// <param name="tollsList">Tolls list.</param>
        public void Populate(List<Toll> tollsList)
        {
            // Both lists are new containers holding the same Toll objects, so an in-place edit
            // shows in both.
            Tolls = new ObservableCollection<Toll>(tollsList);
            AlreadyExistingTolls = new List<Toll>(tollsList);
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepare Item.
        /// </summary>
        /// <param name="tolls">Tolls list.</param>
        public void PrepareItem(ref List<Toll> tolls)
        {
            //clear off any existing turn rules
            SelectedTurn.TurnRules = null;

            // Turn rules are rebuilt from scratch: the node's FirstTurnRule first, then one rule
            // per toll. Each toll rule has the toll cost as money penalty, zero time penalty, and
            // one vehicle constraint.
            var turnRules = new List<NetworkTurnRule>();
            turnRules.Add(NodeEditViewModel.FirstTurnRule);
            foreach (var tollItem in tolls)
            {
                var turn = new NetworkTurnRule
                {
                    MoneyPenalty = tollItem.TollCost,
                    Penalty = TimeSpan.Zero
                };
                // The "+" is stripped before parsing, so "5+" becomes 5.0. A non-numeric value
                // throws FormatException, and a null value throws on Replace. Parsing uses the
                // current culture.
                var vehicleConstraint = new NetworkVehicleConstraint{ Value = Convert.ToDouble(tollItem.NumberOfAxles.Replace("+", "")), Type = tollItem.VehicleConstraintType };

                var vehicleConstraints = new List<NetworkVehicleConstraint>();
                vehicleConstraints.Add(vehicleConstraint);
                turn.VehicleConstraints = vehicleConstraints.ToArray();
                turnRules.Add(turn);
            }

            SelectedTurn.TurnRules = turnRules.ToArray();

            NodeEditViewModel.SelectedTurnRules = SelectedTurn.TurnRules;
            // Set to true on every call, even when the rebuilt rules equal the previous ones.
            HasUnsavedChanges = true;
        }
        #endregion // Delegate Commands
        /// <summary>
        /// Always reports valid with an empty message.
        /// </summary>
        public override ValidationResult Validate()
        {
            return new ValidationResult(true, string.Empty);
        }
    }
}
