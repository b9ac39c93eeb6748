/*
 * Backs the dialog that inserts or edits a layover on a route stop. It mirrors the template dialog
 * but works on Stop and LayoverStop and saves through the route service. Populate fills a
 * LayoverBaseViewModel with the departure choices, placement, timing and location, and links the
 * associated stop; PrepareItem copies these back before AddLayoverStop or UpdateLayoverStop runs.
 * Validate adds multi-day routing checks: when the route enables them, the duration, the fixed
 * departure time or the arrival time at the next stop must fall inside the route's
 * minimum-to-maximum layover window. IsValidTime and ValidationErrorString expose the outcome to
 * the view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class LayoverStopViewModel : EntityViewModel<LayoverStop>, IDialogViewModel
    {
        #region Fields -----------------------------------------------------------------------------------------------

        private readonly ICustomLogger _logger;
        private readonly IRouteManipulationService _routeManipulationService;
        private Stop _associatedStop;
        /// <summary>
        /// Starts true, so a fresh dialog shows no time error before Validate runs.
        /// </summary>
        private bool _isValidTime;

        #endregion

        public LayoverStopViewModel(IRouteManipulationService routeManipulationService,
            IRouteTemplateManipulationService routeTemplateManipulationService, ICustomLogger customLogger)
        {
            _logger = customLogger;
            _logger.SetLoggerName(GetType());

            _routeManipulationService = routeManipulationService;
            _isValidTime = true;
            // The editor is built with its default options, unlike the template dialog, so the
            // cost and suggestion-time displays keep BaseViewModel's defaults.
            BaseViewModel = new LayoverBaseViewModel(_routeManipulationService, routeTemplateManipulationService, customLogger);
            // The editor's own save control runs SaveLayoverExecute through this shared command,
            // and it is enabled only while BaseViewModel.CanSave() holds.
            SaveCommand = new DelegateCommandEx(SaveLayoverExecute, CanSaveLayoverExecute, _logger);
            BaseViewModel.SaveCommand = SaveCommand;
            Close = new DelegateCommandEx(CancelLayoverEditExecute, CanCancelLayoverEditExecute, _logger);
        }

        #region --------------------------------------- Public -------------------------------------------------------

        #region Members

        public LayoverBaseViewModel BaseViewModel { get; set; }

        public LayoverStop LayoverStop { get; set; }

        /// <summary>
        /// Only a changed stop is pushed into BaseViewModel, which receives the stop's key, its
        /// text and its route's domain instance.
        /// </summary>
        public Stop AssociatedStop
        {
            get { return _associatedStop; }
            set
            {
                if (!Equals(_associatedStop, value))
                {
                    _associatedStop = value;
                    if (BaseViewModel != null)
                    {
                        BaseViewModel.AssociatedStopEntityKey = _associatedStop.EntityKey;
                        BaseViewModel.AssociatedStopDescription = _associatedStop.ToString();
                        BaseViewModel.AssociatedRouteDomainInstance = _associatedStop.Route.DomainInstance;
                    }
                }
            }
        }

        /// <summary>
        /// A change notification is raised only on a real change, even though Validate assigns this
        /// property on every call.
        /// </summary>
        public bool IsValidTime
        {
            get { return _isValidTime; }
            set
            {
                if (_isValidTime != value)
                {
                    _isValidTime = value;
                    OnPropertyChanged("IsValidTime");
                }
            }
        }

        #endregion

        public ICommand SaveCommand { get; private set; }
        public ICommand Close { get; private set; }

        public event Action<object> RequestClose;

        #endregion

        #region ------------------------------------------ Private ---------------------------------------------------

        #region Methods

        private bool CanCancelLayoverEditExecute(object o)
        {
            return true;
        }

        private void CancelLayoverEditExecute(object o)
        {
            FireRequestClose(o);
        }

        private bool CanSaveLayoverExecute(object o)
        {
            return BaseViewModel.CanSave();
        }

        private void SaveLayoverExecute(object o)
        {
            // PrepareItem may replace the local through ref, and the service receives whatever it
            // holds afterwards.
            var layoverStop = LayoverStop;
            PrepareItem(ref layoverStop);

            if (BaseViewModel.IsNew)
            {
                _routeManipulationService.AddLayoverStop(AssociatedStop, layoverStop);
            }
            else
            {
                _routeManipulationService.UpdateLayoverStop(layoverStop);
            }

            FireRequestClose(o);
        }

        /// <summary>
        /// Handlers run before Dispose, so they still see a live view model; save and cancel both
        /// end here.
        /// </summary>
        private void FireRequestClose(object o)
        {
            if (RequestClose != null)
            {
                RequestClose(o);
            }

            Dispose();
        }

        /// <summary>
        /// A new departure-type collection is built on every call, so repeated calls do not
        /// duplicate entries.
        /// </summary>
        public override void Populate(LayoverStop item, EntityEditState editState,
            Collection<LayoverStop> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            LayoverStop = item;
            BaseViewModel.AvailableDepartureTypesCollection =
                new ObservableCollection<KeyValuePair<string, LayoverDepartureType>>();

            // True only when the route's LastStopIsDestination flag is set and the associated stop
            // is its final stop by EntityKey; e.g. stops A, B, C with C associated gives true, and
            // FixedArrival is then left out of the choices.
            var isLastValidDestination = false;
            if (item.AssociatedStop != null)
            {
                Stop lastStop = item.AssociatedStop.Route.Stops.LastOrDefault();
                isLastValidDestination = item.AssociatedStop.Route.LastStopIsDestination &&
                                         lastStop != null && lastStop.EntityKey == item.AssociatedStop.EntityKey;
            }

            //excluding Depart at on the last destination
            if (isLastValidDestination)
            {
                foreach(var kvp in LayoverDepartureTypeExtensions.LayoverDepartureTypeCollection)
                {
                    if (kvp.Value != LayoverDepartureType.FixedArrival)
                    {
                        BaseViewModel.AvailableDepartureTypesCollection.Add(kvp);                        
                    }
                }
            }
            else
            {
                //including all
                foreach (var kvp in LayoverDepartureTypeExtensions.LayoverDepartureTypeCollection)
                {
                    BaseViewModel.AvailableDepartureTypesCollection.Add(kvp);
                }
            }

            // Unlike the template dialog, the departure type is preset only for new layovers; the
            // edit branch derives it from the stored Departure.
            if (editState == EntityEditState.New)
            {
                BaseViewModel.IsNew = true;
                TitleInfo.Title = ProjectResources.InsertLayoverCaption;
                BaseViewModel.Placement = PlacementType.Attached;
                //setting departure type
                if (LayoverStop.Departure == null || LayoverStop.Departure is FixedDurationLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedDuration;
                }
                else if (LayoverStop.Departure is FixedDepartureLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedDeparture;
                }
                else if (LayoverStop.Departure is FixedArrivalAtNextStopLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedArrival;
                }
                BaseViewModel.Duration = new TimeSpan();
                BaseViewModel.DepartureOrArrivalTime = new DateTime();
                AssociatedStop = item.AssociatedStop;
            }
            else
            {
                BaseViewModel.IsNew = false;
                TitleInfo.Title = ProjectResources.EditLayoverCaption;
                // Paid and Placement are read through NonServiceableStop, and this Placement is
                // the editor's own PlacementType, so no mapping is needed.
                BaseViewModel.IsPaid = ((NonServiceableStop)item).Paid;
                BaseViewModel.Placement = ((NonServiceableStop)item).Placement;

                if (item.Departure is FixedDurationLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedDuration;
                    BaseViewModel.Duration = ((FixedDurationLayover)item.Departure).Duration;
                    BaseViewModel.DepartureOrArrivalTime = new DateTime();
                }
                else if (item.Departure is FixedDepartureLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedDeparture;
                    // The stored XSD time is converted to DateTime for editing, and Duration is
                    // zeroed so only one timing field carries data.
                    BaseViewModel.DepartureOrArrivalTime =
                        DateTimeTool.XsdTimeToDateTime((item.Departure as FixedDepartureLayover).DepartureTime);
                    BaseViewModel.Duration = new TimeSpan();
                }
                else if (item.Departure is FixedArrivalAtNextStopLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedArrival;
                    BaseViewModel.DepartureOrArrivalTime =
                        DateTimeTool.XsdTimeToDateTime((item.Departure as FixedArrivalAtNextStopLayover).ArrivalAtNextStop);
                    BaseViewModel.Duration = new TimeSpan();
                }

                AssociatedStop = item.AssociatedStop;

                // A saved location is given to BaseViewModel as InitialLocation and as a one-item
                // list for SuggestLayoversExecute.
                if (item.LayoverLocationEntityKey != null)
                {
                    LayoverLocation layoverLocation = item.LayoverLocation;
                    BaseViewModel.InitialLocation = layoverLocation;
                    BaseViewModel.SuggestLayoversExecute(new List<LayoverLocation>{layoverLocation});
                }
            }

            // This is reset after all the loading sets, so the loaded values count as unchanged.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies the editor state onto the entity before saving, writing Paid and Placement
        /// through the NonServiceableStop base.
        /// </summary>
        public override void PrepareItem(ref LayoverStop item)
        {
            base.PrepareItem(ref item);
            if (AssociatedStop != null)
            {
                ((Stop)item).Route = AssociatedStop.Route;
            }
            ((NonServiceableStop)item).Paid = BaseViewModel.IsPaid;
            ((NonServiceableStop)item).Placement = BaseViewModel.Placement;
            item.Departure = BaseViewModel.Departure;

             // Only a detached layover keeps a location key. It takes the selected suggestion's
             // key, or keeps its old key when no suggestion is selected; every other placement
             // clears the key.
             if (!BaseViewModel.IsDetached)
            {
                item.LayoverLocationEntityKey = default(long?);
            }
            else if ((BaseViewModel.SuggestionResults.Any()) && BaseViewModel.SelectedLayoverSuggestion != null)
            {
                item.LayoverLocationEntityKey = BaseViewModel.SelectedLayoverSuggestion.LayoverLocationEntityKey;
            }
        }

        /// <summary>
        /// The checks run only when the route has PassMultiDayRoutingIsEnabled. Otherwise, or when
        /// the time fits, the error state is cleared and base.Validate's result is returned; a
        /// failure returns early without calling base.Validate.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (_associatedStop != null && _associatedStop.Route.PassMultiDayRoutingIsEnabled)
            {
                // The pass validator's bounds are set from the route on each call before the
                // edited Duration is checked, and its error text becomes ValidationErrorString.
                if (BaseViewModel.DepartureType == LayoverDepartureType.FixedDuration)
                {
                    // need to check duration
                    LayoverStop.LayoverDurationPassTemplateValidator.MinValue = AssociatedStop.Route.PassMinimumLayoverDuration;
                    LayoverStop.LayoverDurationPassTemplateValidator.MaxValue = AssociatedStop.Route.PassMaximumLayoverDuration;
                    var result = LayoverStop.LayoverDurationPassTemplateValidator.Validate(
                        BaseViewModel.Duration, CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                    {
                        ValidationErrorString = result.ErrorContent.ToString();
                        IsValidTime = false;
                        return result;
                    }
                }
                else if (BaseViewModel.DepartureType == LayoverDepartureType.FixedDeparture)
                {
                    // need to check fixed departure time
                    DateTime arrivalTime = DateTimeTool.ConvertFromUtcToRegionTimeZone(AssociatedStop.DepartureTime.Value);
                    // The window runs from the stop's DepartureTime in the region time zone plus
                    // the route's minimum and maximum layover; e.g. 21:00 with 30 minutes and 4
                    // hours gives 21:30 to 01:00 next day.
                    DateTime minFixedTime = arrivalTime.Add(AssociatedStop.Route.PassMinimumLayoverDuration.Value);
                    DateTime maxFixedTime = arrivalTime.Add(AssociatedStop.Route.PassMaximumLayoverDuration.Value);
                    DateTime fixedDepartureTime = BaseViewModel.DepartureOrArrivalTime.Value;
                    // Only the time of day of the entered departure is compared, so 00:15 passes
                    // that 21:30 to 01:00 window and 02:00 fails.
                    if (!IsTimeOfDayInWindow(fixedDepartureTime.TimeOfDay, minFixedTime, maxFixedTime))
                    {
                        var result =
                            new ValidationResult(false,
                            string.Format(ProjectResources.InvalidFixedDepartureError, minFixedTime, maxFixedTime));
                        IsValidTime = false;
                        ValidationErrorString = result.ErrorContent.ToString();
                        return result;
                    }
                }
                else
                {
                    // need to check Arrival time at next stop
                    DateTime departureTime = DateTimeTool.ConvertFromUtcToRegionTimeZone(AssociatedStop.DepartureTime.Value);
                    // Looks up the layover's own position in the route's Stops, falls back to the
                    // associated stop's position when it is not found, and reads TravelTimeTo from
                    // the stop after it.
                    int stopIndex = Array.IndexOf(AssociatedStop.Route.Stops, LayoverStop);
                    if (stopIndex < 0) stopIndex = Array.IndexOf(AssociatedStop.Route.Stops, AssociatedStop);
                    TimeSpan? travelTime = AssociatedStop.Route.Stops[stopIndex + 1].TravelTimeTo;
                    // Both bounds add the next stop's travel time to the layover window; e.g.
                    // departure 08:00, a layover of 1 to 2 hours and 30 minutes of travel give
                    // 09:30 to 10:30.
                    DateTime minArrivalTime =
                        departureTime.Add(AssociatedStop.Route.PassMinimumLayoverDuration.Value).Add(travelTime.Value);
                    DateTime maxArrivalTime =
                        departureTime.Add(AssociatedStop.Route.PassMaximumLayoverDuration.Value).Add(travelTime.Value);
                    DateTime arrivalAtNextStopTime = BaseViewModel.DepartureOrArrivalTime.Value;
                    if (!IsTimeOfDayInWindow(arrivalAtNextStopTime.TimeOfDay, minArrivalTime, maxArrivalTime))
                    {
                        var result =
                            new ValidationResult(false,
                            string.Format(ProjectResources.InvalidArrivalTimeError, minArrivalTime, maxArrivalTime));
                        IsValidTime = false;
                        ValidationErrorString = result.ErrorContent.ToString();
                        return result;
                    }
                }
            }
            // The time passed or no multi-day check applied, so any earlier error shown by the
            // view is cleared.
            IsValidTime = true;
            ValidationErrorString = string.Empty;
            return base.Validate();
        }

        /// <summary>
        /// Tests a time of day against the span from min to max. A span of a day or more accepts
        /// any time. Otherwise, when start is after end the window wraps midnight: min 22:00 and
        /// max 02:00 next day accept 23:30 and 01:00 but reject 03:00. With min 08:00 and max
        /// 10:00, 09:00 passes and 10:01 fails.
        /// </summary>
        private static bool IsTimeOfDayInWindow(TimeSpan time, DateTime min, DateTime max)
        {
            if (max - min >= TimeSpan.FromDays(1)) return true;
            TimeSpan start = min.TimeOfDay, end = max.TimeOfDay;
            return start <= end ? time >= start && time <= end : time >= start || time <= end;
        }

        #endregion

        #endregion
    }
}
