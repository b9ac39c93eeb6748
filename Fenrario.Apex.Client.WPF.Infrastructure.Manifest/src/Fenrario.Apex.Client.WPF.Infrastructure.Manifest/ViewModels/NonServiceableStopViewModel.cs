/*
 * Drives the dialog that inserts or edits a break on a route. Populate copies the stop's position,
 * timing and state into change-notifying properties, derives the break length from its arrival and
 * departure times and sets the dialog title; PrepareItem copies most of these back onto an entity.
 * Saving calls the route manipulation service on the calling thread to add or update the break,
 * then raises RequestClose and disposes the view model; cancelling only closes. IsNew is set only
 * in Populate for a new entity and decides between add and update.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Represents an EntityViewModel for the NonServiceableStop entity.
    /// </summary>
    public class NonServiceableStopViewModel : EntityViewModel<NonServiceableStop>, IDialogViewModel
    {
        /// <summary>
        /// Backing fields for the bound properties below. _route has no public property: it is kept
        /// from Populate and written back in PrepareItem.
        /// </summary>
        private bool _paid;
        private PlacementType _placement;
        private DateTime? _arrivalTime;
        private Coordinate _coordinate;
        private DateTime? _departureTime;
        private Distance _distanceTo;
        private Int32 _index;
        private DateTime? _plannedArrivalTime;
        private DateTime? _plannedDepartureTime;
        private Distance _plannedDistanceTo;
        private Int32? _plannedIndex;
        private TimeSpan? _plannedTravelTimeTo;
        private StopState _state;
        private TimeSpan? _travelTimeTo;
        private TimeSpan? _duration;
        private Route _route;
    	private bool _isCancelled;


        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Constructor for NonServiceableStopViewModel.
        /// </summary>
        public NonServiceableStopViewModel(IUnityContainer container, IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;

            _logger = customLogger;
            // The logger is named after the runtime type and is handed to both commands.
            _logger.SetLoggerName(GetType());
            SaveCommand = new DelegateCommandEx(SaveBreakExecute, CanSaveBreakExecute, _logger);
            Close = new DelegateCommandEx(CancelBreakEditExecute, CanCancelBreakEditExecute, _logger);
            // A new break is placed inline unless a caller sets PlacementPosition before saving.
            PlacementPosition = OnStopPlacement.Position.Inline;
        }

        /// <summary>
        /// Each property below raises OnPropertyChanged only when its value actually changes, so
        /// setting the same value twice notifies only once.
        /// </summary>
        public bool Paid
        {
            get { return _paid; }
            set
            {
                if (_paid != value)
                {
                    _paid = value;
                    OnPropertyChanged("Paid");
                }
            }
        }

        /// <summary>
        /// Placement is copied onto the entity by PrepareItem. Populate does not load it, so it
        /// starts at the enum's default value.
        /// </summary>
        public PlacementType Placement
        {
            get { return _placement; }
            set
            {
                if (_placement != value)
                {
                    _placement = value;
                    OnPropertyChanged("Placement");
                }
            }
        }

        public DateTime? ArrivalTime
        {
            get { return _arrivalTime; }
            set
            {
                if (_arrivalTime != value)
                {
                    _arrivalTime = value;
                    OnPropertyChanged("ArrivalTime");
                }
            }
        }

        public Coordinate Coordinate
        {
            get { return _coordinate; }
            set
            {
                if (_coordinate != value)
                {
                    _coordinate = value;
                    OnPropertyChanged("Coordinate");
                }
            }
        }

        public DateTime? DepartureTime
        {
            get { return _departureTime; }
            set
            {
                if (_departureTime != value)
                {
                    _departureTime = value;
                    OnPropertyChanged("DepartureTime");
                }
            }
        }

        public Distance DistanceTo
        {
            get { return _distanceTo; }
            set
            {
                if (_distanceTo != value)
                {
                    _distanceTo = value;
                    OnPropertyChanged("DistanceTo");
                }
            }
        }

        public Int32 Index
        {
            get { return _index; }
            set
            {
                if (_index != value)
                {
                    _index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        public DateTime? PlannedArrivalTime
        {
            get { return _plannedArrivalTime; }
            set
            {
                if (_plannedArrivalTime != value)
                {
                    _plannedArrivalTime = value;
                    OnPropertyChanged("PlannedArrivalTime");
                }
            }
        }

        public DateTime? PlannedDepartureTime
        {
            get { return _plannedDepartureTime; }
            set
            {
                if (_plannedDepartureTime != value)
                {
                    _plannedDepartureTime = value;
                    OnPropertyChanged("PlannedDepartureTime");
                }
            }
        }

        public Distance PlannedDistanceTo
        {
            get { return _plannedDistanceTo; }
            set
            {
                if (_plannedDistanceTo != value)
                {
                    _plannedDistanceTo = value;
                    OnPropertyChanged("PlannedDistanceTo");
                }
            }
        }

        public Int32? PlannedIndex
        {
            get { return _plannedIndex; }
            set
            {
                if (_plannedIndex != value)
                {
                    _plannedIndex = value;
                    OnPropertyChanged("PlannedIndex");
                }
            }
        }

        public TimeSpan? PlannedTravelTimeTo
        {
            get { return _plannedTravelTimeTo; }
            set
            {
                if (_plannedTravelTimeTo != value)
                {
                    _plannedTravelTimeTo = value;
                    OnPropertyChanged("PlannedTravelTimeTo");
                }
            }
        }

        public StopState State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }

        public TimeSpan? TravelTimeTo
        {
            get { return _travelTimeTo; }
            set
            {
                if (_travelTimeTo != value)
                {
                    _travelTimeTo = value;
                    OnPropertyChanged("TravelTimeTo");
                }
            }
        }

        /// <summary>
        /// Duration is the break length that saving passes as Duration.Value. The change check
        /// reads through the getter, which returns the same backing field.
        /// </summary>
        public TimeSpan? Duration
        {
            get { return _duration; }
            set
            {
                if (Duration != value)
                {
                    _duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Populate sets this to true for a new entity, and nothing here resets it. It selects
        /// AddBreak over UpdateBreak and decides whether saving needs an AssociatedStop.
        /// </summary>
        public bool IsNew { get; set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand Close { get; private set; }

        public event Action<object> RequestClose;

        /// <summary>
        /// The entity passed to Populate, which is handed to UpdateBreak when an existing break is
        /// saved.
        /// </summary>
        public NonServiceableStop NonServiceableStop { get; set; }

        public bool IsCancelled
        {
            get { return _isCancelled; }
            set
            {
                if (_isCancelled != value)
                {
                    _isCancelled = value;
                    OnPropertyChanged("IsCancelled");
                }
            }
        }

        /// <summary>
        /// The stop a new break is placed against. AddBreak also takes the break's time zone from
        /// it.
        /// </summary>
        public Stop AssociatedStop { get; set; }

        public OnStopPlacement.Position PlacementPosition { get; set; }

        private bool CanCancelBreakEditExecute(object o)
        {
            return true;
        }

        private void CancelBreakEditExecute(object o)
        {
            FireRequestClose(o);
        }

        private bool CanSaveBreakExecute(object o)
        {
            // Save needs pending changes and a duration, and a new break also needs the stop it is
            // inserted at. A new break with Duration 00:00 and an AssociatedStop passes once
            // HasUnsavedChanges is true. A null Duration, as set for an edited break that lacks a
            // time, keeps Save disabled.
            return HasUnsavedChanges
                    && Duration.HasValue
                    && (AssociatedStop != null || !IsNew);
        }

        private void SaveBreakExecute(object o)
        {
            
            // Duration.Value and AssociatedStop.TimeZone depend on what CanSaveBreakExecute
            // checks: a value for Duration and, for a new break, an AssociatedStop. The call runs
            // on the calling thread, so the dialog closes only after the service returns. If the
            // service throws, the close is skipped.
            if (IsNew)
            {_routeManipulationService.AddBreak(AssociatedStop, Coordinate, AssociatedStop.TimeZone, Duration.Value, Paid, PlacementPosition);}
            else
            {_routeManipulationService.UpdateBreak(NonServiceableStop, Duration.Value, Paid);}
            FireRequestClose(o);
        }

        /// <summary>
        /// Raises the RequestClose event.
        /// </summary>
        private void FireRequestClose(object o)
        {
            // Listeners are notified before Dispose runs, so handlers still see the view model's
            // state.
            if (RequestClose != null)
            {
                RequestClose(o);
            }

            Dispose();
        }

        /// <summary>
        /// Populates the view model with data.
        /// </summary>
        /// <param name="item"><see cref="NonServiceableStop"/> item.</param>
        /// <param name="editState">Edit state of the view.</param>
        /// <param name="existingEntities">Collection containing the existing <see cref="NonServiceableStop"/> objects</param>
        /// <remarks>If populating a child view, ensure any entity collections are populated BEFORE calling the base method.</remarks>
        public override void Populate(NonServiceableStop item, EntityEditState editState, Collection<NonServiceableStop> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);
            // The entity is kept for UpdateBreak and its route for PrepareItem. PrepareItem passes
            // the copied position, timing and state fields back unchanged.
            NonServiceableStop = item;
        	Coordinate = item.Coordinate;
        	Index = item.Index;
        	PlannedArrivalTime = item.PlannedArrivalTime;
        	PlannedDepartureTime = item.PlannedDepartureTime;
        	PlannedDistanceTo = item.PlannedDistanceTo;
        	PlannedIndex = item.PlannedIndex;
        	PlannedTravelTimeTo = item.PlannedTravelTimeTo;
        	State = item.State;
        	TravelTimeTo = item.TravelTimeTo;
            _route = item.Route;
            // A new break starts unpaid with a zero-length duration and the insert title. An
            // existing break uses the edit title and its stored paid flag.
            if (editState == EntityEditState.New)
            {
                IsNew = true;
                Paid = false;
                Duration = new TimeSpan();
                TitleInfo.Title = ProjectResources.InsertBreakTitle;
            }
            else
            {
                TitleInfo.Title = ProjectResources.EditBreakTitle;
                Paid = item.Paid;
                // Duration is departure minus arrival, so an arrival of 12:00 and a departure of
                // 12:30 give 00:30. If either time is missing, Duration is null, which disables
                // Save.
                if (item.DepartureTime != null && item.ArrivalTime != null)
                {Duration = item.DepartureTime.Value.Subtract(item.ArrivalTime.Value);}
                else
                {Duration = null;}
            }
            // HasUnsavedChanges is cleared after every property assignment above, so the dialog
            // opens with no pending changes.
            IsCancelled = item.IsCancelled;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares a given item for saving by syncing it with specific information from the current view
        /// </summary>
        /// <param name="item">item</param>
        public override void PrepareItem(ref NonServiceableStop item)
        {
            // Copies the position, timing and state fields loaded in Populate, the kept route, the
            // paid flag and the placement onto the item, then marks the view as saved.
            base.PrepareItem(ref item);
            item.Coordinate = Coordinate;
        	item.Index = Index;
        	item.PlannedArrivalTime = PlannedArrivalTime;
        	item.PlannedDepartureTime = PlannedDepartureTime;
        	item.PlannedDistanceTo = PlannedDistanceTo;
        	item.PlannedIndex = PlannedIndex;
        	item.PlannedTravelTimeTo = PlannedTravelTimeTo;
        	item.State = State;
        	item.TravelTimeTo = TravelTimeTo;
            item.Route = _route;
            item.Paid = Paid;
            item.Placement = Placement;
            HasUnsavedChanges = false;
        }

        #region Dialog Functionality
        /// <summary>
        /// Validates the view model.
        /// </summary>
        /// <returns>Always null.</returns>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            return null;
        }

        #endregion
    }
}
