#region Using Directives

using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

#region .NET
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
#endregion .NET

using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// View model for a maintenance stop control
    /// </summary>
    public class MaintenanceStopBaseViewModel : EditableViewModel
    {
        #region Private Member Variables

        private string _maintenanceLocationLookupText;
        private int _index;
        private DateTime? _plannedArrivalTime;
        private DateTime? _plannedDepartureTime;
        private Distance _plannedDistanceTo;
        private TimeSpan? _plannedTravelTimeTo;
        private StopState _state;
        private TimeSpan? _travelTimeTo;
        private TimeSpan _duration;
        private ICustomLogger _logger;
        private MaintenanceLocation _maintenanceLocation;
        private bool _isCancelled;
        private string _routingSessionLookupText = string.Empty;
        #endregion

        #region Construction

        /// <summary>
        /// Default constructor for maintenance stop view model
        /// </summary>
        /// <param name="routeManipulationService"></param>
        /// <param name="routeTemplateManipulationService"></param>
        /// <param name="customLogger"></param>
        public MaintenanceStopBaseViewModel(IRouteManipulationService routeManipulationService,
            IRouteTemplateManipulationService routeTemplateManipulationService, ICustomLogger customLogger)
        {
            // The logger is required. It is named after the runtime type, so a derived view model
            // logs under its own name.
            _logger = customLogger;
            _logger.SetLoggerName(GetType());
        }

        #endregion Construction

        #region public properties

        /// <summary>
        /// Gets or sets the base dialog view
        /// </summary>
        public BaseDialogView DialogView { set; get; }

        /// <summary>
        /// Gets or sets the save command
        /// </summary>
        public ICommand SaveCommand { set; get; }
        
        /// <summary>
        /// Gets or sets the associated service stop ID
        /// </summary>
        public long AssociatedStopEntityKey { get; set; }


        /// <summary>
        /// Gets the maintenance location address information plus contact information
        /// </summary>
        public string AddressContactInfoString
        {
            get
            {
                // With no location selected the text is empty rather than null, so bindings show
                // nothing.
                if (SelectedMaintenanceLocation == null)
                    return "";

                // Lines appear in the order contact, alternate contact, phone. Each part that is
                // present ends with a line break, so the result ends with one whenever any part is
                // shown.
                var value = new StringBuilder();

                // Add maintenance location contact information.
                if (SelectedMaintenanceLocation.Contact != null && !string.IsNullOrWhiteSpace(SelectedMaintenanceLocation.Contact.ToString()))
                {
                    var contactValue = string.Format(ProjectResources.ContactFormat, SelectedMaintenanceLocation.Contact);
                    value.AppendLine(contactValue);
                }

                // Add maintenance location alternate contact information.
                if (SelectedMaintenanceLocation.AlternateContact != null && !string.IsNullOrWhiteSpace(SelectedMaintenanceLocation.AlternateContact.ToString()))
                {
                    var alternateContactValue = string.Format(ProjectResources.AlternateContactFormat, SelectedMaintenanceLocation.AlternateContact);
                    value.AppendLine(alternateContactValue);
                }

                // Add maintenance location phone number.
                if (SelectedMaintenanceLocation.PhoneNumber != null && !string.IsNullOrWhiteSpace(SelectedMaintenanceLocation.CountryFormatPhoneNumber))
                {
                    // The phone line needs both a stored number and a non-blank country-formatted
                    // value. Only the formatted value is shown.
                    var phoneNumber = string.Format(ProjectResources.PhoneNumberFormat, SelectedMaintenanceLocation.CountryFormatPhoneNumber);
                    value.AppendLine(phoneNumber);
                }

                return value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the lookup text for maintenance locations
        /// </summary>
        public string MaintenanceLocationLookupText
        {
            get { return _maintenanceLocationLookupText; }
            set
            {
                if (_maintenanceLocationLookupText != value)
                {
                    _maintenanceLocationLookupText = value;
                    OnPropertyChanged("MaintenanceLocationLookupText");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the maintenance stop has been cancelled
        /// </summary>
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
        /// Selcted MaintenanceLocation .
        /// </summary>
        public MaintenanceLocation SelectedMaintenanceLocation
        {
            get
            {
                return _maintenanceLocation;
            }
            set
            {
                if (!Equals(_maintenanceLocation, value))
                {
                    _maintenanceLocation = value;
                }
                // These notifications fire on every set, even when the same location is assigned
                // again, so AddressContactInfoString is re-read each time the selection is
                // re-applied.
                OnPropertyChanged("SelectedMaintenanceLocation");
                OnPropertyChanged("AddressContactInfoString");
            }
        }

        /// <summary>
        /// Gets or sets the stop index
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                // The refresh message is sent only on an actual change, after the Index
                // notification. Assigning the same index again triggers no manifest refresh.
                if (_index != value)
                {
                    _index = value;
                    OnPropertyChanged("Index");

                    // Refreshes the dispaly of all unsaved stops, in case one is cancelled and we
                    // need to update every UI views to reflect the index change"
                    Messenger.MessengerInstance.Send(new Messenger.DisplayManifestMessage(Common.Core.Commands.Common.CommandAction.DisplayRefreshRequested,
                                                     new Messenger.UnsavedStopRefreshRequest()));
                }
            }
        }

        /// <summary>
        /// Gets or sets the estimated arival time at the stop
        /// </summary>
        public DateTime? PlannedArrivalTime
        {
            get
            {
                return _plannedArrivalTime;
            }
            set
            {
                // Nullable comparison treats null as equal to null, so clearing an already empty
                // time raises no notification.
                if (_plannedArrivalTime == value)
                    return;

                _plannedArrivalTime = value;
                OnPropertyChanged("PlannedArrivalTime");
            }
        }

        /// <summary>
        /// Gets or sets the estimated departure time at the stop
        /// </summary>
        public DateTime? PlannedDepartureTime
        {
            get
            {
                return _plannedDepartureTime;
            }
            set
            {
                if (_plannedDepartureTime == value)
                    return;

                _plannedDepartureTime = value;
                OnPropertyChanged("PlannedDepartureTime");
            }
        }

        /// <summary>
        /// Gets or sets the distance from the last stop of the current planned route 
        /// </summary>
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

        /// <summary>
        /// Gets or sets the planned travel time from the last stop of the current planned route
        /// </summary>
        public TimeSpan? PlannedTravelTimeTo
        {
            get { return _plannedTravelTimeTo; }
            set
            {
                if (_plannedTravelTimeTo == value)
                    return;

                _plannedTravelTimeTo = value;
                OnPropertyChanged("PlannedTravelTimeTo");
            }
        }

        /// <summary>
        /// Gets or sets the state of the maintenance stop
        /// </summary>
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

        /// <summary>
        /// Gets or sets the actual travel time from the last planned stop
        /// </summary>
        public TimeSpan? TravelTimeTo
        {
            get { return _travelTimeTo; }
            set
            {
                if (_travelTimeTo == value)
                    return;

                _travelTimeTo = value;
                OnPropertyChanged("TravelTimeTo");
            }
        }

        /// <summary>
        /// Gets or sets the duration to be spent on this stop
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                if (Duration != value)
                {
                    _duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        #endregion public properties

        #region public functions

        /// <summary>
        /// Is there enough information to save (a stored maintenance location)
        /// </summary>
        /// <returns>The bool result</returns>
        public bool CanSave()
        {
            // False when no location is selected (the null-conditional yields null, and null > 0
            // is false) or when the location has no stored key, e.g. EntityKey 0.
            return SelectedMaintenanceLocation?.EntityKey > 0;
        }

        #endregion public functions

        /// <summary>
        /// Set by the owning view model while populating. On save it selects insert for true and
        /// update for false.
        /// </summary>
        public bool IsNew { get; set; }
        public override ValidationResult Validate()
        {
            return null;
        }
    }
}
