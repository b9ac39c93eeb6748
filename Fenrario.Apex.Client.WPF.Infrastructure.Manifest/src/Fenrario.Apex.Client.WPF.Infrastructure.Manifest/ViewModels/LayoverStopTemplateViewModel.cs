/*
 * Backs the dialog that inserts or edits a layover on a stop template. A LayoverBaseViewModel set
 * up for templates holds the editable fields. Populate must run first: it fills the departure-type
 * choices, copies the entity's placement, departure timing and location into BaseViewModel, and
 * links the associated stop. Saving copies BaseViewModel back onto the entity through PrepareItem,
 * then calls the template service to add or update it, depending on IsNew. Both save and cancel
 * end in FireRequestClose, which raises RequestClose and then disposes this view model.
 */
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
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class LayoverStopTemplateViewModel : EntityViewModel<LayoverStopTemplate>, IDialogViewModel
    {
        #region Fields -----------------------------------------------------------------------------------------------

        private readonly ICustomLogger _logger;

        private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
        private StopTemplate _associatedStop;

        #endregion

        public LayoverStopTemplateViewModel(IRouteManipulationService routeManipulationService,
            IRouteTemplateManipulationService routeTemplateManipulationService, ICustomLogger customLogger)
        {
            _logger = customLogger;
            _logger.SetLoggerName(GetType());

            _routeTemplateManipulationService = routeTemplateManipulationService;

            // The shared layover editor is put in template mode and hides additional cost and
            // suggestion result times; the route dialog builds the same editor type without these
            // flags.
            BaseViewModel = new LayoverBaseViewModel(routeManipulationService, routeTemplateManipulationService,
                customLogger) {ShowAdditionalCost = false, ShowSuggestionResultTimes = false, IsTemplate = true};
            // The editor is handed this command, so a save started from its own view runs
            // SaveLayoverExecute here, and is enabled only while BaseViewModel.CanSave() holds.
            SaveCommand = new DelegateCommandEx(SaveLayoverExecute, CanSaveLayoverExecute, _logger);
            BaseViewModel.SaveCommand = SaveCommand;
            Close = new DelegateCommandEx(CancelLayoverEditExecute, CanCancelLayoverEditExecute, _logger);
        }

        #region --------------------------------------- Public -------------------------------------------------------

        #region Members

        public LayoverBaseViewModel BaseViewModel { get; set; }

        public LayoverStopTemplate LayoverStop { get; set; }

        /// <summary>
        /// A value is pushed into BaseViewModel only when it differs from the current stop;
        /// BaseViewModel receives the stop's key, its text and its route template's domain
        /// instance.
        /// </summary>
        public StopTemplate AssociatedStop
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
                        BaseViewModel.AssociatedRouteDomainInstance = _associatedStop.RouteTemplate.DomainInstance;
                    }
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
            // The local is passed by ref so PrepareItem can fill it; if the base implementation
            // replaces it, the service receives the replacement rather than the LayoverStop
            // property.
            var layoverStop = LayoverStop;
            PrepareItem(ref layoverStop);

            // IsNew is set only by Populate in the New state, so an insert adds the layover
            // against AssociatedStop while an edit updates the existing entity.
            if (BaseViewModel.IsNew)
            {
                _routeTemplateManipulationService.AddLayoverStopTemplate(AssociatedStop, layoverStop);
            }
            else
            {
                _routeTemplateManipulationService.UpdateLayoverStopTemplate(layoverStop);
            }

            FireRequestClose(o);
        }

        /// <summary>
        /// Subscribers run before Dispose, so handlers still see a live view model; after this the
        /// instance has been disposed by both save and cancel.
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
        /// Builds a fresh departure-type collection on every call, so calling it again does not
        /// duplicate entries.
        /// </summary>
        public override void Populate(LayoverStopTemplate item, EntityEditState editState,
            Collection<LayoverStopTemplate> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            LayoverStop = item;
            BaseViewModel.AvailableDepartureTypesCollection =
                new ObservableCollection<KeyValuePair<string, LayoverDepartureType>>();

            // True only when the route template's LastStopIsDestination flag is set and the
            // associated stop is its final stop by EntityKey; e.g. stops A, B, C with C associated
            // gives true, while B, or a route without the flag, gives false.
            var isLastValidDestination = false;
            if (item.AssociatedStop != null)
            {
                StopTemplate lastStop = item.AssociatedStop.RouteTemplate.Stops.LastOrDefault();
                isLastValidDestination = item.AssociatedStop.RouteTemplate.LastStopIsDestination &&
                                         lastStop != null && lastStop.EntityKey == item.AssociatedStop.EntityKey;
            }

            //excluding Depart at on the last destination
            if (isLastValidDestination)
            {
                // FixedArrival is dropped for that final destination, since no later stop exists
                // in Stops to arrive at.
                foreach (var kvp in LayoverDepartureTypeExtensions.LayoverDepartureTypeCollection)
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

            //setting departure type
            if (LayoverStop.Departure == null || LayoverStop.Departure is FixedDurationLayover)
            {
                // A missing Departure defaults to FixedDuration, so new layovers start as a fixed
                // duration.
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
            // Both time fields start at their defaults, zero duration and DateTime.MinValue; the
            // edit branch then fills only the one that matches the departure kind.
            BaseViewModel.Duration = new TimeSpan();
            BaseViewModel.DepartureOrArrivalTime = new DateTime();

            // In the New state only IsNew, the title, an Attached placement and the associated
            // stop are set.
            if (editState == EntityEditState.New)
            {
                BaseViewModel.IsNew = true;
                TitleInfo.Title = ProjectResources.InsertLayoverCaption;
                BaseViewModel.Placement = PlacementType.Attached;
                AssociatedStop = item.AssociatedStop;
            }
            else
            {
                TitleInfo.Title = ProjectResources.EditLayoverCaption;
                BaseViewModel.IsPaid = item.Paid;
                // The entity's nested PlacementType is mapped by hand to the editor's
                // PlacementType; any other value leaves the editor's placement as it was.
                if (item.Placement == LayoverStopTemplate.PlacementType.Detached)
                {
                    BaseViewModel.Placement = PlacementType.Detached;
                }
                else if (item.Placement == LayoverStopTemplate.PlacementType.Attached)
                {
                    BaseViewModel.Placement = PlacementType.Attached;
                }
                else if (item.Placement == LayoverStopTemplate.PlacementType.AttachedIndeterminateLocation)
                {
                    BaseViewModel.Placement = PlacementType.AttachedIndeterminate;
                }

                if (item.Departure is FixedDurationLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedDuration;
                    BaseViewModel.Duration = ((FixedDurationLayover) item.Departure).Duration;
                    BaseViewModel.DepartureOrArrivalTime = new DateTime();
                }
                else if (item.Departure is FixedDepartureLayover)
                {
                    BaseViewModel.DepartureType = LayoverDepartureType.FixedDeparture;
                    // Departure and arrival times are stored as XSD time values and converted to
                    // DateTime for editing; Duration is zeroed so only one timing field carries
                    // data.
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
 
                // When a location is saved, BaseViewModel gets it as InitialLocation and also as a
                // one-item list passed to SuggestLayoversExecute.
                if (item.LayoverLocationEntityKey != null)
                {
                    LayoverLocation layoverLocation = item.LayoverLocation;
                    BaseViewModel.InitialLocation = layoverLocation;
                    BaseViewModel.SuggestLayoversExecute(new List<LayoverLocation>{layoverLocation});
                }
            }

            // This is cleared last, after all the property sets above, so the freshly loaded
            // values count as the unchanged baseline.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the editor's state onto the entity and is called by SaveLayoverExecute before the
        /// service call; the route template is taken from AssociatedStop when one is set.
        /// </summary>
        public override void PrepareItem(ref LayoverStopTemplate item)
        {
            base.PrepareItem(ref item);
            if (AssociatedStop != null)
            {
                ((StopTemplate)item).RouteTemplate = AssociatedStop.RouteTemplate;
            }
            item.Paid = BaseViewModel.IsPaid;

            // The editor's flags map back to the entity's nested placement; if none is set, the
            // entity keeps its previous Placement.
            if (BaseViewModel.IsAttached)
            {
                item.Placement = LayoverStopTemplate.PlacementType.Attached;
            }
            else if (BaseViewModel.IsDetached)
            {
                item.Placement = LayoverStopTemplate.PlacementType.Detached;
            }
            else if (BaseViewModel.IsAttachedIndeterminate)
            {
                item.Placement = LayoverStopTemplate.PlacementType.AttachedIndeterminateLocation;
            }

            // The editor's departure object replaces the entity's previous one as a whole.
            item.Departure = BaseViewModel.Departure;

            // Attached and attached-indeterminate layovers have their location key cleared. A
            // detached one takes the selected suggestion's key, and keeps its previous key when
            // the suggestion list is empty or nothing is selected.
            if (BaseViewModel.IsAttached || BaseViewModel.IsAttachedIndeterminate)
            {
                item.LayoverLocationEntityKey = default(long?);
            }
            else if ((BaseViewModel.SuggestionResults.Any()) && BaseViewModel.SelectedLayoverSuggestion != null)
            {
                item.LayoverLocationEntityKey = BaseViewModel.SelectedLayoverSuggestion.LayoverLocationEntityKey;
            }
        }

        public override ValidationResult Validate()
        {
            return null;
        }

        #endregion

        #endregion
    }
}
