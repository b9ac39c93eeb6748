using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// For the Strategic Report Criteria Route picker  
    /// </summary>
    public class StrategicRoutingSessionsViewModel : BaseReportViewModel
    {
        private static readonly string routingSessionEntityKeysSeparator = ",";
        private readonly string _criteriaRoutingSessionEntityKeysParameterName = "Criteria_SessionEntityKeys";
        private readonly string _criteriaBeginDateParameterName = "Criteria_BeginDate";
        private readonly string _criteriaEndDateParameterName = "Criteria_EndDate";
        private static readonly int _maxSelectedSessions = 5;
        private DateTime _startDate;
        private DateTime _endDate;
        private ICustomLogger _logger;
        private readonly IApplicationStatusService _statusService;
        private readonly IEntityDataService<StrategicRoutingSession> _routingSessionDataService;
        private List<StrategicRoutingSession> _retrievedRoutingSessions;
        private Report _report;
        

        public StrategicRoutingSessionsViewModel(IEntityDataService<Route> routeDataService,  IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger, IEntityDataService<StrategicRoutingSession> routingSessionDataService, IEntityChildrenViewModel<StrategicRoutingSession> routingSessionChildrenViewModel)
            : base(parameterDefinitions, report)
        {
            this.NeedsValidation = true;
            _statusService = statusService;
            _routingSessionDataService = routingSessionDataService;
            _report = report;
            _logger = logger;
            _startDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);
            _endDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);

            RoutingSessionChildrenViewModel = routingSessionChildrenViewModel;
            RoutingSessionChildrenViewModel.MaxAssignments = _maxSelectedSessions;
            RoutingSessionChildrenViewModel.RemoveIfCannnotUnassign = true;
            RoutingSessionChildrenViewModel.CanUnassignEntity = IsRoutingSessionAvailable;
            RoutingSessionChildrenViewModel.AssignedEntities.CollectionChanged += RoutingSessionChildrenViewModel_CollectionChanged;
        }

        /// <summary>
        /// Performs validation on the view model, intended to be overriden by subclasses..
        /// </summary>
        /// <returns>A <see cref="ValidationResult" /> object with the results of the validation.</returns>
        public override ValidationResult Validate()
        {

            if (!RoutingSessionChildrenViewModel.AssignedEntities.Any())
            {
                return new ValidationResult(false, Views.Resources.ReportCriteriaStrategicRoutingSessionsView.StrategicPlanningSessionNotSelectedErrorMessage);
            }

            if (RoutingSessionChildrenViewModel.AssignedEntities.Count > _maxSelectedSessions)
            {
                return new ValidationResult(false, string.Format(Views.Resources.ReportCriteriaStrategicRoutingSessionsView.StrategicPlanningSessionSelectedOverLimitErrorMessage, _maxSelectedSessions));
            }
            return base.Validate();

        }

        /// <summary>
        /// Updates the report parameter values using the content of the view model.
        /// </summary>
        public override void GetReportParameters()
        {
            var routingSessionEntityKeysValue = string.Join(routingSessionEntityKeysSeparator, (from x in GetSelectedRouteSessionsEntityKeys() select x.ToString()).ToArray());
            UpdateReportParameter(_criteriaRoutingSessionEntityKeysParameterName, routingSessionEntityKeysValue);
        }

        /// <summary>
        /// Populates the view model with the values applied in the inputed report's parameters.
        /// </summary> 
        /// <param name="report">the report whose parameters are to be applied to the view model</param>
        /// <remarks>
        /// In the intended workflow, the report input screen's data context is shared by all reports.
        /// This is stable due to the close relationship of all reports.
        /// However, as this view model is intended for handling a single report type, we double-check
        /// whether this is the correct type of report to populate (through IsActive property) before proceeding
        /// with the population sequence.  This anticipates future expansion of this function to include other 
        /// parameters/controls, which expansions would need to be conditioned on this single-type check as well
        /// as to not apply any incoming report's parameters to any controls except those intended for this view.
        /// </remarks>
        public override void Populate(Report report)
        {
            if (IsActive)
            {
                // Adjust the end date to conform with how it's used in the stored procedure
                var beginDate = GetParameterValue(_criteriaBeginDateParameterName);
                var endDate = GetParameterValue(_criteriaEndDateParameterName);
                if (beginDate is DateTime && endDate is DateTime)
                {
                    StartDate = (DateTime)beginDate;
                    EndDate = ((DateTime)endDate).AddDays(-1);
                }
                    
                var routingSessionEntityKeys = (string)GetParameterValue(_criteriaRoutingSessionEntityKeysParameterName);
                if (!string.IsNullOrEmpty(routingSessionEntityKeys))
                {
                    IEnumerable<long> selectedRoutingSessionEntityKeys =
                        routingSessionEntityKeys.Split(routingSessionEntityKeysSeparator.ToCharArray()).Select(long.Parse);
                    if (_retrievedRoutingSessions == null)
                    {
                        RetrieveRoutingSessionUniqueDescriptionsWork(() =>
                        {

                            // Simulates background retrieval of description
                            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(500));

                            var selectedRouteSessions = _retrievedRoutingSessions
                                .Where(item => selectedRoutingSessionEntityKeys.Contains(item.EntityKey))
                                .Select(item => item.Description).Distinct();
                        });
                    }
                }
            }
            
        }

        /// <summary>
        /// Gets or sets the start date for the report criteria.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;

                if (_startDate.Date.CompareTo(_endDate.Date) > 0)
                {
                    this.EndDate = _startDate;
                }
    
              
                this.OnPropertyChanged("StartDate");
                
                ResetRoutingSessions();
                RetrieveRoutingSessionUniqueDescriptions();
            }

        }

        /// <summary>
        /// Gets or sets the end date for the report criteria.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                
                if (_endDate.Date.CompareTo(_startDate.Date) < 0)
                {
                    this.StartDate = _endDate;
                }

                this.OnPropertyChanged("EndDate");

                ResetRoutingSessions();
                RetrieveRoutingSessionUniqueDescriptions();
            }

        }

        public IEntityChildrenViewModel<StrategicRoutingSession> RoutingSessionChildrenViewModel { get; set; }


       

       

        private void ResetRoutingSessions()
        {
            RoutingSessionChildrenViewModel.UnassignedEntities.Clear();
        }

        private long[] GetSelectedRouteSessionsEntityKeys()
        {
            return RoutingSessionChildrenViewModel.AssignedEntities.Select(item => item.EntityKey).ToArray();
        }

        

        private void RetrieveRoutingSessionUniqueDescriptions()
        {
            string retrievalCaption = Views.Resources.ReportCriteriaStrategicRoutingSessionsView.RetrievingStrategicPlanningSessionsCaption;

            if (_statusService.IsViewAvailable(this))
            {
                _statusService.ChangeStatusForView(this, retrievalCaption);
                _statusService.StartProgressForView(this, true, 0, 0, false, null);
            }

            // Retrieves the descriptions in the background
            ThreadHelper.RunInBackground((() =>
            {
                RetrieveRoutingSessionUniqueDescriptionsWork();
            }));

            
        }

        /// <summary>
        /// Retrieves strategic planning sessions from the server based on most recent view state
        /// </summary>
        /// <param name="postRetrieveCallback">An optional callback to run after session list has been retrieved</param>
        private void RetrieveRoutingSessionUniqueDescriptionsWork(Action postRetrieveCallback = null)
        {
            try
            {
                var completedSessionFilter = new List<SimpleExpressionBase>
                {
                    new EqualToExpression
                    {
                        PropertyName = "IsArchived",
                        Value = false
                    },
                    new GreaterThanOrEqualToExpression
                    {
                        PropertyName = "StartDate",
                        Value = StartDate
                    },
                    new LessThanExpression
                    {
                        PropertyName = "StartDate",
                        Value = EndDate.AddDays(1)
                    }
                };

                // We only want to retrieve the flags needed for this report
                var propOptions = new StrategicRoutingSessionPropertyOptions()
                {
                    //Flags specifically for this report
                    Description = true,
                    StartDate = true
                };

                var reportCriteriaRetrievalOptions = new RetrievalOptions
                {
                    Type = typeof(StrategicRoutingSession).Name,
                    Expression = new AndExpression { Expressions = completedSessionFilter.ToArray() },
                    Paged = false,
                    PropertyInclusionMode = PropertyInclusionMode.TracDas,
                    PropertyOptions = propOptions
                };

                using (new ApplicationWaitService())
                {
                    try
                    {
                        _retrievedRoutingSessions =
                            _routingSessionDataService.Retrieve(reportCriteriaRetrievalOptions,
                                null);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("RoutingSessionDataService.Retrieve call error", ex);
                        throw;
                    }

                    if (_retrievedRoutingSessions.Count > 0)
                    {
                        _retrievedRoutingSessions.ForEach(item =>
                        {
                            if (string.IsNullOrEmpty(item.Description))
                            {
                                item.Description = Views.Resources.ReportCriteriaStrategicRoutingSessionsView
                                   .SessionPickerNoDescriptionCaption;
                            }

                            if (string.IsNullOrEmpty(item.StartDate))
                            {
                                item.StartDate = Views.Resources.ReportCriteriaStrategicRoutingSessionsView
                                   .SessionPickerNoDescriptionCaption;
                            }

                        });

                        ThreadHelper.RunOnUI(() =>
                        {
                            RoutingSessionChildrenViewModel.UnassignedEntities.Clear();

                            RoutingSessionChildrenViewModel.UnassignedEntities.AddRange(
                                _retrievedRoutingSessions.Where(r => !RoutingSessionChildrenViewModel.AssignedEntities.Contains(r)), false);

                            if (postRetrieveCallback != null)
                            {
                                // this callback is generally intended to be executed only after
                                // results have been retrieved, so it needs to be DONE IN A SEPARATE THREAD
                                ThreadPool.QueueUserWorkItem((Object o) => postRetrieveCallback.Invoke());

                            }
                        });
                    }
                } 
            }
            finally
            {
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


        private void RoutingSessionChildrenViewModel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnPropertyChanged("RoutingSessionChildrenViewModel");
        }

        private bool IsRoutingSessionAvailable(StrategicRoutingSession region)
        {
            return _retrievedRoutingSessions.Contains(region);
        }

        

    }
}
