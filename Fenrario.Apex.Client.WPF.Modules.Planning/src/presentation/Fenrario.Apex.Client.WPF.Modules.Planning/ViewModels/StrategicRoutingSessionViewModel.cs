/*
 * View model for the edit form of a strategic routing session. Populate copies an entity into
 * bindable properties, filling defaults for a new session. Validate checks those properties
 * against the entity's static validators and against the other cached sessions. PrepareItem writes
 * the properties back onto the entity. Each setter raises a change notification only when the
 * value actually differs. If the saved session is the one held in PlanningSessionContext, the
 * context is repointed to it and license info is fetched again when its mode changed.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class StrategicRoutingSessionViewModel : EntityViewModel<StrategicRoutingSession>
    {
        private long _regionEntityKey;
        private string _description;
        private int _cycleWeeks;
        private DateTime _sessionDate;
        private SessionMode _sessionMode;
        private IEntityCache<StrategicRoutingSession> _entityCache;
        private IEventAggregator _eventAggregator;
        private CustomerLicenseInfoService _customerLicenseInfoService;
        private bool _doNotPurge;

        public StrategicRoutingSessionViewModel(SingleRegionContext regionContext, IEntityCache<StrategicRoutingSession> entityCache, IEventAggregator eventAggregator, CustomerLicenseInfoService customerLicenseInfoService)
        {
            // The region key is read once here and stamped onto every item in PrepareItem, so an
            // instance edits sessions for a single region.
            _regionEntityKey = regionContext.RegionEntityKey.Value;
            _entityCache = entityCache;
            _eventAggregator = eventAggregator;
            _customerLicenseInfoService = customerLicenseInfoService;
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (Description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public int CycleWeeks
        {
            get { return _cycleWeeks; }
            set
            {
                if (_cycleWeeks != value)
                {
                    _cycleWeeks = value;
                    OnPropertyChanged("CycleWeeks");
                }
            }
        }

        public DateTime SessionDate
        {
            get { return _sessionDate; }
            set
            {
                if (_sessionDate != value)
                {
                    _sessionDate = value;
                    OnPropertyChanged("SessionDate");
                }
            }
        }
        public SessionMode SessionMode
        {
            get { return _sessionMode; }
            set
            {
                if (_sessionMode != value)
                {
                    _sessionMode = value;
                    OnPropertyChanged("SessionMode");
                }
            }
        }

        public bool DoNotPurge
        {
            get => _doNotPurge;
            set
            {
                if (_doNotPurge != value)
                {
                    _doNotPurge = value;
                    OnPropertyChanged("DoNotPurge");
                }
            }
        }

        public override void Populate(StrategicRoutingSession item, EntityEditState editState, Collection<StrategicRoutingSession> existingEntities = null)
        {
            base.Populate(item, editState);
            // A null description becomes an empty string, so validation and the duplicate check
            // compare text rather than null.
            Description = item.Description ?? String.Empty;
            SessionMode = item.Mode;
            DoNotPurge = item.DoNotPurge;

            // Existing sessions keep their stored cycle length and start date; only new sessions
            // get defaults.
            if (editState != EntityEditState.New)
            {
                CycleWeeks = item.NumberOfTimeUnits;
                SessionDate = item.StartDateValue;
            }

            else
            {
                // A new session starts at the validator's minimum cycle length, or 0 when the
                // validator defines no minimum.
                CycleWeeks = StrategicRoutingSession.CycleWeeksValidator.MinValue ?? 0;
                SetSessionDateToNextMonday();
            }

            // Cleared after all the assignments above, so the freshly loaded values count as the
            // baseline rather than as edits.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref StrategicRoutingSession item)
        {
            base.PrepareItem(ref item);

            // Update the business data
            item.RegionEntityKey = _regionEntityKey;
            item.Description = Description;
            item.NumberOfTimeUnits = CycleWeeks;
            item.SessionDateValue = SessionDate;
            item.Mode = SessionMode;
            item.DoNotPurge = DoNotPurge;
            // Runs after every field is copied, so the planning context receives the fully updated
            // item.
            UpdatePlanningSessionContext(item);
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and the first failure is returned: cycle weeks,
            // description, uniqueness, start date, then the base checks.
            ValidationResult result = StrategicRoutingSession.CycleWeeksValidator.Validate(CycleWeeks, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicRoutingSession.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // The session being edited is excluded by its key, so re-saving it unchanged is not a
            // conflict. Another cached session with the same description and the same start date
            // fails the check; the same description on a different start date passes.
            bool descriptionExists = _entityCache.Cache.Where(s => s.EntityKey != EntityKey).FirstOrDefault(s => s.Description == Description && s.StartDateValue == SessionDate) != null;
            if (descriptionExists)
            {
                return new ValidationResult(false, StrategicRoutingSessionEditContentView.DescriptionExistsForStartDateTitle);
            }

            result = StrategicRoutingSession.StartDateValidator.Validate(SessionDate, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        protected override void OnDispose()
        {
            base.OnDispose();
        }

        private void SetSessionDateToNextMonday()
        {
            // The search starts from today, so a Monday is kept as is. Any other day steps forward
            // at most six days; for example, a Wednesday advances five days.
            DateTime nextMonday = DateTime.Today;
            while (nextMonday.DayOfWeek != DayOfWeek.Monday)
            {
                nextMonday = nextMonday.AddDays(1);
            }

            SessionDate = nextMonday;
        }

        private void UpdatePlanningSessionContext(StrategicRoutingSession item)
        {
            // Both the context and its session must exist before the current session key or its
            // mode can be read.
            if (PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null)
            {
                var current = PlanningSessionContext.GetCurrentSessionKey();
                // Only a save of the session that is currently active in the context replaces it;
                // edits to other sessions leave the context alone.
                if (current == item.EntityKey)
                {
                    // The old mode is captured before the session is replaced, because after the
                    // assignment the context would report the new item's mode.
                    var previousMode = PlanningSessionContext.Current.Session.Mode;
                    PlanningSessionContext.Current.Session = item;
                    if (item.Mode != previousMode)
                    {
                        // License info is fetched only when the mode changed, so a save that keeps
                        // the same mode triggers no retrieval.
                        _customerLicenseInfoService.RetrievePlanningLicenseInfo();
                    }
                }
            }
        }
    }
}
