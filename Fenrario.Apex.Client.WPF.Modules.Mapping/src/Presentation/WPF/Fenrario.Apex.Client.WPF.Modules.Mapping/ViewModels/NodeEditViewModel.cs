/*
 * Edits the turn restrictions at one intersection node in a dialog. PopulateNode builds one turn
 * for each ordered pair of the node's attached arcs, merges in the node's existing penalized turns
 * and fits the map to them. PopulateTurn then selects one turn, and the bound properties write
 * straight into that turn and record it in a shared list of edited turns. Save applies those
 * edited turns to the node's penalized turn array, sends the node through the map service,
 * refreshes the parent map edit view model and closes; Close asks before discarding unsaved
 * changes. PopulateNode must run before PopulateTurn, and PopulateTurn before the turn properties
 * are read, because most of them dereference the current turn without a null check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views;
namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    /// This Class is responsible for the NodeEditViewModel
    /// </summary>
    public class NodeEditViewModel : MapViewModel, IDialogViewModel
    {
        /// <summary>
        /// Replaced each time the tolls grid is opened, with the rows PopulateTolls builds for the
        /// current turn.
        /// </summary>
        public List<Toll> Tolls;
        /// <summary>
        /// Penalty in seconds that CurrentTurnPenalty shows when the turn's penalty is
        /// TimeSpan.MinValue or TimeSpan.MaxValue, giving 00:00:05.
        /// </summary>
        private const int _defaultNodePenalty = 5;
        /// <summary>
        /// Turns changed through the bound setters, each held once thanks to a Contains check;
        /// ApplyNodeEdits and SaveExecute read this list.
        /// </summary>
        private Collection<NetworkPenalizedTurn> _editedNetworkTurns;
        /// <summary>
        /// Set by PopulateNode; ApplyNodeEdits, SaveExecute and
        /// RemoveDefaultAccesibleRulesIfExisting all work on this same node.
        /// </summary>
        private IntersectionNode _intersectionNode;
        /// <summary>
        /// The turn the editing properties read and write; set only by PopulateTurn, so it stays
        /// null until a turn is selected.
        /// </summary>
        private NetworkPenalizedTurn _currentNetworkTurn;
        private NetworkTurnRule[] _selectedTurnRules;
        private NetworkTurnRule _firstTurnRule;
        private IMapService _mapService;
        private ICustomLogger _customLogger;
        private IUserMessageService _userMessageService;
        private readonly IUnityContainer _container;
        public NodeEditViewModel(IUnityContainer container, ICustomLogger customLogger, IMapService mapService, IUserMessageService userMessageService, MapEditViewModel mapEditViewModel)
        {
            UpdateTitle(Views.Resources.NodeEditView.EditTitle);
            _container = container;
            _customLogger = customLogger;
            _mapService = mapService;
            _userMessageService = userMessageService;
            MapEditViewModel = mapEditViewModel;
            // Unlike Close and SaveCommand, this command takes no parameter and has no can-execute
            // predicate.
            TollsAxlesGridViewCommand = new DelegateCommandEx(DisplayTollsAxlesGridExecute, _customLogger, false);
            NetworkArcs = new ObservableCollectionEx<NetworkArc>();
            NetworkTurns = new ObservableCollection<NetworkPenalizedTurn>();
            _editedNetworkTurns = new Collection<NetworkPenalizedTurn>();
            Tolls = new List<Toll>();
            // Creates Close and SaveCommand, which depend on the logger assigned above.
            InitializeCommands();
            // Make sure no changes are marked as having been made
            HasUnsavedChanges = false;
        }
        /// <summary>
        /// Populates the arcs with NetworkPenalizedTurns
        /// </summary>
        public void PopulateNode(IntersectionNode intersectionNode)
        {
            _intersectionNode = intersectionNode;
            // Each attached arc is paired with every other attached arc in both orders, so arcs A,
            // B and C give six turns: A to B, A to C, B to A, B to C, C to A and C to B.
            foreach (NetworkArc networkArc in (intersectionNode).AttachedArcs)
            {
                NetworkArcs.Add(networkArc);
                foreach (NetworkArc otherNetworkArc in intersectionNode.AttachedArcs)
                {
                    if (networkArc != otherNetworkArc)
                    {
                        // The default turn has a single rule with Penalty TimeSpan.MinValue, which
                        // marks "no rule"; RemoveDefaultAccesibleRulesIfExisting strips such
                        // leading rules when the dialog closes.
                        var networkTurn = new NetworkPenalizedTurn
                            {
                                AttachedArcs = new List<NetworkArc> { networkArc, otherNetworkArc },
                                OrderedArcIDs = new[] { networkArc.InstanceID.Identifier, otherNetworkArc.InstanceID.Identifier },
                                TurnPenaltyPoint = _intersectionNode.Point,
                                TurnRules = new[] { new NetworkTurnRule { Penalty = TimeSpan.MinValue } }
                            };
                        if (intersectionNode.PenalizedTurns != null && intersectionNode.PenalizedTurns.Length > 0)
                        {
                            var hasPenaltyRule = false;
                            // Existing turns are matched on the values of their first two ordered
                            // arc IDs, so direction matters: an existing B to A turn does not
                            // match the A to B pair.
                            Array.ForEach(intersectionNode.PenalizedTurns, penalizedTurn =>
                            {
                                // The length check keeps indexes 0 and 1 in range for existing
                                // turns that list fewer than two arcs.
                                if (penalizedTurn.OrderedArcIDs.Length > 1 &&
                                    penalizedTurn.OrderedArcIDs[0].Value == networkTurn.OrderedArcIDs[0].Value &&
                                    penalizedTurn.OrderedArcIDs[1].Value == networkTurn.OrderedArcIDs[1].Value)
                                {
                                    // Only display the turn rule if it's not set to TimeSpan.MinValue (no rules)
                                    hasPenaltyRule = penalizedTurn.TurnRules.Any(rule => rule.Penalty > TimeSpan.MinValue && rule.Penalty < TimeSpan.MaxValue && rule.Penalty != TimeSpan.Zero);

                                        // When the existing turn has a real penalty (strictly
                                        // between MinValue and MaxValue and not zero), or its
                                        // first rule is MaxValue, the existing object replaces the
                                        // default, so later edits change the node's own turn.
                                        if (hasPenaltyRule || penalizedTurn.TurnRules[0].Penalty == TimeSpan.MaxValue)
                                        {
                                            networkTurn = penalizedTurn;
                                            // At present we can only ever have one rule for each turn
                                            networkTurn.AttachedArcs = new List<NetworkArc> { networkArc, otherNetworkArc };
                                        }
                                        else
                                        {
                                            // Otherwise the default turn keeps its MinValue rule
                                            // in front and the existing rules are appended: an
                                            // existing turn with one zero-penalty rule gives
                                            // TurnRules of [MinValue rule, zero rule].
                                            networkTurn.AttachedArcs = new List<NetworkArc> { networkArc, otherNetworkArc };
                                            var newListOfTurnRules = new List<NetworkTurnRule>();
                                            newListOfTurnRules = networkTurn.TurnRules.ToList();
                                            newListOfTurnRules.AddRange(penalizedTurn.TurnRules);
                                            networkTurn.TurnRules = newListOfTurnRules.ToArray();
                                        }
                                    
                                }
                            });
                        }

                        // Exactly one turn is added per ordered pair, whether it is the default,
                        // an existing turn or a merged one.
                        NetworkTurns.Add(networkTurn);
                    }
                }
            }

            // The node's array now holds the displayed turn instances that match an original
            // penalized turn; a null original array becomes an empty one, which later code relies
            // on when it enumerates it.
            intersectionNode.PenalizedTurns = GetUpdatedNetworkPenalizedTurns(intersectionNode.PenalizedTurns, NetworkTurns);
            // Union joins arcs and turns into one list of objects to fit, dropping any duplicate
            // references.
            var networkItems = NetworkArcs.Cast<object>().Union(NetworkTurns);

            Fit(networkItems, expandToFit: false, addBuffer: true);
            
            //Only set this when opening the dialog.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Populates the limitations
        /// </summary>
        public void PopulateTurn(NetworkPenalizedTurn networkPenalizedTurn)
        {
            // Selecting a turn should not count as an edit: if the dialog had no unsaved changes
            // before, the flag is reset to false at the end, while an earlier true is kept.
            var oldStateOfHasUnsavedChanges = HasUnsavedChanges;
            _currentNetworkTurn = networkPenalizedTurn;
            // Every property that depends on the current turn is re-announced so the bindings read
            // from the newly selected turn.
            OnPropertyChanged("TurnIsPenalized");
            OnPropertyChanged("TurnIsProhibited");
            OnPropertyChanged("IsAccessible");
            OnPropertyChanged("TollButtonEnabled");
            OnPropertyChanged("CurrentTurnPenalty");
            OnPropertyChanged("CurrentTurnElevation");
            OnPropertyChanged("CurrentTurnAccessibility");
            // The arc list is replaced by only the selected turn's arcs, which
            // FitMapToAllItemsExecute then fits to.
            NetworkArcs.Clear();
            foreach (NetworkArc networkArc in networkPenalizedTurn.AttachedArcs)
            {
                networkArc.HideDirectionMarker = false;
                // The first attached arc gets the turn's starting direction and any other arc gets
                // the ending direction.
                networkArc.TurnDirection = networkArc == networkPenalizedTurn.AttachedArcs[0] ? networkPenalizedTurn.StartingArcTurnDirection : networkPenalizedTurn.EndingArcTurnDirection;
            }
            NetworkArcs.AddRange(networkPenalizedTurn.AttachedArcs, false);

            if (!oldStateOfHasUnsavedChanges)
            {
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Returns the new array of penalized turns
        /// </summary>
        public NetworkPenalizedTurn[] GetUpdatedNetworkPenalizedTurns(NetworkPenalizedTurn[] originalPenalizedTurns,
                                                                                      ObservableCollection<NetworkPenalizedTurn>
                                                                                          networkTurns)
        {
            // For each original turn, every display turn with the same first two arc ID values is
            // added, in the order of the originals. For example, originals [B to A] with display
            // turns A to B and B to A give [the display B to A instance].
            var currentTurns = new List<NetworkPenalizedTurn>();

            // A null original array is treated as empty, so the result is an empty array rather
            // than null.
            foreach (NetworkPenalizedTurn penalizedTurn in originalPenalizedTurns ?? new NetworkPenalizedTurn[0])
            {
                foreach (NetworkPenalizedTurn networkTurn in networkTurns)
                {
                    if (networkTurn.OrderedArcIDs[0].Value == penalizedTurn.OrderedArcIDs[0].Value &&
                        networkTurn.OrderedArcIDs[1].Value == penalizedTurn.OrderedArcIDs[1].Value)
                    {
                        currentTurns.Add(networkTurn);
                    }
                }
            }
            return currentTurns.ToArray();
        }
        /// <summary>
        /// The NetworkArcs property bound to the view
        /// </summary>
        public ObservableCollectionEx<NetworkArc> NetworkArcs { get; set; }
        /// <summary>
        /// The NetworkTurns property bound to the view
        /// </summary>
        public ObservableCollection<NetworkPenalizedTurn> NetworkTurns { get; set; }
        /// <summary>
        /// Provides access to the instance of ITollViewModel.
        /// </summary>
        public ITollViewModel TollsAxlesGridViewModel { get; private set; }
        /// <summary>
        /// Represents an instance of MapEditViewModel bound to the view.
        /// </summary>
        public MapEditViewModel MapEditViewModel
            { get; set; }
        /// <summary>
        /// The CurrentTurnAccessibility property bound to the view
        /// </summary>
        public NetworkTurnAccessibility CurrentTurnAccessibility
        {
            // Reads and writes go straight to the selected turn object, which may be the node's
            // own turn.
            get { return _currentNetworkTurn.Accessibility; }
            set
            {
                // After a change, the dependent flags and the toll button state are re-announced,
                // the turn is recorded as edited, and TurnUpdated is raised.
                if (_currentNetworkTurn.Accessibility != value)
                {
                    _currentNetworkTurn.Accessibility = value;
                    OnPropertyChanged("CurrentTurnAccessibility");
                    OnPropertyChanged("TurnIsPenalized");
                    OnPropertyChanged("IsAccessible");
                    OnPropertyChanged("TollButtonEnabled");

                    if (!_editedNetworkTurns.Contains(_currentNetworkTurn))
                    {
                        _editedNetworkTurns.Add(_currentNetworkTurn);
                    }
                    TurnUpdated(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The CurrentTurnPenalty property bound to the view
        /// </summary>
        public TimeSpan CurrentTurnPenalty
        {
            get
            {
                // Real penalties are returned as stored; the MinValue "no rule" marker and
                // MaxValue both display as the default penalty.
                var turnPenalty = TimeSpan.Zero;
                if (_currentNetworkTurn.TurnPenalty != TimeSpan.MaxValue && _currentNetworkTurn.TurnPenalty != TimeSpan.MinValue)
                {
                    return _currentNetworkTurn.TurnPenalty;
                }
                // Zero plus five seconds gives the default of 00:00:05.
                turnPenalty = turnPenalty.Add(new TimeSpan(0, 0, 0, _defaultNodePenalty));
                return turnPenalty;
            }
            set
            {
                // A new penalty is stored and the turn is recorded as edited, but no TurnUpdated
                // is raised here.
                if (_currentNetworkTurn.TurnPenalty != value)
                {
                    _currentNetworkTurn.TurnPenalty = value;
                    OnPropertyChanged("CurrentTurnPenalty");
                    if (!_editedNetworkTurns.Contains(_currentNetworkTurn))
                    {
                        _editedNetworkTurns.Add(_currentNetworkTurn);
                    }
                }
            }
        }
        /// <summary>
        /// The CurrentTurnElevation property bound to the view
        /// </summary>
        public Elevation? CurrentTurnElevation
        {
            // Returns null when no turn has been selected, so the binding can show an empty value.
            get { return _currentNetworkTurn == null ? null : (Elevation?)_currentNetworkTurn.Elevation; }
            set
            {
                // Setting is ignored when no turn is selected.
                if (_currentNetworkTurn != null && _currentNetworkTurn.Elevation != value)
                {
                    _currentNetworkTurn.Elevation = value.Value;
                    OnPropertyChanged("CurrentTurnElevation");
                    if (!_editedNetworkTurns.Contains(_currentNetworkTurn))
                    {
                        _editedNetworkTurns.Add(_currentNetworkTurn);
                    }
                    TurnUpdated(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The TurnIsPenalized property bound to the view
        /// </summary>
        public bool TurnIsPenalized
        {
            // These accessibility flags are re-announced by PopulateTurn and by the
            // CurrentTurnAccessibility setter.
            get { return _currentNetworkTurn.Accessibility == NetworkTurnAccessibility.Penalized; }
        }
        /// <summary>
        /// The TurnIsProhibited property bound to the view
        /// </summary>
        public bool TurnIsProhibited
        {
            get { return _currentNetworkTurn.Accessibility == NetworkTurnAccessibility.Prohibited; }
        }
        /// <summary>
        /// The ShowDirectionMarkers property bound to the view
        /// </summary>
        public bool ShowDirectionMarkers
        {
            // Direction markers are always shown.
            get { return true; }
        }
        /// <summary>
        /// The IsAccessible property bound to the view
        /// </summary>
        public bool IsAccessible
        {
            get { return _currentNetworkTurn.Accessibility == NetworkTurnAccessibility.Accessible; }
        }
        /// <summary>
        /// The TollButtonEnabled property which disables the toll 
        /// button associated with turn restrictions not allowed for tolls
        /// for example prohibited turns.
        /// </summary>
        public bool TollButtonEnabled
        {
            get
            {
                // True for Penalized and Accessible turns; false for every other accessibility,
                // such as Prohibited or Restricted.
                if (_currentNetworkTurn.Accessibility == NetworkTurnAccessibility.Penalized ||
                    _currentNetworkTurn.Accessibility == NetworkTurnAccessibility.Accessible)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// The FirstTurnRule property bound to the view
        /// </summary>
        public NetworkTurnRule FirstTurnRule
        {
            // Set by PopulateTolls to the selected turn's first rule when the tolls grid opens.
            // Unlike the other setters, it does not record the turn as edited.
            get { return _firstTurnRule; }
            set
            {
                if (_firstTurnRule != value)
                {
                    _firstTurnRule = value;
                    OnPropertyChanged("FirstTurnRule", false, false);
                    TurnUpdated(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The SelectedTurnRules property bound to the view
        /// </summary>
        public NetworkTurnRule[] SelectedTurnRules
        {
            get { return _selectedTurnRules; }
            set
            {
                // The arrays are compared by reference, so assigning a new array with the same
                // rules still counts as a change and marks the turn as edited.
                if (_selectedTurnRules != value)
                {
                    _selectedTurnRules = value;
                    OnPropertyChanged("SelectedTurnRules");
                    if (!_editedNetworkTurns.Contains(_currentNetworkTurn))
                    {
                        _editedNetworkTurns.Add(_currentNetworkTurn);
                    }
                    TurnUpdated(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The SaveCommand property bound to the view
        /// </summary>
        public ICommand SaveCommand { get; private set; }
        /// <summary>
        /// The Close property bound to the view
        /// </summary>
        public ICommand Close { get; private set; }
        /// <summary>
        /// The TollsAxlesGridViewCommand Property bound to the view to Call the DisplayTollsAxlesGridViewExecute method.
        /// </summary>
        public ICommand TollsAxlesGridViewCommand { get; set; }
        /// <summary>
        /// Raised by FireRequestClose with the command parameter, just before the view model
        /// disposes itself.
        /// </summary>
        public event Action<Object> RequestClose;
        /// <summary>
        /// Raised by the accessibility, elevation, first rule and selected rules setters.
        /// </summary>
        public event EventHandler TurnUpdated;

        /// <summary>
        /// After PopulateTurn this fits only the selected turn's arcs, not the whole node.
        /// </summary>
        protected override void FitMapToAllItemsExecute()
        {
            var items = new List<object>();
            items.AddRange(NetworkArcs);
            Fit(items, expandToFit: false, addBuffer: true);
        }

        private void InitializeCommands()
        {
            // Close can always run, while Save can run only when CanSaveExecute allows it.
            Close = new DelegateCommandEx<object>(CloseExecute, CanCloseExecute, _customLogger, true);
            SaveCommand = new DelegateCommandEx<object>(SaveExecute, CanSaveExecute, _customLogger, true);
        }
        /// <summary>
        /// This method will only apply changes to the intersection node and not persist anything to the database.
        /// </summary>
        private void ApplyNodeEdits()
        {
            // If there are turns to edit
            if (_editedNetworkTurns.Count > 0)
            {
                // The node's penalized turns are copied into a new list and assigned back at the
                // end, but the turn objects themselves are shared, so rule changes below affect
                // the same objects.
                var editedTurns = _intersectionNode.PenalizedTurns.ToList();// we clone the list as it is a service.Model object. we don't want to persist the changes yed
                // This only runs when at least one turn was edited; otherwise the node keeps its
                // array unchanged.
                foreach (var editedTurn in _editedNetworkTurns)
                {
                    // If the edited turn is accessible without a toll, or prohibited, then remove the turn restriction
                    if (editedTurn.Accessibility == NetworkTurnAccessibility.Accessible && !editedTurn.Toll || editedTurn.Accessibility == NetworkTurnAccessibility.Prohibited)
                    {
                        editedTurns.Remove(
                            editedTurns.Where(
                                        penalizedTurn =>
                                        penalizedTurn.OrderedArcIDs[0].Value == editedTurn.OrderedArcIDs[0].Value &&
                                        penalizedTurn.OrderedArcIDs[1].Value == editedTurn.OrderedArcIDs[1].Value)
                                        .FirstOrDefault());
                        continue;
                    }

                    // The method returns true when the list already holds a turn with the same arc
                    // IDs.
                    bool isNewPenalizedTurn = ValidateIfIsNewPenalizedTurn(editedTurn, editedTurns);

                    // An unmatched turn is appended. A matched one replaces the existing entry and
                    // moves to the end: editing A to B removes the old A to B and adds the edited
                    // object last.
                    if (!isNewPenalizedTurn)
                    {
                        editedTurns.Add(editedTurn);//Only add if is new edited turn. this prevents duplicated turns.
                    }
                    else
                    {
                        // Otherwise update it
                        editedTurns.Remove(
                                        editedTurns.Where(
                                            penalizedTurn =>
                                                penalizedTurn.OrderedArcIDs[0].Value ==
                                                editedTurn.OrderedArcIDs[0].Value &&
                                                penalizedTurn.OrderedArcIDs[1].Value ==
                                                editedTurn.OrderedArcIDs[1].Value).FirstOrDefault());
                        editedTurns.Add(editedTurn);
                    }

                }

                //For accessible turns with a toll, the first rule is removed.
                if (editedTurns.Count > 0)
                {
                    // This pass covers every turn in the list, not only the edited ones.
                    // Accessible turns with a toll lose their rule at index 0, and every turn gets
                    // a freshly built rule array.
                    foreach (NetworkPenalizedTurn penalizedTurn in editedTurns)
                    {
                        var penalizedTurnRules = penalizedTurn.TurnRules.ToList();
                        if (penalizedTurn.Accessibility == NetworkTurnAccessibility.Accessible && penalizedTurn.Toll)
                        {
                            var ruleToRemove = penalizedTurnRules[0];
                            penalizedTurnRules.Remove(ruleToRemove);
                        }

                        penalizedTurn.TurnRules = penalizedTurnRules.ToArray();
                    }
                }

                // HasPenalizedTurns follows the result: an empty array clears it and anything else
                // sets it.
                _intersectionNode.PenalizedTurns = editedTurns.ToArray();

                if (_intersectionNode.PenalizedTurns.Length == 0)
                {
                    _intersectionNode.HasPenalizedTurns = false;
                }
                else
                {
                    _intersectionNode.HasPenalizedTurns = true;
                }
            }
        }
        /// <summary>
        /// This method will validate if the turn was edited or is a new one.
        /// </summary>
        /// <param name="editedTurn">The edited turn being validated</param>
        /// <param name="extractedPenalizedTurns">The Original List of penalized turns on the node</param>
        private bool ValidateIfIsNewPenalizedTurn(NetworkPenalizedTurn editedTurn, List<NetworkPenalizedTurn> extractedPenalizedTurns)
        {
            // A match needs the same number of ordered arc IDs and equal values at indexes 0 and
            // 1; the first match returns true.
            foreach (var nwtURN in extractedPenalizedTurns)
            {
                if (nwtURN.OrderedArcIDs.Count() == editedTurn.OrderedArcIDs.Count() &&

                    nwtURN.OrderedArcIDs[0].Value ==
                       editedTurn.OrderedArcIDs[0].Value &&
                   nwtURN.OrderedArcIDs[1].Value ==
                       editedTurn.OrderedArcIDs[1].Value)
                {
                    return true;
                }
            }
            return false;
        }
        private bool CanCloseExecute(object o)
        {
            return true;
        }
        private void CloseExecute(object o)
        {
            // Answering No keeps the dialog open with the edits in place; otherwise the edits are
            // not saved.
            if (HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutSavingCaption, "", MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                    return;
            }
            // Leading MinValue placeholder rules are stripped from the node's turns before
            // closing, whether or not anything changed.
            RemoveDefaultAccesibleRulesIfExisting();
            FireRequestClose(o);
        }

        private void SaveExecute(object o)
        {
            // Edited turns that are Restricted and carry a toll need confirmation; answering No
            // cancels the whole save and leaves the dialog open.
            if (_editedNetworkTurns.Any(networkTurn => networkTurn.Accessibility == NetworkTurnAccessibility.Restricted && networkTurn.Toll))
            {
                if (_userMessageService.AskQuestion(ProjectResources.RestrictedTurnWithTollsWarningMessage, "", MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                    return;

                // After a Yes, each such turn is cut down to its first rule, so rules [r0, toll1,
                // toll2] become [r0].
                foreach (var networkTurn in _editedNetworkTurns.Where(networkTurn => networkTurn.Accessibility == NetworkTurnAccessibility.Restricted && networkTurn.Toll))
                {
                    var networkTurnRules = new List<NetworkTurnRule>();
                    networkTurnRules.Add(networkTurn.TurnRules[0]);
                    networkTurn.TurnRules = networkTurnRules.ToArray();
                }
            }

            // Edits are applied to the node in memory first, then the node is sent through the map
            // service on the UI thread, and the call waits until that update finishes.
            ApplyNodeEdits();  

            ThreadHelper.RunOnUIAndWait(() =>
            {
                _mapService.UpdateNode(_intersectionNode);
            });
            // The parent's node list is reloaded, passing along its current toll menu flag, so the
            // map shows the saved node.
            MapEditViewModel.RetrieveNodes(MapEditViewModel.IsTollMenuOption);
            FireRequestClose(o);
        }
        private bool CanSaveExecute(object o)
        {
            // Save needs both an unsaved change and a valid state.
            return HasUnsavedChanges && IsValid;
        }
        private void FireRequestClose(object o)
        {
            //If close is invoked then the data has been saved or everything is reset.
            HasUnsavedChanges = false;
            if (RequestClose != null)
                RequestClose.Invoke(o);
            Dispose();
        }
        /// <summary>
        /// This method is responsible for initializing the TollViewModel and links it with the nodeEditViewModel.
        /// </summary>
        private void DisplayTollsAxlesGridExecute()
        {
            var networkTucrn = _currentNetworkTurn;
            DisplayTollsAxlesGridView(networkTucrn);
        }

        /// <summary>
        /// This method is responsible for Calling the RegionTool.AddView method
        /// to display the ToolsAxlesGridView.
        /// </summary>
        /// <param name="selectedTurn">Represents the selectedTurn.
        /// this value is passed down to the tollsViewModel for populating the 
        /// existing tolls and axels for the selectedTurn</param>
        private void DisplayTollsAxlesGridView(NetworkPenalizedTurn selectedTurn)
        {
            // The grid view is resolved from the container, given the selected turn, a link back
            // to this view model and the toll rows, and then added to the region. Its view model
            // is kept in TollsAxlesGridViewModel.
            var tollsAxlesGridView = _container.Resolve<TollsAxlesGridView>();
            Tolls = PopulateTolls(selectedTurn);
            tollsAxlesGridView.ViewModel.SelectedTurn = selectedTurn;
            tollsAxlesGridView.ViewModel.NodeEditViewModel = this;
            tollsAxlesGridView.ViewModel.Populate(Tolls);
            TollsAxlesGridViewModel = tollsAxlesGridView.ViewModel;

            RegionTool.AddView(tollsAxlesGridView);
        }

        /// <summary>
        /// This method is responsible to populate the Toll List
        /// to be used in the TollsAxlesGridViewModel.Populate, when the Tolls View is displayed.
        /// </summary>
        private List<Toll> PopulateTolls(NetworkPenalizedTurn selectedTurn)
        {
            // Setting FirstTurnRule here also raises TurnUpdated through its setter.
            FirstTurnRule = selectedTurn.TurnRules.FirstOrDefault();
            var tolls = new List<Toll>();
            if (selectedTurn != null)
            {
                foreach (var rule in selectedTurn.TurnRules)
                {
                    // Only rules with a non-zero money penalty and vehicle constraints produce
                    // rows, one for each AxleCount or MinAxleCount constraint. A rule costing 12
                    // with MinAxleCount 3 gives a row "3+" at 12, and AxleCount 2 gives "2".
                    if (rule.MoneyPenalty != 0)
                        if (rule.VehicleConstraints != null)
                            foreach (var vcs in rule.VehicleConstraints)
                            {
                                if (vcs.Type == NetworkVehicleConstraintType.AxleCount ||
                                      vcs.Type == NetworkVehicleConstraintType.MinAxleCount)
                                {
                                    var toll = new Toll();
                                    toll.ArcFromTo = selectedTurn.AttachedArcsDescription;
                                    toll.TollCost = rule.MoneyPenalty;
                                    toll.NumberOfAxles = vcs.Value.ToString();
                                    toll.VehicleConstraintType = vcs.Type;
                                    if (toll.VehicleConstraintType == NetworkVehicleConstraintType.MinAxleCount)
                                        toll.NumberOfAxles += "+";
                                    tolls.Add(toll);
                                }
                            }
                }
            }
            return tolls;
        }
        /// <summary>
        /// This method is responsible for ensuring that no previous exisiting 
        /// rules with 0 time penalty are persisted as rules.
        /// </summary>
        private void RemoveDefaultAccesibleRulesIfExisting()
        {
            // Each turn whose first rule is the MinValue placeholder loses that rule, so [MinValue
            // rule, zero rule] becomes [zero rule]. The outer checks only skip the loop when no
            // turn has a placeholder.
            if (_intersectionNode.PenalizedTurns.Count() > 0)
            {
                if (_intersectionNode.PenalizedTurns.Any(penalizedTurn => penalizedTurn.TurnRules[0].Penalty == TimeSpan.MinValue))
                {
                    foreach (var penalizedTurn in _intersectionNode.PenalizedTurns)
                    {
                        if (penalizedTurn.TurnRules[0].Penalty == TimeSpan.MinValue)
                        {
                            var penalizedTurnRules = penalizedTurn.TurnRules.ToList();
                            penalizedTurnRules.RemoveAt(0);
                            penalizedTurn.TurnRules = penalizedTurnRules.ToArray();
                        }
                    }
                }
            }
        }
    }
}
