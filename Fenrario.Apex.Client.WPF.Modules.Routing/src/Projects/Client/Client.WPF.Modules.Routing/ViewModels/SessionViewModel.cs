/*
 * Edits one daily routing session through bindable properties. Populate copies the entity into the
 * properties: existing or read-only items keep their stored values, and new items get defaults
 * from saved view settings and the current region. Validate checks the edited values in a fixed
 * order, and PrepareItem writes them back onto the entity. NumberOfDays drives the enabled state
 * of the business-week and session-fleet options. The session fleet itself is held by
 * RoutingSessionResourceViewModel, which is populated, validated and prepared together with this
 * model.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class SessionViewModel : EntityViewModel<DailyRoutingSession>
    {
        #region Fields
        private readonly IUnityContainer _container;
        /// <summary>
        /// Shared settings object: PrepareItem stores the last used day count in it, and Populate
        /// reads that count as the default for new sessions. When it is null, the default is 1 and
        /// nothing is stored.
        /// </summary>
        private readonly SessionEditViewSettings _viewSettings;
        private bool _businessWeekEnabled;
        /// <summary>
        /// Read once in the constructor from the region context and stamped onto every item in
        /// PrepareItem.
        /// </summary>
        private long _regionEntityKey;
        private DateTime _sessionDate;
        private int _numberOfDays;
        private string _description;
        private SessionMode _sessionMode;
        private string _depotLookupText;
        private Depot _depot;
        private bool _useSessionFleet;
        private bool _doNotPurge;
        private bool _enableSessionUseSessionFleet;
        private RollingRoutingSession _linkedRollingHorizonSession;
        #endregion

        #region Constructors
        public SessionViewModel(IUnityContainer container, IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
            SingleRegionContext regionContext, RoutingPersistableSettings routingSettings,
            RoutingSessionResourceViewModel routingSessionResourceViewModel, ICustomLogger customerLogger)
        {
            _container = container;
            _regionEntityKey = regionContext.RegionEntityKey.Value;
            _viewSettings = routingSettings.SessionEditViewSettings;

            EditSessionFleetCommand =
                new DelegateCommandEx(EditSessionFleetExecute, EditSessionFleetCanExecute, customerLogger);

            RoutingSessionResourceViewModel = routingSessionResourceViewModel;
            BusinessWeekViewModel = daysOfTheWeekViewModel;
            AddChild(BusinessWeekViewModel);
        }

        #endregion

        #region Properties
        #region SessionDate Property

        public DateTime SessionDate
        {
            get => _sessionDate;
            set
            {
                // Like the other setters, this returns early on an equal value, so PropertyChanged
                // is raised only for real changes.
                if (SessionDate == value) return;
                _sessionDate = value;
                OnPropertyChanged("SessionDate");
            }
        }

        #endregion

        #region NumberOfDays Property

        public int NumberOfDays
        {
            get => _numberOfDays;
            set
            {
                // Because of this early return, the derived flags below are recomputed only when
                // the count actually changes.
                if (_numberOfDays == value) return;
                _numberOfDays = value;
                // Example: 3 days turns the business week on, clears UseSessionFleet and disables
                // it. 1 day turns the business week off and enables the fleet option without
                // changing its value. 0 turns both options off.
                BusinessWeekEnabled = _numberOfDays > 1;
                if (_numberOfDays > 1)
                {
                    UseSessionFleet = false;
                }
                EnableUseSessionFleet = _numberOfDays == 1;
                OnPropertyChanged("NumberOfDays");
            }
        }
        #endregion

        #region Description Property

        public string Description
        {
            get => _description;
            set
            {
                if (Description == value) return;
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        #endregion

        #region SessionMode Property

        public SessionMode SessionMode
        {
            get => _sessionMode;
            set
            {
                if (SessionMode == value) return;
                _sessionMode = value;
                OnPropertyChanged("SessionMode");
            }
        }
        #endregion

        #region Depot Property

        public Depot Depot
        {
            get => _depot;
            set
            {
                if (_depot != value)
                {
                    _depot = value;
                    OnPropertyChanged("Depot");
                }
                // The lookup text is written to its field directly, so no DepotLookupText change
                // is raised here; a null depot leaves the old text in place.
                if (value != null)
                {
                    _depotLookupText = value.ToString();
                }
            }
        }

        #endregion

        #region DepotLookupText Property

        /// <summary>
        /// Free text typed into the depot lookup; Validate uses it to tell an empty depot field
        /// from an unmatched one.
        /// </summary>
        public string DepotLookupText
        {
            get => _depotLookupText;
            set
            {
                if (_depotLookupText == value) return;
                _depotLookupText = value;
                OnPropertyChanged("DepotLookupText");
            }
        }

        #endregion

        public IDaysOfTheWeekViewModel BusinessWeekViewModel { get; set; }

        #region BusinessWeekEnabled Property

        public bool BusinessWeekEnabled
        {
            get => _businessWeekEnabled;
            set
            {
                if (_businessWeekEnabled == value) return;
                _businessWeekEnabled = value;
                OnPropertyChanged("BusinessWeekEnabled");
            }
        }

        #endregion

        #region EnableUseSessionFleet Property

        public bool EnableUseSessionFleet
        {
            get => _enableSessionUseSessionFleet;
            set
            {
                if (_enableSessionUseSessionFleet == value) return;
                _enableSessionUseSessionFleet = value;
                OnPropertyChanged("EnableUseSessionFleet");
            }
        }

        #endregion

        #region UseSessionFleet Property

        public bool UseSessionFleet
        {
            get => _useSessionFleet;
            set
            {
                if (_useSessionFleet == value) return;
                _useSessionFleet = value;
                OnPropertyChanged("UseSessionFleet");
            }
        }
        #endregion

        #region DoNotPurge Property

        public bool DoNotPurge
        {
            get => _doNotPurge;
            set
            {
                if (_doNotPurge == value) return;
                _doNotPurge = value;
                OnPropertyChanged("DoNotPurge");
            }
        }
        #endregion

        #region LinkedRollingHorizonSession Property

        public RollingRoutingSession LinkedRollingHorizonSession
        {
            get => _linkedRollingHorizonSession;
            set
            {
                if (_linkedRollingHorizonSession == value) return;
                _linkedRollingHorizonSession = value;
                OnPropertyChanged("LinkedRollingHorizonSession");
            }
        }

        #endregion

        #region RoutingSessionResourceViewModel Property

        public RoutingSessionResourceViewModel RoutingSessionResourceViewModel { get; private set; }

        #endregion

        #region EditSessionFleetCommand Property

        public ICommand EditSessionFleetCommand { get; set; }

        private bool EditSessionFleetCanExecute()
        {
            // The fleet editor can be opened only while the session uses its own fleet.
            return UseSessionFleet;
        }

        private void EditSessionFleetExecute()
        {
            // Only closes that come from the depot equipment view mark this editor for
            // re-validation, so that the fleet's state feeds into Validate again.
            Action<object> onCloseHandler = sender =>
            {
                if (sender is RoutingSessionResourceDepotEquipmentView)
                {
                    NeedsValidation = true;
                    CheckValidity();
                }
            };
            var view = _container.Resolve<RoutingSessionResourceDepotEquipmentView>();
            // The shared resource view model is handed to the view, so edits made there are the
            // ones PrepareItem later writes onto the item.
            view.ViewModel = RoutingSessionResourceViewModel;
            RoutingSessionResourceViewModel.RequestClose += onCloseHandler;
            try
            {
                RegionTool.AddView(view);
            }
            finally
            {
                RoutingSessionResourceViewModel.SaveSessionResource -= onCloseHandler;
            }
        }
        #endregion

        #endregion

        #region Methods
        #region Populate Methods

        public override void Populate(DailyRoutingSession item, EntityEditState editState, System.Collections.ObjectModel.Collection<DailyRoutingSession> existingEntities = null)
        {
            // The base class is always given the type's default for the existing-entities
            // collection, whatever the caller passed.
            base.Populate(item, editState, default(System.Collections.ObjectModel.Collection<DailyRoutingSession>));

            // A null description becomes an empty string, so the description validator and later
            // comparisons never see null.
            Description = item.Description ?? string.Empty;
            SessionMode = item.Mode;
            Depot = item.Depot;
            LinkedRollingHorizonSession = item.LinkedRollingHorizonSession;

            // Read and Existing items show their stored values and start with no unsaved changes;
            // every other state is treated as a new session.
            if (editState == EntityEditState.Read || editState == EntityEditState.Existing)
            {
                NumberOfDays = item.NumberOfTimeUnits;
                SessionDate = item.SessionDateValue;
                BusinessWeekViewModel.DaysOfWeek = item.BusinessWeekValue;
                HasUnsavedChanges = false;
            }
            else
            {
                // Falls back to 1 day when there are no view settings or they hold no value.
                NumberOfDays = _viewSettings?.NumberOfDays ?? 1;
                BusinessWeekViewModel.DaysOfWeek = SingleRegionContext.Current.Region.BusinessWeek;
                if (SingleRegionContext.Current.Region.AutoGenerateRoutingSession)
                {
                    // With auto-generation set to the next day, the date comes from FindNextDate
                    // over the region's business-week flags, starting from today; otherwise today
                    // is used.
                    if (SingleRegionContext.Current.Region.RoutingSessions.Day == Region.RoutingSessionDay.Next)
                    {
                        SessionDate = (DateTime)SingleRegionContext.Current.Region.BusinessWeek.ToBaseDayOfWeekFlags().FindNextDate(new Fenrario.Base.Temporal.Date(DateTime.Today));
                    }
                    else
                    {
                        SessionDate = DateTime.Today;
                    }
                }
                else
                {
                    SessionDate = DateTime.Today;
                }
            }

            // This is set after NumberOfDays, so the item's stored flag is what remains, even if
            // the NumberOfDays setter has just cleared it.
            UseSessionFleet = item.UseSessionResource;
            DoNotPurge = item.DoNotPurge;
            RoutingSessionResourceViewModel.Populate(item);
        }

        #endregion

        #region PrepareItem Methods
        public override void PrepareItem(ref DailyRoutingSession item)
        {
            if (_viewSettings != null)
            {
                // Remembers the chosen day count so the next new session starts with it.
                _viewSettings.NumberOfDays = NumberOfDays;
            }
            base.PrepareItem(ref item);

            item.BusinessWeekValue = BusinessWeekViewModel.DaysOfWeek;
            item.RegionEntityKey = _regionEntityKey;
            item.SessionDateValue = SessionDate;
            // When the user has the rolling-horizon permission, the time units are always 1; for
            // example, 5 days in the editor is saved as 1. Without that permission, NumberOfDays
            // is saved as it is.
            item.NumberOfTimeUnits = UserPermissions.HasRollingHorizonRouting ? 1 : NumberOfDays;
            item.Description = Description;
            item.Mode = SessionMode;
            item.Depot = Depot;
            item.UseSessionResource = UseSessionFleet;
            item.DoNotPurge = DoNotPurge;
            item.LinkedRollingHorizonSession = LinkedRollingHorizonSession;
            RoutingSessionResourceViewModel.Prepare(item);
            // Cleared after the values are copied onto the item, so the editor counts as saved at
            // this point.
            HasUnsavedChanges = false;
        }
        #endregion

        #region Validate Methods
        public override ValidationResult Validate()
        {
            // The checks run in order, and the first failing result is returned: date, day count,
            // business week, description, depot, fleet, then the base rules.
            var newValidationResult = DailyRoutingSession.SessionDateValidator.Validate(SessionDate, CultureInfo.CurrentUICulture);
            if (!newValidationResult.IsValid) return newValidationResult;

            newValidationResult = DailyRoutingSession.NumberOfTimeUnitsValidator.Validate(NumberOfDays, CultureInfo.CurrentUICulture);
            if (!newValidationResult.IsValid) return newValidationResult;

            newValidationResult = RoutingSession.BusinessWeekValidator.Validate(BusinessWeekViewModel.DaysOfWeek, CultureInfo.CurrentUICulture);
            if (!newValidationResult.IsValid) return newValidationResult;

            newValidationResult = DailyRoutingSession.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!newValidationResult.IsValid) return newValidationResult;

            // Text that matched no depot is invalid, while an empty lookup with no depot passes,
            // because the depot is optional.
            if (Depot == null && !string.IsNullOrEmpty(DepotLookupText))
            {
                return new ValidationResult(false,
                    string.Format(ProjectResources.InvalidPropertyTitleFormat,
                        ProjectResources.DepotTitle));
            }

            if (UseSessionFleet)
            {
                // The fleet is checked only when it is in use; any failure shows one general
                // configure-fleet message instead of the fleet's own message.
                newValidationResult = RoutingSessionResourceViewModel.Validate();
                if (!newValidationResult.IsValid)
                {
                    return new ValidationResult(false, Fenrario.Apex.Client.WPF.Modules.Routing.Resources.ProjectResources.ConfigureSessionFleetMessage);
                }
            }

            return base.Validate();
        }
        #endregion
        #endregion
    }
}
