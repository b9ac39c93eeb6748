/*
 * Dialog that runs every report in a report group with one shared set of criteria. On construction
 * it loads all reports, joins them to the group's members, and creates one child criteria view
 * model for each criteria type the grouped reports need, all built from a single placeholder
 * report. When the print command runs, ReportParameters collects parameters from those children,
 * deduplicated by name, and the group runs in the background while the dialog closes. Validate
 * limits the date span to 12 months or 12 years, depending on the group-by value each member
 * stores.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class PrintReportGroupViewModel : BaseDialogViewModel
    {
        ReportGroup _reportGroup;
        private List<Report> _reports;
        ReportingService _reportingService;
        IUnityContainer _container;
        ReportGroupService _reportGroupService;
        static readonly string _sessionEntityKeyParameterName = "Criteria_SessionEntityKey";
        static readonly string _optionIdGroupBy = "Option_GroupbyField";

        public ICommand PrintReportGroupCommand { get; private set; }

        public List<Report> GroupedReports { get; private set; }
        public DateRangeViewModel DateRangeViewModel { get; set; }
        public RouteIdViewModel RouteIdViewModel { get; set; }
        public RouteTemplateIdViewModel RouteTemplateIdViewModel { get; set; }
        public SessionIdViewModel SessionIdViewModel { get; set; }

        /// <summary>
        /// Each read calls GetReportParameters on every existing child, so the children's reports
        /// are refreshed as a side effect. Children are merged in a fixed order: date range, route
        /// template, session, then route, and the first parameter with a given name wins. For
        /// example, if the date range yields A and B and the route template yields B and C, the
        /// result is A, B, C, with B taken from the date range.
        /// </summary>
        public List<ReportParameter> ReportParameters
        {
            get
            {
                var parameters = new List<ReportParameter>();
                if (DateRangeViewModel != null)
                {
                    DateRangeViewModel.GetReportParameters();
                    // The date range list replaces the empty list rather than being merged,
                    // because it is always the first source.
                    parameters = DateRangeViewModel.Report.ExecuteParameters.Parameters.ToList();
                }
                if (RouteTemplateIdViewModel != null)
                {
                    RouteTemplateIdViewModel.GetReportParameters();
                    foreach (var parameter in RouteTemplateIdViewModel.Report.ExecuteParameters.Parameters)
                    {
                        //ReportParameters can repeat so don't add again
                        if (!parameters.Any(p => p.Name == parameter.Name))
                        {
                            parameters.Add(parameter);
                        }
                    }
                }
                if (SessionIdViewModel != null)
                {
                    SessionIdViewModel.GetReportParameters();
                    foreach (var parameter in SessionIdViewModel.Report.ExecuteParameters.Parameters)
                    {
                        //ReportParameters can repeat so don't add again
                        if (!parameters.Any(p => p.Name == parameter.Name))
                        {
                            parameters.Add(parameter);
                        }
                    }
                }
                if (RouteIdViewModel != null)
                {
                    RouteIdViewModel.GetReportParameters();
                    foreach (var parameter in RouteIdViewModel.Report.ExecuteParameters.Parameters)
                    {
                        //ReportParameters can repeat so don't add again
                        if (!parameters.Any(p => p.Name == parameter.Name))
                        {
                            parameters.Add(parameter);
                        }
                    }

                    //Note - we need to add a sessionEntityKey so that webservice can set up CacheParameters/ReportContext with RouteData cache.
                    //This particular report - InboundDialsAndHolesVsCachedResults - is the only one I know of currently that requires it.
                    parameters.Add(new ReportParameter { Name = _sessionEntityKeyParameterName, Value = this.RouteIdViewModel.RoutingSession.EntityKey });
                }
                return parameters;
            }
        }

        public PrintReportGroupViewModel(ReportGroup reportGroup, ReportingService reportingService,ReportGroupService reportGroupService, UserMessageService userMessageService, IUnityContainer container, IProgressBarViewModel progressBarViewModel)
        {
            _container = container;
            _reportingService = reportingService;
            _reportGroup = reportGroup;
            _reportGroupService = reportGroupService;

            //Initialize Title and Cancel Command for BaseDialogViewModel
            this.TitleInfo.Title = ProjectResources.PrintReportGroupTitle;

            // The command's availability follows IsValid, and the execute handler receives the
            // dialog view so that it can close it.
            PrintReportGroupCommand = new DelegateCommandEx(PrintReportGroupExecute, PrintReportGroupCanExecute);

            // Order matters here: SetGroupedReports joins against _reports, and SetViewModels
            // reads GroupedReports.
            _reports = _reportingService.RetrieveReportsList();

            SetGroupedReports();

            SetViewModels();
        }

        private bool PrintReportGroupCanExecute(object dialogView)
        {
            return IsValid;
        }

        private void PrintReportGroupExecute(object dialogView)
        {
            // Reading ReportParameters here, on the calling thread, pulls the current values from
            // every child before the background work starts.
            var printReportGroupParameters = new ExecuteReportGroupParameters
            {
                ReportGroupEntityKey = _reportGroup.EntityKey,
                Parameters = ReportParameters.ToArray()
            };

            //Launch Execution in separate Thread
            ThreadHelper.RunInBackground(() =>
            {
                _reportGroupService.RunReportGroup(printReportGroupParameters);
            }, false);
            // The dialog closes right away and does not wait for the report group run to finish or
            // report its outcome.
            FireRequestClose(dialogView);
        }

        private void SetGroupedReports()
        {
            // Inner join: reports not named by any member are dropped, members whose report key is
            // missing from _reports contribute nothing, and a report named by two members appears
            // twice. The result keeps the order of _reports.
            var query = _reports.Join(_reportGroup.ReportGroupMembers,
                report => report.EntityKey,
                reportGroupMember => reportGroupMember.ReportEntityKey,
                (report, reportGroupMember) => report);

            GroupedReports = query.ToList();
        }

        private void SetViewModels()
        {
            // The same placeholder report is handed to every child, overriding the constructor
            // argument named report.
            var report = CreateExampleReport();
            var criteriaIndex = GetCriteriaIndex(GroupedReports);

            // The index holds every criteria type, so these lookups do not throw even when no
            // grouped report uses a given type.
            if (criteriaIndex[Report.ReportCriteriaType.DateRange])
            {
                DateRangeViewModel = _container.Resolve<DateRangeViewModel>(new ParameterOverride("report", report));
                ChildViewModels.Add(DateRangeViewModel);
            }
            if (criteriaIndex[Report.ReportCriteriaType.RouteTemplateId])
            {
                RouteTemplateIdViewModel = _container.Resolve<RouteTemplateIdViewModel>(new ParameterOverride("report", report));
                ChildViewModels.Add(RouteTemplateIdViewModel);
            }
            if (criteriaIndex[Report.ReportCriteriaType.RoutingSessionRouteId])
            {
                // The route id view model is resolved through the registration named after the
                // RoutingSessionRouteId value.
                RouteIdViewModel = _container.Resolve<RouteIdViewModel>(Report.ReportCriteriaType.RoutingSessionRouteId.ToString(), new ParameterOverride("report", report));
                ChildViewModels.Add(RouteIdViewModel);
            }
            else if (!criteriaIndex[Report.ReportCriteriaType.RoutingSessionRouteId] && criteriaIndex[Report.ReportCriteriaType.RoutingSessionId])
            {
                SessionIdViewModel = _container.Resolve<SessionIdViewModel>(new ParameterOverride("report", report));
                ChildViewModels.Add(SessionIdViewModel);
            }
        }

        /// <summary>
        /// Because we need to setup the viewmodels properly in the code(rather than through defaults) we must "fake out"
        /// a report object for the sake of resolving the correct base viewmodel. This could be improved if all viewmodels
        /// had default constructors that took a reportCriteriaType for the sake of defaulting to a particular viewmodel.
        /// </summary>
        /// <returns>report with ReportParameter Definition</returns>
        private Report CreateExampleReport()
        {
            // The placeholder has no parameter definitions, and its route phases are the union
            // computed from the grouped reports.
            return new Report()
            {
                ParameterDefinitions = new System.Collections.Generic.List<ReportParameterDefinition>().ToArray(),
                ApplicableRoutePhases = GetApplicableRoutePhaseFlags()
            };
        }

        /// <summary>
        /// Builds the union of the four route phase flags over all grouped reports, starting from
        /// NotApplicable, and an empty group returns NotApplicable. For example, one report with
        /// Planned and Dispatched and another with Archived give NotApplicable, Planned, Dispatched
        /// and Archived combined. Only these four flags are carried over.
        /// </summary>
        private Report.ReportApplicableRoutePhaseFlags GetApplicableRoutePhaseFlags()
        {
            var applicableRoutePhases = Report.ReportApplicableRoutePhaseFlags.NotApplicable;
            foreach (var report in GroupedReports)
            {
                if ((report.ApplicableRoutePhases & Report.ReportApplicableRoutePhaseFlags.Planned)
                    == Report.ReportApplicableRoutePhaseFlags.Planned)
                {
                    applicableRoutePhases |= Report.ReportApplicableRoutePhaseFlags.Planned;
                }

                if ((report.ApplicableRoutePhases & Report.ReportApplicableRoutePhaseFlags.Dispatched)
                    == Report.ReportApplicableRoutePhaseFlags.Dispatched)
                {
                    applicableRoutePhases |= Report.ReportApplicableRoutePhaseFlags.Dispatched;
                }

                if ((report.ApplicableRoutePhases & Report.ReportApplicableRoutePhaseFlags.Archived)
                    == Report.ReportApplicableRoutePhaseFlags.Archived)
                {
                    applicableRoutePhases |= Report.ReportApplicableRoutePhaseFlags.Archived;
                }

                if ((report.ApplicableRoutePhases & Report.ReportApplicableRoutePhaseFlags.Results)
                    == Report.ReportApplicableRoutePhaseFlags.Results)
                {
                    applicableRoutePhases |= Report.ReportApplicableRoutePhaseFlags.Results;
                }
            }
            return applicableRoutePhases;
        }

        /// <summary>
        /// Maps every value of ReportCriteriaType to whether at least one grouped report uses it.
        /// Reports that share a type simply set the same entry again.
        /// </summary>
        private static Dictionary<Report.ReportCriteriaType, bool> GetCriteriaIndex(List<Report> groupedReports)
        {
            var criteriaIndex = new Dictionary<Report.ReportCriteriaType, bool>();
            //Each key in GroupedReports contains a certain ReportCriteriaType 
            //This means that we need to create a separate DataContext for each ReportCriteriaType
            //if the keys are not the same.
            //Ex: Report 7 and 53
            //Report 7 needs a "DateRange" and Report 53 needs a "DateRange" and "RouteTemplateId"
            //This means that we will need to set the Report being passed in to each PartialView.DataContext
            //according to the ReportCriteriaType of that PartialView.

            //Populate criteriaIndex with default empty list
            foreach (Report.ReportCriteriaType criteriaType in System.Enum.GetValues(typeof(Report.ReportCriteriaType)))
            {
                criteriaIndex.Add(criteriaType, false);
            }

            //Iterate across groupedReports and mark down present ReportCriteriaType
            foreach (var report in groupedReports)
            {
                criteriaIndex[report.CriteriaType] = true;
            }
            return criteriaIndex;
        }

        public override ValidationResult Validate()
        {
            // Only members with at least one ListAppend parameter are checked. With none of them,
            // or with no date range child, validation passes.
            var allGroupByParameters = _reportGroup.ReportGroupMembers.Where(r => r.ReportGroupMemberParameters.Any(p => p.ParameterValueType == ReportParameterDefinition.ParameterValueType.ListAppend));

            foreach (var groupByParameter in allGroupByParameters)
            {
                if (groupByParameter != null && groupByParameter.ReportGroupMemberParameters != null)
                {
                    //Grab the report based on the parameter key in the ReportGroupMemberParameter object
                    var parameterDefinition = _reports.Find(r => r.EntityKey == groupByParameter.ReportEntityKey)
                        .ParameterDefinitions.FirstOrDefault(pd => pd.Name == _optionIdGroupBy);
                    if (parameterDefinition != null && DateRangeViewModel != null)
                    {
                        var groupByParameterSeedData = parameterDefinition.AvailableValues.ToDictionary(paramVal => paramVal.Description, paramVal => System.Convert.ToInt32(paramVal.Value));
                        // The member's first ListAppend parameter value is compared with the first
                        // available group-by value, and a match selects the 12-month limit.
                        int value = System.Convert.ToInt32(groupByParameter.ReportGroupMemberParameters.FirstOrDefault(p => p.ParameterValueType == ReportParameterDefinition.ParameterValueType.ListAppend).Value);
                        int defaultValue = groupByParameterSeedData.First().Value;
                        if (value == defaultValue)
                        {
                            // The comparison is strictly greater: with a start on the 10th of some
                            // month, an end on the 10th twelve months later passes, and one day
                            // later fails.
                            if (DateRangeViewModel.EndDate > DateRangeViewModel.StartDate.AddMonths(12))
                            {
                                return new ValidationResult(false, ProjectResources.InvalidDateRangeGreaterThan12Months);
                            }
                        }
                        else
                        {
                            // Any other group-by value allows up to 12 years, with the same strict
                            // comparison.
                            if (DateRangeViewModel.EndDate > DateRangeViewModel.StartDate.AddYears(12))
                            {
                                return new ValidationResult(false, ProjectResources.InvalidDateRangeGreaterThan12Years);
                            }
                        }
                    }
                }
            }
            // Reached only when no checked member exceeded its limit.
            return new ValidationResult(true, null);
        }
    }
}
