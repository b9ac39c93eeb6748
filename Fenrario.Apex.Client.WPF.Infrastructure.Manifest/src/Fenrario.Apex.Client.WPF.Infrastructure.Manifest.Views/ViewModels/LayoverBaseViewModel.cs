using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    ///   Represents base class for view model which can manipulate layovers.
    /// </summary>
    public class LayoverBaseViewModel : EditableViewModel
    {
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
        private bool _suggestLayoversHasExecuted;
        private LayoverDepartureType _departureType;
        private LayoverLocation _currentLocationToIncludeWithSuggestions;
        private List<LayoverLocation> _layoverLocationsToIncludeWithSuggestions;
        private SuggestLayoverResult.Suggestion _selectedLayoverSuggestion;
        private bool _showSuggestionResultTimes;
        private bool _showAdditionalCost;
        private string _currentLocationToIncludeWithSuggestionsLookupText;
        private TimeSpan? _duration;
        private DateTime? _departureOrArrivalTime;
        private bool _isPaid;
        private readonly ICustomLogger _logger;
        private PlacementType _placement;

        public BaseDialogView DialogView { get; set; }


        /// <summary>
        /// An unique Entity Key for the Stop.
        /// </summary>
        public long AssociatedStopEntityKey { get; set; }

        public string AssociatedStopDescription { get; set; }

        /// <summary>
        ///   An instance of the location which this attached layover uses to calculate it's suggestions.
        /// </summary>
        public LayoverLocation InitialLocation { get; set; }

        public DomainInstance AssociatedRouteDomainInstance { get; set; }

        public bool IsTemplate { get; set; }

        public bool IsNew { get; set; }
        
        public ICommand SaveCommand { get; set; }

        /// <summary>
        ///   Gets or sets if this layover is paid.
        /// </summary>
        public bool IsPaid
        {
            get { return _isPaid; }
            set
            {
                if (_isPaid != value)
                {
                    _isPaid = value;
                    OnPropertyChanged("IsPaid");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the departure type value.
        /// </summary>
        public LayoverDepartureType DepartureType
        {
            get { return _departureType; }
            set
            {
                if (_departureType != value)
                {
                    _departureType = value;
                    // Changing the departure marks suggestions as stale, so
                    // NoSuggestionsInfoString stays empty until suggestions are requested again.
                    _suggestLayoversHasExecuted = false;
                    OnPropertyChanged("DepartureType");

                    // This property is required for specific styling within the view.
                    OnPropertyChanged("IsDurationDepartureType");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the departure's duration value.
        /// </summary>
        public TimeSpan? Duration
        {
            get { return _duration; }
            set
            {
                if (_duration != value)
                {
                    _duration = value;
                    _suggestLayoversHasExecuted = false;
                    CheckValidity();
                    OnPropertyChanged("Duration", true, needsValidation: true);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the departure's departure/arrival time value.
        /// </summary>
        public DateTime? DepartureOrArrivalTime
        {
            get { return _departureOrArrivalTime; }
            set
            {
                if (_departureOrArrivalTime != value)
                {
                    _departureOrArrivalTime = value;
                    _suggestLayoversHasExecuted = false;
                    CheckValidity();
                    OnPropertyChanged("DepartureOrArrivalTime", true, needsValidation: true);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the placement type value.
        /// </summary>
        public PlacementType Placement
        {
            get { return _placement; }
            set
            {
                if (_placement != value)
                {
                    // These dependent properties are all computed from _placement, so each one
                    // must be raised here.
                    _placement = value;
                    OnPropertyChanged("Placement");
                    OnPropertyChanged("SuggestionsInfoString");
                    OnPropertyChanged("NoSuggestionsInfoString");

                    //These properties allow us to style the control based on the placement type
                    OnPropertyChanged("IsAttached");
                    OnPropertyChanged("IsDetached");
                    OnPropertyChanged("IsAttachedIndeterminate");
                }
            }
        }

        /// <summary>
        ///   Gets a value indicating whether the placement type is <see cref="PlacementType.Attached" />.
        /// </summary>
        public bool IsAttached
        {
            get { return _placement == PlacementType.Attached; }
        }

        /// <summary>
        ///   Gets a value indicating whether the placement type is a <see cref="LayoverStop" />
        /// </summary>
        public bool IsLayoverStop
        {
            get 
            {
                // Exact type match, so a subclass of LayoverStopViewModel yields false. DialogView
                // and its DialogViewModel must be set before this is read.
                if (DialogView.DialogViewModel.GetType() == typeof(LayoverStopViewModel))
                {
                    return true;
                }

                return false; 
            }
        }
 

        /// <summary>
        ///   Gets a value indicating whether the placement type is <see cref="PlacementType.AttachedIndeterminate" />.
        /// </summary>
        public bool IsAttachedIndeterminate
        {
            get { return _placement == PlacementType.AttachedIndeterminate; }
        }

        /// <summary>
        ///   Gets a value indicating whether the placement type is <see cref="PlacementType.Detached" />.
        /// </summary>
        public bool IsDetached
        {
            get { return _placement == PlacementType.Detached; }
        }

        /// <summary>
        ///   Gets a value indicating whether the departure type is duration.
        ///   This property is used for the view logic (hide/show duration timespan container).
        /// </summary>
        public bool IsDurationDepartureType
        {
            get { return DepartureType == LayoverDepartureType.FixedDuration; }
        }

        /// <summary>
        ///   Gets the composed departure.
        /// </summary>
        public LayoverDeparture Departure
        {
            // Returns null when the value required by the selected type is missing, for example
            // FixedDuration with no Duration. Both time-based kinds are converted to xsd time
            // form.
            get
            {
                if (DepartureType == LayoverDepartureType.FixedDuration && Duration != null)
                {
                    return new FixedDurationLayover { Duration = Duration.Value };
                }
                if (DepartureType == LayoverDepartureType.FixedArrival && DepartureOrArrivalTime != null)
                {
                    return new FixedArrivalAtNextStopLayover
                    {
                        ArrivalAtNextStop = DateTimeTool.DateTimeToXsdTime(DepartureOrArrivalTime)
                    };
                }
                if (DepartureType == LayoverDepartureType.FixedDeparture && DepartureOrArrivalTime != null)
                {
                    return new FixedDepartureLayover
                    {
                        DepartureTime = DateTimeTool.DateTimeToXsdTime(DepartureOrArrivalTime)
                    };
                }
                return null;
            }
        }

        /// <summary>
        ///   Gets or sets the current location to include with suggestions.
        /// </summary>
        public LayoverLocation CurrentLocationToIncludeWithSuggestions
        {
            get { return _currentLocationToIncludeWithSuggestions; }
            set
            {
                if (!Equals(_currentLocationToIncludeWithSuggestions, value))
                {
                    _currentLocationToIncludeWithSuggestions = value;
                    OnPropertyChanged("CurrentLocationToIncludeWithSuggestions");
                    // Deferred query, so it is evaluated against the list when Contains runs
                    // below.
                    var locationKeys = from l in _layoverLocationsToIncludeWithSuggestions
                                       select l.EntityKey;

                    // Null clears every accumulated location. A non-null value is appended only if
                    // no location with the same EntityKey is already in the list.
                    if (value == null)
                    {
                        _layoverLocationsToIncludeWithSuggestions.Clear();
                    }
                    else if (!_layoverLocationsToIncludeWithSuggestions.Any() ||
                             !locationKeys.Contains(value.EntityKey))
                    {
                        _layoverLocationsToIncludeWithSuggestions.Add(value);
                    }

                    // Passes the list as a non-null parameter, which makes SuggestLayoversExecute
                    // request 0 extra suggestions when the list is non-empty. After a clear, the
                    // list is empty and the request stays at 10.
                    SuggestLayoverLocationsCommand.Execute(_layoverLocationsToIncludeWithSuggestions);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the current location to include with suggestions lookup text.
        /// </summary>
        public string CurrentLocationToIncludeWithSuggestionsLookupText
        {
            get { return _currentLocationToIncludeWithSuggestionsLookupText; }
            set
            {
                if (_currentLocationToIncludeWithSuggestionsLookupText != value)
                {
                    _currentLocationToIncludeWithSuggestionsLookupText = value;
                    OnPropertyChanged("CurrentLocationToIncludeWithSuggestionsLookupText");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the selected layover suggestion.
        /// </summary>
        public SuggestLayoverResult.Suggestion SelectedLayoverSuggestion
        {
            get { return _selectedLayoverSuggestion; }
            set
            {
                if (_selectedLayoverSuggestion != value)
                {
                    _selectedLayoverSuggestion = value;
                    OnPropertyChanged("SelectedLayoverSuggestion");
                    OnPropertyChanged("SuggestionsInfoString");
                    OnPropertyChanged("NoSuggestionsInfoString");
                }
            }
        }

        /// <summary>
        ///   Gets the suggestions information string.
        /// </summary>
        public string SuggestionsInfoString
        {
            get
            {
                // Shown only for a detached placement whose selected suggestion is a different
                // location from InitialLocation, or when there is no InitialLocation.
                if (SelectedLayoverSuggestion != null
                    && IsDetached
                    && (InitialLocation == null ||
                    SelectedLayoverSuggestion.LayoverLocationEntityKey != InitialLocation.EntityKey))
                {
                    return string.Format(LayoverEditView.SelectedSuggestionInfoText,
                                   SelectedLayoverSuggestion.LayoverLocationIdentifier,
                                   SelectedLayoverSuggestion.LayoverLocationDescription,
                                   AssociatedStopDescription);
                }

                return string.Empty;
            }
        }

        /// <summary>
        ///   Gets the suggestions information string.
        /// </summary>
        public string NoSuggestionsInfoString
        {
            get
            {
                // Shown only after a suggestion request since the departure last changed, and only
                // when that request left nothing selected.
                if (IsDetached && _suggestLayoversHasExecuted && SelectedLayoverSuggestion == null)
                {
                    return LayoverEditView.NoSelectedSuggestionInfoText;
                }

                return string.Empty;
            }
        }

        /// <summary>
        ///   Gets or sets whether to show the suggestions results times.
        /// </summary>
        public bool ShowSuggestionResultTimes
        {
            get { return _showSuggestionResultTimes; }
            set
            {
                if (_showSuggestionResultTimes != value)
                {
                    _showSuggestionResultTimes = value;
                    OnPropertyChanged("ShowSuggestionResultTimes");
                }
            }
        }

        /// <summary>
        ///   Gets or sets whether to show the additional cost of a suggestion result.
        /// </summary>
        public bool ShowAdditionalCost
        {
            get { return _showAdditionalCost; }
            set
            {
                if (_showAdditionalCost != value)
                {
                    _showAdditionalCost = value;
                    OnPropertyChanged("ShowAdditionalCost");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the current suggestion results.
        /// </summary>
        public ObservableCollection<SuggestLayoverResult.Suggestion> SuggestionResults { get; set; }

        /// <summary>
        ///   Gets or sets the available departure types.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, LayoverDepartureType>> AvailableDepartureTypesCollection { get; set; }

        /// <summary>
        ///   Gets the command to execute suggestions get.
        /// </summary>
        public ICommand SuggestLayoverLocationsCommand { get; private set; }

        /// <summary>
        ///   Occurs when suggestions changed.
        /// </summary>
        public event EventHandler SuggestionsChanged;

        /// <summary>
        ///   Initializes a new instance of the <see cref="LayoverBaseViewModel" /> class.
        /// </summary>
        /// <param name="routeManipulationService">The route manipulation service.</param>
        /// <param name="routeTemplateManipulationService">The route template manipulation service.</param>
        /// <param name="customLogger">The custom logger.</param>
        public LayoverBaseViewModel(IRouteManipulationService routeManipulationService, IRouteTemplateManipulationService routeTemplateManipulationService, ICustomLogger customLogger)
        {
            _logger = customLogger;
            _logger.SetLoggerName(GetType());
            _routeManipulationService = routeManipulationService;
            _routeTemplateManipulationService = routeTemplateManipulationService;
            SuggestLayoverLocationsCommand = new DelegateCommandEx(SuggestLayoversExecute, CanSuggestLayoversExecute, _logger, true);
            // The include list is never reassigned after this, so the setter and the suggest
            // command always share this one instance.
            _layoverLocationsToIncludeWithSuggestions = new List<LayoverLocation>();
            SuggestionResults = new ObservableCollection<SuggestLayoverResult.Suggestion>();
            ShowSuggestionResultTimes = true;
            ShowAdditionalCost = true;
        }

        /// <summary>
        ///   Checks if view model can be saved.
        /// </summary>
        /// <returns>True if view model can save.</returns>
        public bool CanSave()
        {
            // A new layover needs a stop key other than 0, and a detached layover needs at least
            // one suggestion result. For example, an existing detached layover with no results
            // cannot be saved.
            return ((AssociatedStopEntityKey != 0) || (!IsNew)) && (!IsDetached || SuggestionResults.Any());
        }

        /// <summary>
        ///   Evaluates if suggest command can be executed.
        /// </summary>
        /// <param name="o">The object.</param>
        /// <returns>True if can be executed.</returns>
        public bool CanSuggestLayoversExecute(object o)
        {
            // Suggestions are only available for detached placements.
            return IsDetached;
        }

        /// <summary>
        ///   Executes suggestions retrieving operation.
        /// </summary>
        public void SuggestLayoversExecute(object o)
        {
            // On the first request for an existing layover, the include list is seeded with
            // InitialLocation so the current location appears among the suggestions.
            if(!IsNew && !_suggestLayoversHasExecuted)
            {
                if(!_layoverLocationsToIncludeWithSuggestions.Any() && InitialLocation !=null)
                    _layoverLocationsToIncludeWithSuggestions.Add(InitialLocation);
            }

            int maximumElementsToSuggest = 10;

            // A request made with a parameter and explicit locations asks for 0 extra suggestions
            // instead of 10.
            if (o != null && _layoverLocationsToIncludeWithSuggestions.Any())
                maximumElementsToSuggest = 0;

            SuggestLayoverResult result = null;
            // The template service takes no IsPaid argument.
            if (IsTemplate)
            {
                result = _routeTemplateManipulationService.SuggestRouteTemplateLayovers(Departure, AssociatedStopEntityKey,
                                                                          AssociatedRouteDomainInstance,
                                                                          _layoverLocationsToIncludeWithSuggestions,
                                                                          maximumElementsToSuggest);
            }
            else
            {
                result = _routeManipulationService.SuggestRouteLayovers(Departure, AssociatedStopEntityKey,
                                                                        AssociatedRouteDomainInstance,
                                                                        _layoverLocationsToIncludeWithSuggestions, IsPaid,
                                                                        maximumElementsToSuggest);
            }

            // Set even when the result is null or empty, so NoSuggestionsInfoString can then
            // appear.
            _suggestLayoversHasExecuted = true;

            // New suggestions are merged into SuggestionResults rather than replacing it, so
            // entries from earlier requests remain.
            if (result != null && result.Suggestions.Any())
            {
                // Captured so the selection can be restored by key after its instance is replaced.
                SuggestLayoverResult.Suggestion selectedSuggestionPriorToRequest = _selectedLayoverSuggestion;

                result.Suggestions.ForEach(s =>
                {
                    // If the suggestion was for the current location to include with suggestions,
                    // remove the prior one if found and insert this as the first suggestion
                    if (o != null &&
                        CurrentLocationToIncludeWithSuggestions != null &&
                        CurrentLocationToIncludeWithSuggestions.EntityKey == s.LayoverLocationEntityKey)
                    {
                        var priorResult = SuggestionResults.FirstOrDefault(er =>
                            er.LayoverLocationEntityKey == CurrentLocationToIncludeWithSuggestions.EntityKey);

                        if (priorResult != null)
                            SuggestionResults.Remove(priorResult);

                        // The requested location is moved to the top, and any older entry for it
                        // is dropped.
                        SuggestionResults.Insert(0, s);
                    }
                    else
                    {
                        // The presentation data source is a LayoverSuggestion object, which doesn't override
                        // equals. As such, there is a performance issue here where every suggestion result
                        // returned forces the presentation to incorrectly think a new selection was made.
                        // Here, we're checking to see if the suggestion is already found within the results, 
                        // and replace it if we find it instead of outright replacing the whole list.
                        var existingResult = SuggestionResults.FirstOrDefault(er => er.LayoverLocationEntityKey == s.LayoverLocationEntityKey);
                        if (existingResult != null)
                        {
                            // Inserting before the old entry and then removing it keeps the
                            // position. For example, an entry at index 2 gets the new item at 2,
                            // the old one shifts to 3 and is removed.
                            SuggestionResults.Insert(SuggestionResults.IndexOf(existingResult), s);
                            SuggestionResults.Remove(existingResult);
                        }
                        else
                        {
                            SuggestionResults.Add(s);
                        }
                    }
                });

                // Assigns the field rather than the property, so no SelectedLayoverSuggestion
                // change is raised here. Only the info strings are raised below.
                if (o != null && CurrentLocationToIncludeWithSuggestions != null)
                    _selectedLayoverSuggestion = SuggestionResults.FirstOrDefault(sr => sr.LayoverLocationEntityKey == CurrentLocationToIncludeWithSuggestions.EntityKey);
                else if (selectedSuggestionPriorToRequest != null)
                    _selectedLayoverSuggestion = SuggestionResults.FirstOrDefault(sr => sr.LayoverLocationEntityKey == selectedSuggestionPriorToRequest.LayoverLocationEntityKey);
            }

            FireSuggestionsChanged();
            OnPropertyChanged("SuggestionsInfoString");
            OnPropertyChanged("NoSuggestionsInfoString");
        }

        /// <summary>
        ///   Fires the <see cref="SuggestionsChanged" /> event.
        /// </summary>
        private void FireSuggestionsChanged()
        {
            // The null check covers the case where no handler is subscribed.
            if (SuggestionsChanged != null)
                SuggestionsChanged(this, new EventArgs());
        }

        public override ValidationResult Validate()
        {
            // A failing LayoverStopViewModel validation is returned directly, and base validation
            // runs only if it passes.
            if (DialogView.DialogViewModel != null && IsLayoverStop)
            {
                var validationResult = (DialogView.DialogViewModel as LayoverStopViewModel).Validate();

                if (!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            return base.Validate();
        }
    }
}
