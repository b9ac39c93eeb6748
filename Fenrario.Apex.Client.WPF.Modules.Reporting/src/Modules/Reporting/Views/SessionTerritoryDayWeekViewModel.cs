/*
 * Collects the criteria for a report over one strategic routing session: the session, a set of its
 * territories, days of the week and cycle weeks. Setting ActiveStrategicRoutingSession, first from
 * PlanningSessionContext.Current in the constructor, clears the selections, starts a background
 * fetch of that session's territories and rebuilds the week list from its CycleWeeks. Validate
 * checks session, licensing, days, territories and weeks in that order and returns the first
 * failure. GetReportParameters then joins each choice into a comma-delimited string stored under
 * its report parameter name. Progress is started on the status service before the fetch and ended
 * on the UI thread once the fetch finishes, whether or not it succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Utils;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class SessionTerritoryDayWeekViewModel : BaseReportViewModel
    {
        #region Class members

        private ICustomLogger _logger;

        private readonly IApplicationStatusService _statusService;
        private readonly IEntityDataService<Territory> _territoryDataService;
        private List<Territory> _retrievedTerritories;

        private StrategicRoutingSession _selectedStrategicRoutingSession;

        private readonly CustomerLicenseInfoService _customerLicenseInfoService;

        private readonly ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Report parameter names filled by GetReportParameters, one per criterion.
        /// </summary>
        private readonly string _criteriaStrategicSessionEntityKeysParameterName = "Criteria_SessionEntityKey";
        private readonly string _criteriaTerritoryEntityKeysParameterName = "Criteria_TerritoryEntityKeys";
        private readonly string _criteriaDaysEntityKeysParameterName = "Criteria_Days";
        private readonly string _criteriaWeeksEntityKeysParameterName = "Criteria_Weeks";

        /// <summary>
        /// Shared by all four joined lists, including the days and weeks, not only the session key.
        /// </summary>
        private static readonly string strategicSessionEntityKeysDelimiter = ",";

        #endregion

        #region Constructor
        public SessionTerritoryDayWeekViewModel(CustomerLicenseInfoService customerLicenseInfoService, ITerritoryDataStore territoryDataStore, IEntityDataService<Territory> territoryDataService, IApplicationStatusService statusService, IDaysOfTheWeekViewModel daysOfTheWeekViewModel, ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger) : base(parameterDefinitions, report)
        {
            _statusService = statusService;
            _territoryDataService = territoryDataService;
            _logger = logger;

            _customerLicenseInfoService = customerLicenseInfoService;
            _territoryDataStore = territoryDataStore;

            DaysOfWeekViewModel = daysOfTheWeekViewModel;
            AddChild(DaysOfWeekViewModel);

            RetrievedTerritories = new ObservableCollectionEx<Territory>();

            SelectedTerritories = new ObservableCollectionEx<Territory>();
            // Re-raises item adds and removes as a change of the SelectedTerritories property
            // itself, so listeners of that property hear about selection edits.
            SelectedTerritories.CollectionChanged += SelectedTerritories_CollectionChanged;

            IteratedWeeks = new ObservableCollectionEx<WeekDisplay>();

            SelectedWeeks = new ObservableCollectionEx<WeekDisplay>();
            SelectedWeeks.CollectionChanged += SelectedWeeks_CollectionChanged;

            InitializeCommands();

            // Must come last: the setter runs ResetFields, which clears and fills the collections
            // created above and starts the fetch through the services assigned above.
            ActiveStrategicRoutingSession = PlanningSessionContext.Current.Session;
        }
        #endregion

        #region - BaseReportViewModel Overrides -

        public override ValidationResult Validate()
        {

            if (ActiveStrategicRoutingSession == null)
            {
                return new ValidationResult(false, ReportCriteriaSessionTerritoryDayWeekView.SessionDesciptionNotSelectedErrorMessage);
            }

            // Modeling sessions are refused unless the user is a support admin; null was already
            // handled above.
            if (ActiveStrategicRoutingSession is Common.Core.Models.StrategicRoutingSession &&
                ActiveStrategicRoutingSession.Mode == SessionMode.Modeling &&
                !_customerLicenseInfoService.IsSupportAdmin)
            {
                return new ValidationResult(false, _customerLicenseInfoService.GetModelingPlanningSessionString());
            }

            if (!_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                return new ValidationResult(false, _customerLicenseInfoService.GetPlanningLicenseViolationString());
            }


            // None means no day flag is set, so the report would cover no days.
            if (DaysOfWeekViewModel == null || DaysOfWeekViewModel.DaysOfWeek == DayOfWeekFlags.None)
            {
                return new ValidationResult(false, ReportCriteriaSessionTerritoryDayWeekView.DaysNotSelectedErrorMessage);
            }

            if (!SelectedTerritories.Any())
            {
                return new ValidationResult(false, ReportCriteriaSessionTerritoryDayWeekView.TerritoryNotSelectedErrorMessage);
            }

            if (!SelectedWeeks.Any())
            {
                return new ValidationResult(false, ReportCriteriaSessionTerritoryDayWeekView.WeekNotSelectedErrorMessage);
            }

            return base.Validate();
        }

        public override void GetReportParameters()
        {
            // Only one key is joined, so the result is just that key as text, e.g. 42 gives "42".
            string strategicSessionEntityKeys = string.Join(strategicSessionEntityKeysDelimiter, ActiveStrategicRoutingSession.EntityKey);
            UpdateReportParameter(_criteriaStrategicSessionEntityKeysParameterName, strategicSessionEntityKeys);

            // Keys taken in selection-collection order, e.g. territories with keys 5 and 9 give
            // "5,9".
            string territoryEntityKeys = string.Join(strategicSessionEntityKeysDelimiter, SelectedTerritories.Select(item => item.EntityKey).ToArray());
            UpdateReportParameter(_criteriaTerritoryEntityKeysParameterName, territoryEntityKeys);

            // The view model must not be null here; Validate returns an error if it is.
            string daysEntityKeys = DaysOfWeekFlagsToDelimitedString(DaysOfWeekViewModel.DaysOfWeek);
            UpdateReportParameter(_criteriaDaysEntityKeysParameterName, daysEntityKeys);

            // Week numbers as shown in IteratedWeeks, e.g. weeks 1 and 3 give "1,3".
            string weeksEntityKeys = string.Join(strategicSessionEntityKeysDelimiter, SelectedWeeks.Select(item => item.WeekNumber));
            UpdateReportParameter(_criteriaWeeksEntityKeysParameterName, weeksEntityKeys);
        }

        #endregion

        #region Observable Properties
        public ObservableCollectionEx<Territory> RetrievedTerritories { get; private set; }
        public ObservableCollectionEx<Territory> SelectedTerritories { get; set; }

        public ICommand FetchTerritoriesToFilter { get; private set; }

        public IDaysOfTheWeekViewModel DaysOfWeekViewModel { get; set; }

        public ObservableCollectionEx<WeekDisplay> IteratedWeeks { get; private set; }
        public ObservableCollectionEx<WeekDisplay> SelectedWeeks { get; set; }

        public StrategicRoutingSession ActiveStrategicRoutingSession
        {
            get { return _selectedStrategicRoutingSession; }
            set
            {
                // Null is ignored, so once set the session cannot be cleared; any non-null value,
                // even the same instance, resets all selections and refetches.
                if (value != null)
                {
                    _selectedStrategicRoutingSession = value;
                    ResetFields();
                }
            }
        }

        #endregion

        #region Commands

        private void InitializeCommands()
        {
            FetchTerritoriesToFilter = new DelegateCommandEx(FetchTerritoriesExecute, _logger, true);
        }

        #endregion

        #region Event Handlers

        private void SelectedWeeks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedWeeks");
        }

        private void SelectedTerritories_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedTerritories");
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Maps each set flag to 0 for Sunday through 6 for Saturday, always in that order, e.g.
        /// Monday|Wednesday gives "1,3"; None gives an empty string.
        /// </summary>
        private string DaysOfWeekFlagsToDelimitedString(DayOfWeekFlags flags)
        {
            List<string> returnValue = new List<string>();

            if (flags.HasFlag(DayOfWeekFlags.Sunday)) { returnValue.Add("0"); }
            if (flags.HasFlag(DayOfWeekFlags.Monday)) { returnValue.Add("1"); }
            if (flags.HasFlag(DayOfWeekFlags.Tuesday)) { returnValue.Add("2"); }
            if (flags.HasFlag(DayOfWeekFlags.Wednesday)) { returnValue.Add("3"); }
            if (flags.HasFlag(DayOfWeekFlags.Thursday)) { returnValue.Add("4"); }
            if (flags.HasFlag(DayOfWeekFlags.Friday)) { returnValue.Add("5"); }
            if (flags.HasFlag(DayOfWeekFlags.Saturday)) { returnValue.Add("6"); }

            return string.Join(strategicSessionEntityKeysDelimiter, returnValue);
        }

        private void ResetFields()
        {
            // Territory lists are cleared on every session change so no territory from the
            // previous session stays selectable or selected.
            RetrievedTerritories.Clear();
            SelectedTerritories.Clear();

            if (ActiveStrategicRoutingSession != null)
            {
                // The fetch completes asynchronously, so RetrievedTerritories is filled later,
                // after this method returns.
                FetchTerritoriesExecute();
                SelectedWeeks.Clear();
                IteratedWeeks.Clear();
                PopulateWeeks();
            }
        }

        private void PopulateWeeks()
        {
            // One entry per cycle week, numbered from 1, e.g. CycleWeeks 4 gives weeks 1 to 4;
            // zero or fewer gives none.
            for (int i = 1; i <= ActiveStrategicRoutingSession.CycleWeeks; i++)
            {
                IteratedWeeks.Add(new WeekDisplay(i));
            }
        }

        private void FetchTerritoriesExecute()
        {
            string statusMessage = ReportCriteriaSessionTerritoryDayWeekView.RetrievingTerritoriesCaption;

            // Status and progress are touched only while the view is available; the finally block
            // in TerritoryRetrieverWork checks the same condition before ending them.
            if (_statusService.IsViewAvailable(this))
            {
                _statusService.ChangeStatusForView(this, statusMessage);
                _statusService.StartProgressForView(this);
            }

            // Retrieval runs off the UI thread and without a post-retrieve callback.
            ThreadHelper.RunInBackground(() => TerritoryRetrieverWork());
        }

        private List<SimpleExpressionBase> GetTerritoriesExpressionByStrategicSessions()
        {
            // Filters territories to those whose SessionEntityKey is in a one-element set holding
            // the active session's key.
            long[] strategicRoutingSessionEntityKey = new[] { ActiveStrategicRoutingSession.EntityKey };

            return new List<SimpleExpressionBase>
                {
                    new InExpression
                        {
                            PropertyName = "SessionEntityKey",
                            Value = strategicRoutingSessionEntityKey
                        }
                };
        }

        private void TerritoryRetrieverWork(Action postRetrieveCallback = null)
        {
            try
            {
                ICollection<SimpleExpressionBase> territoryExpressions = GetTerritoriesExpressionByStrategicSessions();

                // Unpaged retrieval, sorted by Identifier ascending, so all of the session's
                // territories arrive in one ordered list.
                SortingDetail identifierSortingDetail = new SortingDetail
                                                           {
                                                               Direction = SortingDetail.OrderType.Ascending,
                                                               Property = "Identifier"
                                                           };

                //Retrieve all territories for the selected session.
                RetrievalOptions options = new RetrievalOptions
                                               {
                                                   Paged = false,
                                                   Type = (typeof(Territory)).Name,
                                                   Order = new[] { identifierSortingDetail },
                                                   Expression = new AndExpression { Expressions = territoryExpressions.ToArray() },
                                                   PropertyInclusionMode = PropertyInclusionMode.Exclude
                                               };
                

                using (new ApplicationWaitService())
                {
                    _retrievedTerritories = _territoryDataService.Retrieve(options);

                    // A null or empty result leaves RetrievedTerritories as ResetFields cleared
                    // it.
                    if (_retrievedTerritories != null && _retrievedTerritories.Any())
                    {
                        ThreadHelper.RunOnUI(() =>
                        {
                            // Reads the shared field when the UI action runs and copies it before
                            // the bound collection is cleared.
                            List<Territory> tempTerritories = _retrievedTerritories.ToList();
                            RetrievedTerritories.Clear();
                            RetrievedTerritories.AddRange(tempTerritories, false);

                            if (postRetrieveCallback != null)
                            {
                                // The callback runs on a thread-pool thread after the list is
                                // filled, not on the UI thread.
                                System.Threading.ThreadPool.QueueUserWorkItem(o => postRetrieveCallback.Invoke());
                            }
                        });
                    }
                }
            }
            finally
            {
                // In finally so progress ends even if retrieval throws; marshalled to the UI
                // thread because this method runs in the background.
                ThreadHelper.RunOnUI(() =>
                {
                    if (_statusService.IsViewAvailable(this))
                    {
                        _statusService.EndProgressForView(this);
                        _statusService.ChangeStatusForView(this, string.Empty);
                    }
                });
            }

        }

        #endregion
    }
}
