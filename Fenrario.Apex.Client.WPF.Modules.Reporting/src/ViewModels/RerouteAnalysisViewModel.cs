/*
 * Collects the options for a reroute analysis report and moves them between its properties and the
 * report's parameters. There are four criteria (origin, territory, weeks, days), each with a use
 * flag and an equal / not-equal choice, plus an AND / OR comparer and a sort column with a
 * direction. GetReportParameters writes every option under a fixed parameter ID, Populate reads
 * the same IDs back, and Validate checks the session, licensing and option consistency before
 * deferring to the base rules. The selected routing session follows the shared
 * PlanningSessionContext through an event subscription made in the constructor and removed in
 * OnDispose.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using Common.Core.Models;
    using Common.Core.Validation;
    using Common.Foundation.Interfaces;
    using Infrastructure.Core.Events;
    using Infrastructure.Core.Interfaces;
    using Infrastructure.Core.Models;
    using ProjectInfrastructureCoreResources = Infrastructure.Core.Resources.ProjectResources;
    using Infrastructure.Services;
    using Microsoft.Practices.Prism.Events;
    using Resources;
    using Views.Resources;

    /// <summary>
    /// This class represents a viewmodel implementation for the 'Reroute Analysis' report.
    /// </summary>
    public class RerouteAnalysisViewModel : BaseSessionIdViewModel
    {
        #region Private Constants

        /// <summary>
        /// Parameter IDs shared by GetReportParameters and Populate; a value saved under one of
        /// these strings can only be read back under the same string, so renaming one breaks that
        /// round trip for saved reports.
        /// </summary>
        private static readonly string _criteriaSessionEntityKey = "Criteria_SessionEntityKey";
        private static readonly string _optionIdSortAscending = "Option_Sort_Ascending";
        private static readonly string _optionIdSortDescending = "Option_Sort_Descending";
        private static readonly string _optionIdUseOrigin = "Option_UseOrigin";
        private static readonly string _optionIdEqualOrigin = "Option_EqualOrigin";
        private static readonly string _optionIdNotEqualOrigin = "Option_NotEqualOrigin";
        private static readonly string _optionIdUseTerritory = "Option_UseTerritory";
        private static readonly string _optionIdEqualTerritory = "Option_EqualTerritory";
        private static readonly string _optionIdNotEqualTerritory = "Option_NotEqualTerritory";
        private static readonly string _optionIdUseWeeks = "Option_UseWeeks";
        private static readonly string _optionIdEqualWeeks = "Option_EqualWeeks";
        private static readonly string _optionIdNotEqualWeeks = "Option_NotEqualWeeks";
        private static readonly string _optionIdUseDays = "Option_UseDays";
        private static readonly string _optionIdEqualDays = "Option_EqualDays";
        private static readonly string _optionIdNotEqualDays = "Option_NotEqualDays";
        private static readonly string _optionIdCompareAnd = "Option_CompareAnd";
        private static readonly string _optionIdCompareOr = "Option_CompareOr";
        private static readonly string _optionIdSortBy = "Option_SortByColumn";

        #endregion

        #region Private Fields

        /// <summary>
        /// Assigned in the constructor but not read anywhere in this class.
        /// </summary>
        private ICustomLogger _logger;
        private StrategicRoutingSession _session;
        private string _sessionLookupText;
        private readonly IEventAggregator _eventAggregator;
        private readonly CustomerLicenseInfoService _customerLicenseInfoService;
        private readonly ITerritoryDataStore _territoryDataStore;
        /// <summary>
        /// Each criterion has three backing flags: whether it is used, then its "equal" and "not
        /// equal" choices, which only reach the report while the use flag is set.
        /// </summary>
        private bool _useOrigin;
        private bool _equalsOrigin;
        private bool _notEqualsOrigin;
        private bool _useTerritory;
        private bool _equalsTerritory;
        private bool _notEqualsTerritory;
        private bool _useWeeks;
        private bool _equalsWeeks;
        private bool _notEqualsWeeks;
        private bool _useDays;
        private bool _equalsDays;
        private bool _notEqualsDays;
        private bool _compareOr;
        private bool _compareAnd;
        private KeyValuePair<string, string> _sortBy;
        private bool _sortAscending;
        private bool _sortDescending;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Builds the view-model from the report's parameter definitions and starts it on whatever
        /// routing session is currently in the planning context.
        /// </summary>
        public RerouteAnalysisViewModel(CustomerLicenseInfoService customerLicenseInfoService, ITerritoryDataStore territoryDataStore, ICustomLogger logger, IEventAggregator eventAggregator, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(parameterDefinitions, report)
        {
            this.NeedsValidation = true;

            this._logger = logger;
            this._eventAggregator = eventAggregator;
            this._customerLicenseInfoService = customerLicenseInfoService;
            this._territoryDataStore = territoryDataStore;

            this.StrategicRoutingSession = PlanningSessionContext.Current.Session;
            // After this, every PlanningSessionContextChangedEvent replaces the session; OnDispose
            // must remove this subscription.
            this._eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(this.HandleStrategicRoutingSessionContextChangedEvent);
            // SortByOptions is null when the definitions have no sort parameter, and SortBy then
            // stays the default pair. First() takes the first dictionary entry and throws if that
            // parameter has no available values.
            if (this.SortByOptions != null)
            {
                this.SortBy = this.SortByOptions.First();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes; the other flag setters
        /// below raise it on every assignment.
        /// </summary>
        public bool UseOrigin {
            get { return this._useOrigin; }
            set
            {
                if (this._useOrigin != value)
                {
                    this._useOrigin = value;
                    this.OnPropertyChanged("UseOrigin");
                }
            }
        }

        public bool UseTerritory {
            get { return this._useTerritory; }
            set
            {
                this._useTerritory = value;
                this.OnPropertyChanged("UseTerritory");
            }
        }

        public bool UseWeeks {
            get { return this._useWeeks; }
            set
            {
                this._useWeeks = value;
                this.OnPropertyChanged("UseWeeks");
            }
        }

        public bool UseDays {
            get { return this._useDays; }
            set
            {
                this._useDays = value;
                this.OnPropertyChanged("UseDays");
            }
        }

        public bool EqualsOrigin {
            get { return this._equalsOrigin; }
            set
            {
                this._equalsOrigin = value;
                this.OnPropertyChanged("EqualsOrigin");
            }
        }

        public bool NotEqualsOrigin {
            get { return this._notEqualsOrigin; }
            set
            {
                this._notEqualsOrigin = value;
                this.OnPropertyChanged("NotEqualsOrigin");
            }
        }

        public bool EqualsTerritory {
            get { return this._equalsTerritory; }
            set
            {
                this._equalsTerritory = value;
                this.OnPropertyChanged("EqualsTerritory");
            }
        }

        public bool NotEqualsTerritory {
            get { return this._notEqualsTerritory; }
            set
            {
                this._notEqualsTerritory = value;
                this.OnPropertyChanged("NotEqualsTerritory");
            }
        }

        public bool EqualsWeeks {
            get { return this._equalsWeeks; }
            set
            {
                this._equalsWeeks = value;
                this.OnPropertyChanged("EqualsWeeks");
            }
        }

        public bool NotEqualsWeeks {
            get { return this._notEqualsWeeks; }
            set
            {
                this._notEqualsWeeks = value;
                this.OnPropertyChanged("NotEqualsWeeks");
            }
        }

        public bool EqualsDays {
            get { return this._equalsDays; }
            set
            {
                this._equalsDays = value;
                this.OnPropertyChanged("EqualsDays");
            }
        }

        public bool NotEqualsDays {
            get { return this._notEqualsDays; }
            set
            {
                this._notEqualsDays = value;
                this.OnPropertyChanged("NotEqualsDays");
            }
        }

        public bool CompareOr {
            get { return this._compareOr; }
            set
            {
                this._compareOr = value;
                this.OnPropertyChanged("CompareOr");
            }
        }

        public bool CompareAnd {
            get { return this._compareAnd; }
            set
            {
                this._compareAnd = value;
                this.OnPropertyChanged("CompareAnd");
            }
        }

        public KeyValuePair<string, string> SortBy {
            get { return this._sortBy; }
            set
            {
                this._sortBy = value;
                this.OnPropertyChanged("SortBy");
            }
        }

        /// <summary>
        /// Rebuilt from the parameter definitions on each read, keyed by display description with
        /// the value as a string; for example, description "A" with value 3 becomes "A" → "3".
        /// ToDictionary throws if two available values share a description.
        /// </summary>
        public Dictionary<string, string> SortByOptions {
            get
            {
                var sortByReportParam = this.GetReportParameterDefinition(this.ParameterDefinitions.ToList(), _optionIdSortBy);
                if (sortByReportParam != null)
                {
                    return sortByReportParam.AvailableValues.ToDictionary(paramVal => paramVal.Description, paramVal => paramVal.Value.ToString());
                }

                return null;
            }
        }

        /// <summary>
        /// Reads and writes the key on the session object itself, so the getter depends on a
        /// session being selected.
        /// </summary>
        public long SessionEntityKey {
            get { return this._session.EntityKey; }

            private set
            {
                this._session.EntityKey = value;
                this.OnPropertyChanged("SessionEntityKey");
            }
        }

        public StrategicRoutingSession StrategicRoutingSession {
            get { return this._session; }
            // Assigning a session also overwrites the lookup text with the session's ToString(),
            // or with empty text for null. This keeps Validate from reporting unresolved text for
            // a session that was chosen or cleared in code.
            set
            {
                this._session = value;
                this.OnPropertyChanged("StrategicRoutingSession");
                this._sessionLookupText = value == null ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// Text typed in the session lookup; Validate uses it to tell "nothing entered" apart from
        /// "text entered but no session matched".
        /// </summary>
        public string StrategicRoutingSessionLookupText {
            get { return this._sessionLookupText; }
            set
            {
                if(_sessionLookupText != value)
                {
                    _sessionLookupText = value;
                    OnPropertyChanged("StrategicRoutingSessionLookupText");
                }
            }
        }

        public bool SortAscending {
            get { return this._sortAscending; }
            set
            {
                this._sortAscending = value;
                this.OnPropertyChanged("SortAscending");
            }
        }

        public bool SortDescending {
            get { return this._sortDescending; }
            set
            {
                this._sortDescending = value;
                this.OnPropertyChanged("SortDescending");
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the base parameters first, then writes every option of this report with the third
        /// argument true on each call.
        /// </summary>
        public override void GetReportParameters()
        {
            base.GetReportParameters();

            this.UpdateReportParameter(_criteriaSessionEntityKey, this.SessionEntityKey, true);
            this.UpdateReportParameter(_optionIdUseOrigin, this.UseOrigin, true);
            // An unused criterion always sends false for both choices, whatever is stored; for
            // example, UseOrigin false with EqualsOrigin true still sends EqualOrigin = false.
            if (this.UseOrigin)
            {
                this.UpdateReportParameter(_optionIdEqualOrigin, this.EqualsOrigin, true);
                this.UpdateReportParameter(_optionIdNotEqualOrigin, this.NotEqualsOrigin, true);
            }
            else
            {
                this.UpdateReportParameter(_optionIdEqualOrigin, false, true);
                this.UpdateReportParameter(_optionIdNotEqualOrigin, false, true);
            }

            this.UpdateReportParameter(_optionIdUseTerritory, this.UseTerritory, true);
            if (this.UseTerritory)
            {
                this.UpdateReportParameter(_optionIdEqualTerritory, this.EqualsTerritory, true);
                this.UpdateReportParameter(_optionIdNotEqualTerritory, this.NotEqualsTerritory, true);
            }
            else
            {
                this.UpdateReportParameter(_optionIdEqualTerritory, false, true);
                this.UpdateReportParameter(_optionIdNotEqualTerritory, false, true);
            }

            this.UpdateReportParameter(_optionIdUseWeeks, this.UseWeeks, true);
            if (this.UseWeeks)
            {
                this.UpdateReportParameter(_optionIdEqualWeeks, this.EqualsWeeks, true);
                this.UpdateReportParameter(_optionIdNotEqualWeeks, this.NotEqualsWeeks, true);
            }
            else
            {
                this.UpdateReportParameter(_optionIdEqualWeeks, false, true);
                this.UpdateReportParameter(_optionIdNotEqualWeeks, false, true);
            }

            this.UpdateReportParameter(_optionIdUseDays, this.UseDays, true);
            if (this.UseDays)
            {
                this.UpdateReportParameter(_optionIdEqualDays, this.EqualsDays, true);
                this.UpdateReportParameter(_optionIdNotEqualDays, this.NotEqualsDays, true);
            }
            else
            {
                this.UpdateReportParameter(_optionIdEqualDays, false, true);
                this.UpdateReportParameter(_optionIdNotEqualDays, false, true);
            }

            // Sends the option's string value, not its description; a default SortBy pair sends
            // null.
            this.UpdateReportParameter(_optionIdSortBy, this.SortBy.Value, true);
            this.UpdateReportParameter(_optionIdSortAscending, this.SortAscending, true);
            this.UpdateReportParameter(_optionIdSortDescending, this.SortDescending, true);

            this.UpdateReportParameter(_optionIdCompareOr, this.CompareOr, true);
            this.UpdateReportParameter(_optionIdCompareAnd, this.CompareAnd, true);
        }

        /// <summary>
        /// Restores the options from a saved report after the base has populated its own part.
        /// Convert.ToBoolean turns a null parameter value into false, so an option that is missing
        /// from the report comes back unchecked.
        /// </summary>
        public override void Populate(Report report)
        {
            base.Populate(report);

            this.UseOrigin = System.Convert.ToBoolean(this.GetParameterValue(_optionIdUseOrigin));
            this.EqualsOrigin = System.Convert.ToBoolean(this.GetParameterValue(_optionIdEqualOrigin));
            this.NotEqualsOrigin = System.Convert.ToBoolean(this.GetParameterValue(_optionIdNotEqualOrigin));

            this.UseTerritory = System.Convert.ToBoolean(this.GetParameterValue(_optionIdUseTerritory));
            this.EqualsTerritory = System.Convert.ToBoolean(this.GetParameterValue(_optionIdEqualTerritory));
            this.NotEqualsTerritory = System.Convert.ToBoolean(this.GetParameterValue(_optionIdNotEqualTerritory));

            this.UseWeeks = System.Convert.ToBoolean(this.GetParameterValue(_optionIdUseWeeks));
            this.EqualsWeeks = System.Convert.ToBoolean(this.GetParameterValue(_optionIdEqualWeeks));
            this.NotEqualsWeeks = System.Convert.ToBoolean(this.GetParameterValue(_optionIdNotEqualWeeks));

            this.UseDays = System.Convert.ToBoolean(this.GetParameterValue(_optionIdUseDays));
            this.EqualsDays = System.Convert.ToBoolean(this.GetParameterValue(_optionIdEqualDays));
            this.NotEqualsDays = System.Convert.ToBoolean(this.GetParameterValue(_optionIdNotEqualDays));

            this.CompareOr = System.Convert.ToBoolean(this.GetParameterValue(_optionIdCompareOr));
            this.CompareAnd = System.Convert.ToBoolean(this.GetParameterValue(_optionIdCompareAnd));

            if (this.SortByOptions != null)
            {
                // Matches the stored value against option values as strings; with no match,
                // FirstOrDefault yields the default pair, whose key and value are both null.
                this.SortBy = this.SortByOptions.FirstOrDefault(kvp => kvp.Value == this.GetParameterValue(_optionIdSortBy).ToString());
            }

            this.SortAscending = System.Convert.ToBoolean(this.GetParameterValue(_optionIdSortAscending));
            this.SortDescending = System.Convert.ToBoolean(this.GetParameterValue(_optionIdSortDescending));
        }

        /// <summary>
        /// Returns the first failure in this order: licensing, session, per-criterion choices, at
        /// least one criterion, comparer, sort direction. Only if all of these pass are the base
        /// rules applied.
        /// </summary>
        public override ValidationResult Validate()
        {
            var retVal = new ValidationResult(true, false);

            RequiredValidationRule requiredValidationRule = new RequiredValidationRule();
            requiredValidationRule.ValidatedProperty = ProjectResources.RoutingSessionCaption;
            requiredValidationRule.Required = true;

            // A session that is null while lookup text is present means the typed text matched
            // nothing. That failure is held in retVal and only returned after the licence checks,
            // so licence messages take precedence.
            if (this.StrategicRoutingSession == null && !string.IsNullOrEmpty(this.StrategicRoutingSessionLookupText))
            {
                retVal = new ValidationResult(false, string.Format(ProjectInfrastructureCoreResources.InvalidPropertyTitleFormat, ProjectInfrastructureCoreResources.RoutingSessionTitle));
            }

            // Reports on a modeling-mode session are refused unless the customer is a support
            // admin.
            if (this.StrategicRoutingSession != null && this.StrategicRoutingSession.Mode == SessionMode.Modeling)
            {
                if (!this._customerLicenseInfoService.IsSupportAdmin)
                    return new System.Windows.Controls.ValidationResult(false,
                        this._customerLicenseInfoService.GetModelingPlanningSessionString());
            }

            // Checked whether or not a session is selected.
            if (!this._customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                return new System.Windows.Controls.ValidationResult(false, this._customerLicenseInfoService.GetPlanningLicenseViolationString());
            }

            if (!retVal.IsValid)
            {
                return retVal;
            }

            // Runs once any unresolved-text failure has been returned; this rule covers the case
            // where no session is selected and no text was entered either.
            retVal = requiredValidationRule.Validate(this.StrategicRoutingSession, System.Globalization.CultureInfo.CurrentCulture);
            if (!retVal.IsValid)
            {
                return retVal;
            }

            // A used criterion needs at least one of its two choices; for example, UseWeeks true
            // with both weeks choices false fails at the weeks check.
            if (this.UseOrigin && !this.EqualsOrigin && !this.NotEqualsOrigin)
            {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.OriginValidationError);
            }

            if (this.UseTerritory && !this.EqualsTerritory && !this.NotEqualsTerritory)
            {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.TerritoryValidationError);
            }

            if (this.UseWeeks && !this.EqualsWeeks && !this.NotEqualsWeeks)
            {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.WeeksValidationError);
            }

            if (this.UseDays && !this.EqualsDays && !this.NotEqualsDays)
            {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.DaysValidationError);
            }

            // At least one of the four criteria must be in use.
            if (!this.UseDays && !this.UseOrigin && !this.UseTerritory && !this.UseWeeks)
            {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.NoChangeSelectedError);
            }

            if (!this.CompareAnd && !this.CompareOr)
           {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.NoComparerSelected);
           }

            if (!this.SortAscending && !this.SortDescending)
            {
                return new ValidationResult(false, ReportOptionsRerouteAnalysisView.SortByValidationError);
            }

            return base.Validate();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Removes the subscription made in the constructor so that context changes stop reaching a
        /// disposed view-model.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            this._eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(this.HandleStrategicRoutingSessionContextChangedEvent);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Goes through the property setter, so the lookup text is reset and bindings are notified.
        /// </summary>
        private void HandleStrategicRoutingSessionContextChangedEvent(PlanningSessionContextChangedEventPayload payload)
        {
            this.StrategicRoutingSession = payload.PlanningSessionContext.Session;
        }

        #endregion
    }
}
