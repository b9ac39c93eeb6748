/*
 * Backs a dialog that edits network streets. The streets passed to a Populate method stay as given
 * for the map to draw, and every property setter changes deep clones of them. Setters go through
 * SetAttribute: in single mode it changes the shown clone and records its index, and in replace
 * mode it changes every clone and records the attribute name. Moving between streets, saving and
 * ending shape editing each first write the pending shape line and weekly speed rows into the
 * clone being left. Save sends the changed clones to the map service, stores those it accepted by
 * the id of the street they replace, and raises RequestClose only when every one was accepted.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Measurement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using StreetEditViewResources = Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Resources.StreetEditView;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    /// Street (network arc) editor: edits the attributes, travel info, historical speeds and hazmats of one street at a time
    /// (with the other selected streets a click away), or replaces the attributes changed on all selected streets at once.
    /// </summary>
    public class StreetEditViewModel : MapViewModel, IDialogViewModel
    {
        #region Fields

        private readonly IMapService _mapService;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// The streets exactly as handed to Populate. The same instances fill NetworkArcs, so the
        /// map keeps drawing them unchanged while edits go to the clones; a delete or an address
        /// range marker is written here instead.
        /// </summary>
        private readonly List<NetworkArc> _originalArcs = new List<NetworkArc>();
        /// <summary>
        /// Deep clones of _originalArcs at the same indexes. Save relies on index i here pairing
        /// with index i there.
        /// </summary>
        private readonly List<NetworkArc> _workingArcs = new List<NetworkArc>();
        /// <summary>
        /// Indexes of clones changed in single mode. Save sends only these, unless an attribute was
        /// replaced in replace mode.
        /// </summary>
        private readonly HashSet<int> _modifiedArcIndexes = new HashSet<int>();
        /// <summary>
        /// Attribute names changed in replace mode. Save only checks whether the set is empty.
        /// </summary>
        private readonly HashSet<string> _replacedAttributes = new HashSet<string>();
        /// <summary>
        /// Index of the shown street in both lists. MoveTo only sets it to an index inside
        /// _workingArcs.
        /// </summary>
        private int _currentIndex;
        private bool _shapeEditingEnabled;
        private MapLine _arcEditLine;

        #endregion

        #region Constructors

        public StreetEditViewModel(IMapService mapService, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _mapService = mapService;
            _userMessageService = userMessageService;
            _logger = logger;

            NetworkArcs = new ObservableCollectionEx<NetworkArc>();
            ArcEditEndpointNodes = new ObservableCollectionEx<Coordinate>();
            WeeklyTravelSpeeds = new ObservableCollectionEx<NetworkArcWeeklyTravelSpeedViewModel>();
            ArcsToUpdateForRendering = new Dictionary<long, NetworkArc>();
            SplitArcs = new Dictionary<long, NetworkSplitArcInfo>();

            SaveCommand = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute, _logger, true);
            Close = new DelegateCommandEx<object>(CloseExecute, o => true, _logger);
            DeleteCommand = new DelegateCommandEx<object>(DeleteExecute, o => EditMode == StreetEditMode.Single && !IsNewArc, _logger, true);
            // Next is enabled up to the second to last street, so with three streets only at
            // indexes 0 and 1. MoveTo also ignores any index out of range.
            NextItemCommand = new DelegateCommandEx(() => MoveTo(_currentIndex + 1), () => _currentIndex < NumberOfItems - 1, false);
            PreviousItemCommand = new DelegateCommandEx(() => MoveTo(_currentIndex - 1), () => _currentIndex > 0, false);
            ChangeDirectionCommand = new DelegateCommandEx(ChangeDirectionExecute, () => IsOneWay, false);
            // Shape editing is only offered in single mode, so a shape is drawn for one street at
            // a time.
            ChangeShapeCommand = new DelegateCommandEx(() => ShapeEditingEnabled = !ShapeEditingEnabled, () => EditMode == StreetEditMode.Single, false);
        }

        #endregion

        #region Populate

        /// <summary>
        /// Edits one street; the other given streets can be reached with next and previous.
        /// The endpoint nodes (of a street being added) are shown as the nodes it snaps to.
        /// </summary>
        public void PopulateForSingleEditMode(NetworkArc networkArcToEdit, List<NetworkArc> networkArcsToEdit, List<Coordinate> arcEndpointNodes)
        {
            // Falls back to a one-item list when no list is given or the street is not in it, so
            // IndexOf never returns -1. For example, editing b with [a, b, c] starts at index 1.
            var arcs = networkArcsToEdit != null && networkArcsToEdit.Contains(networkArcToEdit) ? networkArcsToEdit : new List<NetworkArc> { networkArcToEdit };
            Populate(StreetEditMode.Single, arcs, arcs.IndexOf(networkArcToEdit));

            // Cleared even when no nodes are given, so nodes from an earlier populate do not
            // remain.
            ArcEditEndpointNodes.Clear();
            if (arcEndpointNodes != null)
            {
                ArcEditEndpointNodes.AddRange(arcEndpointNodes);
            }

            if (IsNewArc)
            {
                // A street that is being added is saved even when nothing more is entered for it.
                _modifiedArcIndexes.Add(_currentIndex);
                // Populate has just cleared this flag, so the assignment must come after it; it
                // lets a new street be saved straight away.
                HasUnsavedChanges = true;
            }
        }

        /// <summary>
        /// Replaces the attributes that are changed on all the given streets.
        /// </summary>
        public void PopulateForReplaceAttributesMode(IEnumerable<NetworkArc> networkArcsToEdit)
        {
            Populate(StreetEditMode.Multiple, networkArcsToEdit.ToList(), 0);
        }

        /// <summary>
        /// Resets all per-edit state, so the same view model can be populated again for another
        /// selection.
        /// </summary>
        private void Populate(StreetEditMode editMode, List<NetworkArc> arcs, int currentIndex)
        {
            EditMode = editMode;
            _originalArcs.Clear();
            _originalArcs.AddRange(arcs);
            _workingArcs.Clear();
            // Edits go to deep clones so that closing without saving leaves the map's streets as
            // they were.
            _workingArcs.AddRange(arcs.Select(a => a.DeepClone()));
            _modifiedArcIndexes.Clear();
            _replacedAttributes.Clear();
            WeeklyTravelSpeeds.Clear();
            ArcsToUpdateForRendering.Clear();

            NetworkArcs.Clear();
            NetworkArcs.AddRange(arcs);

            // Replace mode has its own title; otherwise the Action of the shown street picks the
            // add or edit title.
            UpdateTitle(editMode == StreetEditMode.Multiple ? StreetEditViewResources.MultiEditTitle
                : arcs[Math.Max(currentIndex, 0)].Action == ActionType.Add ? StreetEditViewResources.AddTitle : StreetEditViewResources.EditTitle);

            // MoveTo loads the speed rows and the shape line of the first street shown.
            MoveTo(Math.Max(currentIndex, 0));
            Fit(NetworkArcs.Cast<object>(), false, true);
            NeedsValidation = true;
            CheckValidity();
            // Validity is checked before the flag is cleared, so nothing done while loading counts
            // as an unsaved change.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Shape and speed edits are written to the street being left before the index moves,
        /// because SetAttribute writes to CurrentArc and would otherwise hit the new street.
        /// </summary>
        private void MoveTo(int index)
        {
            if (index < 0 || index >= _workingArcs.Count)
            {
                return;
            }

            ApplyShapeEdit();
            ApplyWeeklyTravelSpeeds();
            // Shape editing always ends when the street changes, so the edit line never carries
            // one street's points to another.
            ShapeEditingEnabled = false;
            _currentIndex = index;

            WeeklyTravelSpeeds.Clear();
            if (CurrentArc.WeeklyTravelSpeeds != null)
            {
                foreach (var travelSpeed in CurrentArc.WeeklyTravelSpeeds)
                {
                    var speedViewModel = new NetworkArcWeeklyTravelSpeedViewModel();
                    speedViewModel.Populate(travelSpeed);
                    // Loaded rows are marked unchanged, so ApplyWeeklyTravelSpeeds writes them
                    // back only after the user edits one.
                    speedViewModel.HasUnsavedChanges = false;
                    WeeklyTravelSpeeds.Add(speedViewModel);
                }
            }

            // A new line is built from the clone's current shape, so an earlier shape edit of this
            // street shows again.
            ArcEditLine = new MapLine(CurrentArc.GetSpatialPointPath());

            // every bound property follows the street shown
            OnPropertyChanged(string.Empty, false);
        }

        #endregion

        #region Properties

        public StreetEditMode EditMode { get; private set; }

        /// <summary>
        /// The streets being edited, as shown on the map.
        /// </summary>
        public ObservableCollectionEx<NetworkArc> NetworkArcs { get; private set; }

        /// <summary>
        /// The nodes the ends of the street snap to while its shape is edited.
        /// </summary>
        public ObservableCollectionEx<Coordinate> ArcEditEndpointNodes { get; private set; }

        /// <summary>
        /// The saved streets, by the id of the street they replace on the map.
        /// </summary>
        public Dictionary<long, NetworkArc> ArcsToUpdateForRendering { get; private set; }

        /// <summary>
        /// The streets split by the save, by the id of the street they replace (the server returns none to this client).
        /// </summary>
        public Dictionary<long, NetworkSplitArcInfo> SplitArcs { get; private set; }

        /// <summary>
        /// The working copy of the street shown.
        /// </summary>
        public NetworkArc CurrentArc
        {
            get { return _workingArcs[_currentIndex]; }
        }

        public bool IsNewArc
        {
            get { return _workingArcs.Count > 0 && CurrentArc.Action == ActionType.Add; }
        }

        public int NumberOfItems
        {
            get { return _workingArcs.Count; }
        }

        public string RecordCountText
        {
            get { return string.Format(StreetEditViewResources.XofYFormat, _currentIndex + 1, NumberOfItems); }
        }

        /// <summary>
        /// The end of an address range that is being entered: marked on the street on the map.
        /// </summary>
        public AddressRangeMarker? SelectedAddressRangeMarker
        {
            // Read from the originals the map draws, not from the clones; null before any
            // Populate.
            get { return _originalArcs.Count > 0 ? _originalArcs[_currentIndex].SelectedAddressRangeMarker : null; }
            set
            {
                _originalArcs[_currentIndex].SelectedAddressRangeMarker = value;
                // The same instance is assigned back at its index in the collection the map draws.
                // No index or unsaved change is recorded, so a marker alone is never saved.
                NetworkArcs[_currentIndex] = _originalArcs[_currentIndex];
                OnPropertyChanged("SelectedAddressRangeMarker", false, false);
            }
        }

        /// <summary>
        /// Every address and street name setter goes through SetAttribute, which writes to the
        /// shown street or to all of them depending on the mode.
        /// </summary>
        public string StartLeftAddressNumber
        {
            get { return CurrentArc.StartLeftAddressNumber; }
            set { SetAttribute("StartLeftAddressNumber", a => a.StartLeftAddressNumber = value); }
        }

        public string EndLeftAddressNumber
        {
            get { return CurrentArc.EndLeftAddressNumber; }
            set { SetAttribute("EndLeftAddressNumber", a => a.EndLeftAddressNumber = value); }
        }

        public string StartRightAddressNumber
        {
            get { return CurrentArc.StartRightAddressNumber; }
            set { SetAttribute("StartRightAddressNumber", a => a.StartRightAddressNumber = value); }
        }

        public string EndRightAddressNumber
        {
            get { return CurrentArc.EndRightAddressNumber; }
            set { SetAttribute("EndRightAddressNumber", a => a.EndRightAddressNumber = value); }
        }

        public string StreetPrefix
        {
            // Streets entry 0 holds the street name parts and entries 1 to 3 the route names.
            // StreetOf pads the array, so even reading adds empty entries to the clone.
            get { return StreetOf(CurrentArc, 0).Prefix; }
            set { SetAttribute("StreetPrefix", a => StreetOf(a, 0).Prefix = value); }
        }

        public string StreetName
        {
            get { return StreetOf(CurrentArc, 0).Name; }
            set { SetAttribute("StreetName", a => StreetOf(a, 0).Name = value); }
        }

        public string StreetType
        {
            get { return StreetOf(CurrentArc, 0).Type; }
            set { SetAttribute("StreetType", a => StreetOf(a, 0).Type = value); }
        }

        public string StreetSuffix
        {
            get { return StreetOf(CurrentArc, 0).Postfix; }
            set { SetAttribute("StreetSuffix", a => StreetOf(a, 0).Postfix = value); }
        }

        public string Route1Name
        {
            get { return StreetOf(CurrentArc, 1).Name; }
            set { SetAttribute("Route1Name", a => StreetOf(a, 1).Name = value); }
        }

        public string Route2Name
        {
            get { return StreetOf(CurrentArc, 2).Name; }
            set { SetAttribute("Route2Name", a => StreetOf(a, 2).Name = value); }
        }

        public string Route3Name
        {
            get { return StreetOf(CurrentArc, 3).Name; }
            set { SetAttribute("Route3Name", a => StreetOf(a, 3).Name = value); }
        }

        public bool IsOneWay
        {
            // Any direction other than TwoWay counts as one-way, including toward the start.
            get { return CurrentArc.TravelDirection != NetworkTravelDirection.TwoWay; }
            set
            {
                SetAttribute("IsOneWay", a =>
                {
                    // Setting true always writes OneWayTowardEnd; ChangeDirectionCommand reverses
                    // it.
                    a.TravelDirection = value ? NetworkTravelDirection.OneWayTowardEnd : NetworkTravelDirection.TwoWay;
                    a.TravelDirectionSpecified = true;
                });
            }
        }

        public bool Disabled
        {
            // True only when IsEnabled is false; the setter writes the inverse.
            get { return CurrentArc.IsEnabled == false; }
            set { SetAttribute("Disabled", a => a.IsEnabled = !value); }
        }

        public bool IsLoadable
        {
            // True only when IsLoadable is true.
            get { return CurrentArc.IsLoadable == true; }
            set { SetAttribute("IsLoadable", a => a.IsLoadable = value); }
        }

        /// <summary>
        /// Whether commercial vehicles are kept off the street (a restricted travel rule of a commercial vehicle constraint).
        /// </summary>
        public bool IsCommercialRestricted
        {
            // Restricted whenever a commercial rule exists, whatever its other settings.
            get { return CommercialRule(CurrentArc) != null; }
            set
            {
                SetAttribute("IsCommercialRestricted", a =>
                {
                    // Drops the rule that CommercialRule finds and keeps every other rule; null
                    // rules start as an empty list. Setting true therefore leaves one new
                    // restricted rule with an explicit time period in place of any rule found.
                    var rules = (a.TravelRules ?? new NetworkTravelRule[0]).Where(r => r != CommercialRule(a)).ToList();
                    if (value)
                    {
                        rules.Add(new NetworkTravelRule
                        {
                            TravelModelType = NetworkTravelModelType.Restricted,
                            TravelModelTimePeriod = NetworkTravelModelTimePeriodType.Explicit,
                            VehicleConstraints = new[] { new NetworkVehicleConstraint { Type = NetworkVehicleConstraintType.Commercial } }
                        });
                    }
                    // Assigned as a new array even when no rule was found, so clearing an
                    // unrestricted street leaves an empty TravelRules rather than null.
                    a.TravelRules = rules.ToArray();
                });
            }
        }

        public NetworkArcRenderingCode RoadClass
        {
            get { return CurrentArc.RenderingCode; }
            set
            {
                SetAttribute("RoadClass", a =>
                {
                    a.RenderingCode = value;
                    a.RenderingCodeSpecified = true;
                });
            }
        }

        public IEnumerable<NetworkArcRenderingCode> RoadClasses
        {
            // Every value of the enum, for the road class choices.
            get { return Enum.GetValues(typeof(NetworkArcRenderingCode)).Cast<NetworkArcRenderingCode>(); }
        }

        public double Speed
        {
            get { return CurrentArc.NominalSpeed.Value; }
            // Only the number changes and each street keeps its own unit, including in replace
            // mode.
            set { SetAttribute("Speed", a => a.NominalSpeed = new Speed(value, a.NominalSpeed.Unit)); }
        }

        public string SpeedUnitCaption
        {
            get { return CurrentArc.NominalSpeed.Unit.ToLocalizedString(); }
        }

        /// <summary>
        /// Dangerous goods classes prohibited on the street (a restricted travel rule of a hazmat vehicle constraint).
        /// </summary>
        public NetworkHazmatTypeFlags ProhibitedHazmats
        {
            get
            {
                var rule = HazmatRule(CurrentArc);
                // Reads Types from the rule's first constraint; a street without a hazmat rule
                // reads None.
                return rule != null ? rule.VehicleConstraints[0].HazmatInfo.Types : NetworkHazmatTypeFlags.None;
            }
            set
            {
                SetAttribute("ProhibitedHazmats", a =>
                {
                    // Removes the hazmat rule found, as the commercial setter does. None removes
                    // it without a replacement, while any other value adds one rule holding the
                    // whole set, for example Class1|Class3 as a single rule.
                    var rules = (a.TravelRules ?? new NetworkTravelRule[0]).Where(r => r != HazmatRule(a)).ToList();
                    if (value != NetworkHazmatTypeFlags.None)
                    {
                        var hazmat = new NetworkHazmatInfo { Mode = NetworkHazmatMode.Prohibited, Types = value };
                        rules.Add(new NetworkTravelRule
                        {
                            TravelModelType = NetworkTravelModelType.Restricted,
                            TravelModelTimePeriod = NetworkTravelModelTimePeriodType.Explicit,
                            VehicleConstraints = new[] { new NetworkVehicleConstraint { Type = NetworkVehicleConstraintType.Hazmat, HazmatInfo = hazmat } }
                        });
                    }
                    a.TravelRules = rules.ToArray();
                });
            }
        }

        /// <summary>
        /// Each class box reads and writes one bit of ProhibitedHazmats.
        /// </summary>
        public bool HazmatClass1 { get { return HasHazmat(NetworkHazmatTypeFlags.Class1); } set { SetHazmat(NetworkHazmatTypeFlags.Class1, value); } }
        public bool HazmatClass2 { get { return HasHazmat(NetworkHazmatTypeFlags.Class2); } set { SetHazmat(NetworkHazmatTypeFlags.Class2, value); } }
        public bool HazmatClass3 { get { return HasHazmat(NetworkHazmatTypeFlags.Class3); } set { SetHazmat(NetworkHazmatTypeFlags.Class3, value); } }
        public bool HazmatClass4 { get { return HasHazmat(NetworkHazmatTypeFlags.Class4); } set { SetHazmat(NetworkHazmatTypeFlags.Class4, value); } }
        public bool HazmatClass5 { get { return HasHazmat(NetworkHazmatTypeFlags.Class5); } set { SetHazmat(NetworkHazmatTypeFlags.Class5, value); } }
        public bool HazmatClass6 { get { return HasHazmat(NetworkHazmatTypeFlags.Class6); } set { SetHazmat(NetworkHazmatTypeFlags.Class6, value); } }
        public bool HazmatClass7 { get { return HasHazmat(NetworkHazmatTypeFlags.Class7); } set { SetHazmat(NetworkHazmatTypeFlags.Class7, value); } }
        public bool HazmatClass8 { get { return HasHazmat(NetworkHazmatTypeFlags.Class8); } set { SetHazmat(NetworkHazmatTypeFlags.Class8, value); } }
        public bool HazmatClass9 { get { return HasHazmat(NetworkHazmatTypeFlags.Class9); } set { SetHazmat(NetworkHazmatTypeFlags.Class9, value); } }

        /// <summary>
        /// The historical (weekly) travel speeds of the street shown.
        /// </summary>
        public ObservableCollectionEx<NetworkArcWeeklyTravelSpeedViewModel> WeeklyTravelSpeeds { get; private set; }

        /// <summary>
        /// The line the shape editing layer moves the points of.
        /// </summary>
        public MapLine ArcEditLine
        {
            get { return _arcEditLine; }
            private set
            {
                _arcEditLine = value;
                OnPropertyChanged("ArcEditLine", false, false);
            }
        }

        public bool ShapeEditingEnabled
        {
            get { return _shapeEditingEnabled; }
            set
            {
                // Returns on an unchanged value, so the event does not fire twice.
                if (_shapeEditingEnabled == value)
                {
                    return;
                }

                // The line is written while the flag is still true, because ApplyShapeEdit only
                // writes when shape editing is on; clearing the flag first would lose the edit.
                if (!value)
                {
                    ApplyShapeEdit();
                }
                _shapeEditingEnabled = value;
                OnPropertyChanged("ShapeEditingEnabled", false, false);
                if (ShapeEditingEnabledChanged != null)
                {
                    ShapeEditingEnabledChanged(this, new ShapeEditingEnabledChangedEventArgs { Enabled = value });
                }
            }
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand Close { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand NextItemCommand { get; private set; }
        public ICommand PreviousItemCommand { get; private set; }
        public ICommand ChangeDirectionCommand { get; private set; }
        public ICommand ChangeShapeCommand { get; private set; }

        public event Action<object> RequestClose;
        public event EventHandler<ShapeEditingEnabledChangedEventArgs> ShapeEditingEnabledChanged;

        #endregion

        #region Validation

        public override ValidationResult Validate()
        {
            // Checks only the shown street and only in single mode. The count test keeps
            // StreetName from reading CurrentArc on an empty list.
            if (EditMode == StreetEditMode.Single && _workingArcs.Count > 0 && string.IsNullOrWhiteSpace(StreetName))
            {
                return new ValidationResult(false, StreetEditViewResources.StreetNameRequired);
            }

            return base.Validate();
        }

        #endregion

        #region Commands

        private void SaveExecute(object view)
        {
            // Pending edits are written first, so the shown street's shape and speed rows are in
            // its clone before it is sent.
            ApplyShapeEdit();
            ApplyWeeklyTravelSpeeds();

            var arcsToSave = new List<NetworkArc>();
            var originals = new List<NetworkArc>();
            for (int index = 0; index < _workingArcs.Count; index++)
            {
                // && binds before ||, so in replace mode every street is sent once any attribute
                // was replaced; otherwise only the changed indexes are sent.
                if (EditMode == StreetEditMode.Multiple && _replacedAttributes.Count > 0 || _modifiedArcIndexes.Contains(index))
                {
                    var arc = _workingArcs[index];
                    if (arc.Action != ActionType.Add)
                    {
                        // A street being added keeps Add; any other street becomes Update.
                        arc.Action = ActionType.Update;
                    }
                    arcsToSave.Add(arc);
                    // Kept in step with arcsToSave, so UpdateArcs can key each saved street by the
                    // id of the street it replaces.
                    originals.Add(_originalArcs[index]);
                }
            }

            // With nothing changed the dialog closes without calling the service. A failed save
            // returns here and leaves the dialog open.
            if (arcsToSave.Count > 0 && !UpdateArcs(arcsToSave, originals))
            {
                return;
            }

            FireRequestClose(view);
        }

        private bool SaveCanExecute(object view)
        {
            return HasUnsavedChanges && IsValid;
        }

        private void DeleteExecute(object view)
        {
            // Any answer but Yes cancels.
            if (_userMessageService.AskQuestion(StreetEditViewResources.DeleteStreetConfirmation, StreetEditViewResources.DeleteStreetTitle,
                MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            // The original is cloned rather than the working copy, so unsaved edits are not sent
            // with the delete. Passing no originals keeps the street out of
            // ArcsToUpdateForRendering.
            var arc = _originalArcs[_currentIndex].DeepClone();
            arc.Action = ActionType.Delete;
            if (UpdateArcs(new List<NetworkArc> { arc }, new List<NetworkArc>()))
            {
                // the map editor drops the deleted street from its list
                _originalArcs[_currentIndex].Action = ActionType.Delete;
                FireRequestClose(view);
            }
        }

        private void CloseExecute(object view)
        {
            // Asks only when there are changes, and only an answer of No keeps the dialog open.
            if (HasUnsavedChanges && _userMessageService.AskQuestion(
                    WPF.Infrastructure.Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage,
                    string.Empty, MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            FireRequestClose(view);
        }

        private void ChangeDirectionExecute()
        {
            // Stored under IsOneWay so that binding refreshes. Any direction but OneWayTowardEnd
            // becomes OneWayTowardEnd, so in replace mode a two-way street in the selection
            // becomes one-way toward its end.
            SetAttribute("IsOneWay", a =>
            {
                a.TravelDirection = a.TravelDirection == NetworkTravelDirection.OneWayTowardEnd
                    ? NetworkTravelDirection.OneWayTowardStart : NetworkTravelDirection.OneWayTowardEnd;
                a.TravelDirectionSpecified = true;
            });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Sends the streets to the server; those it took are kept for the map editor to show.
        /// </summary>
        private bool UpdateArcs(List<NetworkArc> arcsToSave, List<NetworkArc> originals)
        {
            var results = _mapService.UpdateArcs(arcsToSave.ToArray());
            // A null result means nothing was taken: returns false and leaves HasUnsavedChanges as
            // it was.
            if (results == null)
            {
                return false;
            }

            bool allSaved = true;
            for (int index = 0; index < arcsToSave.Count; index++)
            {
                // Results pair with the sent streets by position, and a missing entry counts as
                // success. For example, if three are sent and entry 1 has ErrorInfo, streets 0 and
                // 2 are stored, the method returns false and the changes stay unsaved.
                var result = results.UpdatedArcsResults != null && index < results.UpdatedArcsResults.Length ? results.UpdatedArcsResults[index] : null;
                if (result != null && result.ErrorInfo != null)
                {
                    allSaved = false;
                    continue;
                }

                // A delete passes no originals, so a deleted street is never stored for rendering.
                if (index < originals.Count)
                {
                    var saved = arcsToSave[index];
                    saved.Action = ActionType.None;
                    // Keyed by the original's id, so saving the same street again replaces its
                    // earlier entry.
                    ArcsToUpdateForRendering[originals[index].InstanceID.Identifier.Value] = saved;
                }
            }

            HasUnsavedChanges = !allSaved;
            return allSaved;
        }

        /// <summary>
        /// The single write path for editable attributes. Recording either the name or the index is
        /// what Save later uses to choose which streets to send.
        /// </summary>
        private void SetAttribute(string propertyName, Action<NetworkArc> apply)
        {
            if (EditMode == StreetEditMode.Multiple)
            {
                _workingArcs.ForEach(apply);
                _replacedAttributes.Add(propertyName);
            }
            else
            {
                apply(CurrentArc);
                _modifiedArcIndexes.Add(_currentIndex);
            }

            HasUnsavedChanges = true;
            // Raises a change for the given name, which is how IsOneWay also refreshes after a
            // direction change.
            OnPropertyChanged(propertyName);
            CheckValidity();
        }

        private void ApplyShapeEdit()
        {
            if (_shapeEditingEnabled && _arcEditLine != null && _workingArcs.Count > 0)
            {
                // Replaces the clone's shape with a new PointPath built from the edit line's
                // points.
                SetAttribute("ArcEditLine", a => a.ShapePoints = new PointPath(_arcEditLine.Points));
            }
        }

        private void ApplyWeeklyTravelSpeeds()
        {
            // Untouched rows are not written back, so just viewing a street never marks it
            // changed.
            if (_workingArcs.Count == 0 || !WeeklyTravelSpeeds.Any(s => s.HasUnsavedChanges))
            {
                return;
            }

            // Writes the whole list of rows, not just the changed ones; in replace mode the rows
            // of the shown street go to every street.
            SetAttribute("WeeklyTravelSpeeds", a => a.WeeklyTravelSpeeds = WeeklyTravelSpeeds.Select(s =>
            {
                var travelSpeed = new NetworkArcWeeklyTravelSpeed();
                return s.PrepareItem(ref travelSpeed);
            }).ToArray());
        }

        private static NetworkStreet StreetOf(NetworkArc arc, int index)
        {
            // For example, index 2 on a street with one entry adds two empty entries, giving
            // three. The array is written back even when nothing was added.
            var streets = (arc.Streets ?? new NetworkStreet[0]).ToList();
            while (streets.Count <= index)
            {
                streets.Add(new NetworkStreet());
            }
            arc.Streets = streets.ToArray();
            return streets[index];
        }

        private static NetworkTravelRule CommercialRule(NetworkArc arc)
        {
            // Finds the first rule whose first constraint is commercial; rules without constraints
            // are skipped.
            return arc.TravelRules == null ? null : arc.TravelRules.FirstOrDefault(r => r.VehicleConstraints != null &&
                r.VehicleConstraints.Any() && r.VehicleConstraints[0].Type == NetworkVehicleConstraintType.Commercial);
        }

        private static NetworkTravelRule HazmatRule(NetworkArc arc)
        {
            // Same search for hazmat, which also requires HazmatInfo so the ProhibitedHazmats
            // getter can read Types.
            return arc.TravelRules == null ? null : arc.TravelRules.FirstOrDefault(r => r.VehicleConstraints != null &&
                r.VehicleConstraints.Any() && r.VehicleConstraints[0].Type == NetworkVehicleConstraintType.Hazmat && r.VehicleConstraints[0].HazmatInfo != null);
        }

        private bool HasHazmat(NetworkHazmatTypeFlags hazmatClass)
        {
            // For example, with Class1|Class3 prohibited, Class3 reads true and Class2 false.
            return (ProhibitedHazmats & hazmatClass) == hazmatClass;
        }

        private void SetHazmat(NetworkHazmatTypeFlags hazmatClass, bool prohibited)
        {
            // Reads the shown street's set and writes the whole new set: clearing Class3 from
            // Class1|Class3 writes Class1. In replace mode every street gets that whole set, not
            // just the one class.
            ProhibitedHazmats = prohibited ? ProhibitedHazmats | hazmatClass : ProhibitedHazmats & ~hazmatClass;
        }

        private void FireRequestClose(object view)
        {
            // Cleared before the event, so a listener closing the view sees no unsaved changes;
            // the command's view argument is passed through.
            HasUnsavedChanges = false;
            if (RequestClose != null)
            {
                RequestClose(view);
            }
        }

        #endregion
    }
}
