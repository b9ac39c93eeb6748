/*
 * Lets the user pick a date range, cycle length, threshold percent and planned-or-actual data,
 * then starts a service pattern analysis job and shows its results as grouped lists. StartExecute
 * hands the parameters to ServicePatternAnalyzerService and stores the returned job key in
 * _jobEntityKey. While that key is set, the Start command and export are disabled. Job updates
 * arrive through the event aggregator, and only updates for the stored key are handled. On
 * completion, the routes named in the result are fetched on a background thread, the lists are
 * rebuilt on the UI thread, and only then is the key cleared.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using Fenrario.Base.SystemExtensions;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternAnalyzerViewModel : BaseViewModel
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;
        private readonly RouteDataService _routeDataService;
        private readonly ServicePatternAnalyzerService _servicePatternAnalyzerService;
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Number of weeks in one service cycle; passed to the job as CycleWeeks.
        /// </summary>
        private int _cycleWeeks;
        private bool _useActuals;
        /// <summary>
        /// Threshold for the analysis, sent to the job as Threshold; starts at 50.
        /// </summary>
        private int _percent;
        /// <summary>
        /// Top-level recurring order suggestion rows and exception rows, followed by one child row
        /// per route; RecurringOrderSuggestions holds only the top-level rows.
        /// </summary>
        private ICollection<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo> _recurringOrderItems;
        private ICollection<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo> _recurringOrderSuggestions;
        /// <summary>
        /// Service pattern set suggestions followed by their route child rows;
        /// ServicePatternSetSuggestions holds only the suggestions.
        /// </summary>
        private ICollection<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo> _servicePatternSetItems;
        private ICollection<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo> _servicePatternSetSuggestions;
        private string _statusMessage;
        /// <summary>
        /// Key of the job this view model is waiting on, or null when none is pending; Start,
        /// export and the update filter all depend on it.
        /// </summary>
        private long? _jobEntityKey;

        public ServicePatternAnalyzerViewModel(ICustomLogger customLogger, 
            IEventAggregator eventAggregator,
            IUnityContainer container,
            IProgressBarViewModel progressBarViewModel,
            ServicePatternAnalyzerService servicePatternAnalyzerService,
            RouteDataService routeDataService)
        {
            _customLogger = customLogger;

            _eventAggregator = eventAggregator;

            // Subscribed for the view model's lifetime and removed in OnDispose, so job updates
            // can arrive before any job is started; they are ignored then unless a key matches.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServicePatternAnalyzerJobInfo>>()
                .Subscribe(this.OnJobInfoUpdated);

            _servicePatternAnalyzerService = servicePatternAnalyzerService;
            _routeDataService = routeDataService;

            _container = container;

            this.ProgressBarViewModel = progressBarViewModel;
            // With a range of 0 to 1, the bar is only used as indeterminate or reset to 0, never
            // for fractional progress.
            this.ProgressBarViewModel.ProgressMinimum = 0;
            this.ProgressBarViewModel.ProgressMaximum = 1;

            this.TitleInfo.Title = ServicePatternAnalyzerView.ServicePatternAnalyzerTitle;

            // Both dates default to the current moment, including time of day, so the first run
            // covers a zero-length range unless the user changes them.
            this.StartDate = DateTime.Now;
            this.EndDate = DateTime.Now;
            this.UseActuals = false;

            this.CycleWeeks = 1;
            this.Percent = 50;

            // The command uses StartCanExecute, so it is enabled only while no job key is stored.
            this.StartCommand = new DelegateCommandEx<object>(
                this.StartExecute, this.StartCanExecute, customLogger, true);

            this.StatusMessage = ServicePatternAnalyzerView.StatusReady;
        }



        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate == value)
                {
                    return;
                }

                _startDate = value;
                this.OnPropertyChanged("StartDate");
            }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate == value)
                {
                    return;
                }

                _endDate = value;
                this.OnPropertyChanged("EndDate");
            }
        }

        public int CycleWeeks
        {
            get { return _cycleWeeks; }
            set
            {
                if (_cycleWeeks == value)
                {
                    return;
                }

                _cycleWeeks = value;
                this.OnPropertyChanged("CycleWeeks");
            }
        }

        /// <summary>
        /// Inverse view of UseActuals for a second radio button; it has no field of its own, and
        /// writes go through UseActuals.
        /// </summary>
        public bool UsePlanned
        {
            get { return _useActuals == false; }
            set { this.UseActuals = !value; }
        }

        public bool UseActuals
        {
            get { return _useActuals; }
            set
            {
                if (_useActuals == value)
                {
                    return;
                }

                _useActuals = value;
                // Both names are raised because one stored flag drives two bound properties.
                this.OnPropertyChanged("UsePlanned");
                this.OnPropertyChanged("UseActuals");
            }
        }

        public int Percent
        {
            get { return _percent; }
            set
            {
                if (_percent == value)
                {
                    return;
                }

                _percent = value;
                this.OnPropertyChanged("Percent");
            }
        }

        public ICollection<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo> RecurringOrderItems
        {
            get { return _recurringOrderItems; }
            set
            {
                if (_recurringOrderItems == value)
                {
                    return;
                }

                _recurringOrderItems = value;
                this.OnPropertyChanged("RecurringOrderItems");
            }
        }

        public ICollection<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo> RecurringOrderSuggestions
        {
            get { return _recurringOrderSuggestions; }
            set
            {
                if (_recurringOrderSuggestions == value)
                {
                    return;
                }

                _recurringOrderSuggestions = value;
                this.OnPropertyChanged("RecurringOrderSuggestions");
            }
        }

        public ICollection<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo> ServicePatternSetItems
        {
            get { return _servicePatternSetItems; }
            set
            {
                if (_servicePatternSetItems == value)
                {
                    return;
                }

                _servicePatternSetItems = value;
                this.OnPropertyChanged("ServicePatternSetItems");
            }
        }

        public ICollection<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo> ServicePatternSetSuggestions
        {
            get { return _servicePatternSetSuggestions; }
            set
            {
                if (_servicePatternSetSuggestions == value)
                {
                    return;
                }

                _servicePatternSetSuggestions = value;
                this.OnPropertyChanged("ServicePatternSetSuggestions");
            }
        }

        public ICommand StartCommand { get; set; }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (_statusMessage == value)
                {
                    return;
                }

                _statusMessage = value;
                this.OnPropertyChanged("StatusMessage");
            }
        }

        /// <summary>
        /// True only when no job is pending, so export waits until the current run has finished,
        /// failed or been cancelled.
        /// </summary>
        public bool ExportCanExecute
        {
            get { return _jobEntityKey.HasValue == false; }
        }

        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        /// <summary>
        /// Raised on the UI thread just before and after Populate, so a view can suspend and resume
        /// its layout around the list replacement.
        /// </summary>
        public event EventHandler BeginDataUpdate;
        public event EventHandler EndDataUpdate;

        #region Job monitoring

        protected override void OnDispose()
        {
            base.OnDispose();

            // Removes the constructor's subscription so the aggregator stops delivering updates to
            // a disposed view model.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServicePatternAnalyzerJobInfo>>()
                .Unsubscribe(this.OnJobInfoUpdated);
        }

        /// <summary>
        /// A batch may hold updates for several jobs; each one whose EntityKey differs from the
        /// stored key is skipped.
        /// </summary>
        private void OnJobInfoUpdated(List<ServicePatternAnalyzerJobInfo> jobInfos)
        {
            foreach (var jobInfo in jobInfos)
            {
                if (jobInfo.EntityKey != _jobEntityKey)
                {
                    continue;
                }

                switch (jobInfo.State)
                {
                    case JobState.Created:
                    case JobState.Running:
                        {
                            // The bar stays indeterminate because job updates carry no progress
                            // fraction.
                            this.ProgressBarViewModel.IsProgressBarIndeterminate = true;
                            this.StatusMessage = ServicePatternAnalyzerView.StatusProcessing;
                            break;
                        }
                    case JobState.Completed:
                        {
                            // This initial list is replaced inside the background callback before
                            // it is read.
                            var routesToUpdate = new List<Route>();

                            // Route retrieval calls the data service once per batch, so it runs
                            // off the UI thread; the results are then applied on the UI thread and
                            // that thread waits for them.
                            ThreadHelper.RunInBackground(() =>
                            {
                                routesToUpdate = RetrieveRoutesForSuggestions(jobInfo.Result);

                                ThreadHelper.RunOnUIAndWait(() =>
                                {
                                    this.BeginDataUpdate?.Invoke(this, null);
                                    this.Populate(jobInfo.Result, routesToUpdate);
                                    this.EndDataUpdate?.Invoke(this, null);

                                    // The key is cleared only after Populate has run, so Start
                                    // stays disabled until the new results are in place.
                                    _jobEntityKey = null;

                                    this.StatusMessage = string.Format(ServicePatternAnalyzerView.StatusCompletedFormat,
                                        jobInfo.Result.Summary.NumberOfStopsAnalyzed);
                                    this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
                                    this.ProgressBarViewModel.ProgressValue = 0;

                                    // The command's enabled state depends on a plain field, not a
                                    // notifying property, so WPF is asked to re-query CanExecute.
                                    CommandManager.InvalidateRequerySuggested();
                                });
                            }, false);

                            break;
                        }
                    case JobState.Error:
                        {
                            // On failure the key is cleared and the earlier results are left as
                            // they were, so the user can start again.
                            _jobEntityKey = null;

                            this.StatusMessage = ServicePatternAnalyzerView.StatusUnexpectedError;
                            this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
                            this.ProgressBarViewModel.ProgressValue = 0;

                            CommandManager.InvalidateRequerySuggested();
                            break;
                        }
                    case JobState.Cancelled:
                        {
                            // Cancellation is shown as the ready state, not as an error.
                            _jobEntityKey = null;

                            this.StatusMessage = ServicePatternAnalyzerView.StatusReady;
                            this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
                            this.ProgressBarViewModel.ProgressValue = 0;

                            CommandManager.InvalidateRequerySuggested();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Replaces all four result lists from one completed job, using routes already fetched for
        /// the suggestion keys.
        /// </summary>
        private void Populate(ServicePatternAnalyzerResult result, List<Route> routes)
        {
            // Runs first because it sets Key, IsEven and NumberOfStops on the summary suggestion
            // objects, and those same objects are then copied into the lists below.
            var routeRecurringOrderDetails = this.CreateRouteDetailsForSuggestions(result, routes);

            var recurringOrderPlusExceptions = result.Summary.RecurringOrderSuggestions.ToList();
            // Each exception becomes a top-level row keyed by its location identifier, with a
            // caption picked from its type; any type other than the two named ones gets the
            // unknown caption.
            recurringOrderPlusExceptions.AddRange(result.Summary.ServicePatternAnalyzerExceptions
                .Select(exception => new ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo()
                {
                    LocationDescription = exception.LocationDescription,
                    LocationIdentifier = exception.LocationIdentifier,
                    Key = exception.LocationIdentifier,
                    ExceptionType = exception.ExceptionType == ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionType.InsufficientHistory
                        ? ServicePatternAnalyzerView.InsufficientHistoryExceptionCaption : 
                        exception.ExceptionType == ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionType.CannotCreateSuggestion
                            ? ServicePatternAnalyzerView.CannotCreateSuggestionExceptionCaption : ServicePatternAnalyzerView.UnknownExceptionCaption
                }));

            this.RecurringOrderSuggestions = new List<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo>();
            foreach (var recurringOrderItem in recurringOrderPlusExceptions)
            {
                // The suggestion list gets the summary suggestions and exception rows, but no
                // route children.
                this.RecurringOrderSuggestions.Add(recurringOrderItem);
            }
            // Route child rows are appended only to the Items list; for example, 3 suggestions, 1
            // exception and 4 route nodes give 4 suggestion rows and 8 item rows.
            recurringOrderPlusExceptions.AddRange(routeRecurringOrderDetails.Item1);
            this.RecurringOrderItems = recurringOrderPlusExceptions;

            this.ServicePatternSetSuggestions = new List<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo>();
            foreach (var servicePatternToSuggest in result.Summary.ServicePatternSetSuggestions)
            {
                this.ServicePatternSetSuggestions.Add(servicePatternToSuggest);
            }
            // A new list is built from the summary, so adding child rows does not change
            // ServicePatternSetSuggestions.
            var servicePatternSetItems = result.Summary.ServicePatternSetSuggestions.ToList();
            servicePatternSetItems.AddRange(routeRecurringOrderDetails.Item2);
            this.ServicePatternSetItems = servicePatternSetItems;
        }

        /// <summary>
        /// Collects every route key named by either kind of suggestion and loads those routes with
        /// all properties; suggestions whose RoutePkeys is null add no keys.
        /// </summary>
        private List<Route> RetrieveRoutesForSuggestions(ServicePatternAnalyzerResult result)
        {
            // We need to retrieve all routes to supply route information for suggestions
            var allRoutePkeys = result.Summary.RecurringOrderSuggestions
                .Where(s => s.RoutePkeys != null).SelectMany(s => s.RoutePkeys)
                .Union(result.Summary.ServicePatternSetSuggestions
                    .Where(s => s.RoutePkeys != null).SelectMany(s => s.RoutePkeys));

            var routesToUpdate = new List<Route>();
            // Union already removes duplicate keys across both sources, and Distinct keeps the
            // keys unique before they are split into batches of 200 for RetrieveEntitiesByKeys.
            foreach (var allRoutePkeysBatch in allRoutePkeys.Distinct().Batch(200))
            {
                var routes = _routeDataService.RetrieveEntitiesByKeys(
                    allRoutePkeysBatch.ToList(), ManifestPropertyOptionsTool.RoutesWithAllProperties);
                // Results from all batches are joined into one list, which Populate and
                // CreateRouteDetailsForSuggestions then filter per suggestion.
                routesToUpdate.AddRange(routes);
            }

            return routesToUpdate;
        }

        /// <summary>
        /// Gives each top-level suggestion a tree key and alternating shade, and builds one child
        /// row per matching route for each list type. The child rows are returned as two lists, one
        /// for recurring orders and one for service pattern sets.
        /// </summary>
        private (List<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo>, List<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo>) 
            CreateRouteDetailsForSuggestions(
            ServicePatternAnalyzerResult result,
            List<Route> routes)
        {
            // RecurringOrderItems
            //
            // These are listed as captions - location name only, no route
            // Underneath each item, there could be 0 or more nodes, which correspond to routes the recurring order appears on
            // Each will be a route ID
            //
            // Note: for the same recurring order to show up twice, it likely will have to be marked as a different
            // service pattern. We'll append a different character to the identifier so they are still unique.
            var generatedIdentifiers = new Dictionary<string, string>();

            // The shade flag starts false, so the first group has IsEven false, the second true,
            // the third false, and so on.
            bool lastRowWasRedShade = false;
            var routeRecurringOrderDetails = new List<ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo>();
            foreach (var recurringOrderItem in result.Summary.RecurringOrderSuggestions)
            {
                // Build key for node data
                var nodeKey = recurringOrderItem.LocationIdentifier;

                // Handle same recurring order appearing in multiple service patterns
                if (!generatedIdentifiers.ContainsKey(recurringOrderItem.LocationIdentifier))
                {
                    // The first occurrence of a location keeps its identifier unchanged as its
                    // key.
                    generatedIdentifiers.Add(recurringOrderItem.LocationIdentifier, nodeKey);
                }
                else
                {
                    // Each repeat of a location adds one more X to the last key issued for it:
                    // "L1", then "L1X", then "L1XX", so parent keys stay unique.
                    generatedIdentifiers[recurringOrderItem.LocationIdentifier] += "X";
                    nodeKey = generatedIdentifiers[recurringOrderItem.LocationIdentifier];
                }

                recurringOrderItem.Key = nodeKey;

                // Alternate IsEven to alternate color shade per grouping
                recurringOrderItem.IsEven = lastRowWasRedShade;
                lastRowWasRedShade = !lastRowWasRedShade;

                // Deferred query, enumerated twice, by Sum and by the loop; it is empty when the
                // suggestion has no route keys.
                var itemRoutes = routes.Where(r => recurringOrderItem.RoutePkeys != null && recurringOrderItem.RoutePkeys.Contains(r.EntityKey));

                // The parent's stop count is the total of serviceable stops on its matched routes;
                // for example, routes with 12 and 8 give 20, and no routes give 0.
                recurringOrderItem.NumberOfStops = itemRoutes.Sum(r => r.NumberOfServiceableStops);
                // Each child's Key joins the parent key and route key with a space, and ParentKey
                // points back to the parent, which is how the rows nest under their caption.
                foreach (var route in itemRoutes)
                {
                    // Create nodes for tree
                    var node = new ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo()
                    {
                        Entity = route,
                        IconImageSmall = EntityTypeAttributes.GetEntityTypeAttributes(route.GetType()).IconImageSmall,
                        IsEven = false,
                        Key = recurringOrderItem.Key + " " + route.EntityKey,
                        ParentKey = recurringOrderItem.Key,
                        NumberOfStops = route.NumberOfServiceableStops
                    };

                    // Add to lists
                    routeRecurringOrderDetails.Add(node);
                }
            }

            // ServicePatternItems
            //
            // These are listed as captions - service pattern name only, no route
            // Underneath each item, there could be 0 or more nodes, which correspond to routes that use that same service pattern collection together
            // Each will be a route ID
            bool lastRowWasRedShadePartTwo = false;
            var routeServicePatternSetDetails = new List<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo>();
            foreach (var servicePatternItem in result.Summary.ServicePatternSetSuggestions)
            {
                // Unlike recurring orders, these keys are not made unique, so two suggestions with
                // the same identifier would share a key.
                servicePatternItem.Key = servicePatternItem.ServicePatternIdentifier;

                // Alternate IsEven to alternate color shade per grouping
                servicePatternItem.IsEven = lastRowWasRedShadePartTwo;
                // A separate flag restarts the alternation for this list, so its first group also
                // gets IsEven false.
                lastRowWasRedShadePartTwo = !lastRowWasRedShadePartTwo;

                var itemRoutes = routes.Where(r => servicePatternItem.RoutePkeys != null && servicePatternItem.RoutePkeys.Contains(r.EntityKey));

                // Summed in the same way as for recurring orders; 0 when RoutePkeys is null or no
                // fetched route matches.
                servicePatternItem.NumberOfStops = itemRoutes.Sum(r => r.NumberOfServiceableStops);
                var servicePatternDetails = new List<ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo>();
                foreach (var route in itemRoutes)
                {
                    // Create nodes for tree
                    var node = new ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo()
                    {
                        Entity = route,
                        IconImageSmall = EntityTypeAttributes.GetEntityTypeAttributes(route.GetType()).IconImageSmall,
                        IsEven = false,
                        Key = servicePatternItem.Key + " " + route.EntityKey,
                        ParentKey = servicePatternItem.Key,
                        NumberOfStops = route.NumberOfServiceableStops
                    };

                    // Add to lists
                    servicePatternDetails.Add(node);
                }

                // Child rows are gathered per suggestion and then appended, so all children of one
                // suggestion stay together in suggestion order.
                routeServicePatternSetDetails.AddRange(servicePatternDetails);
            }

            return (routeRecurringOrderDetails, routeServicePatternSetDetails);
        }
        #endregion

        /// <summary>
        /// Start is allowed only when no job key is stored; the key is cleared when the job
        /// completes, fails or is cancelled, and when StartJob throws.
        /// </summary>
        private bool StartCanExecute(object obj)
        {
            return _jobEntityKey.HasValue == false;
        }

        private void StartExecute(object obj)
        {
            try
            {
                // Percent is sent as Threshold, and report generation is turned off for runs
                // started from this view.
                var parameters = new ExecuteServicePatternAnalyzerParameters()
                {
                    StartDate = _startDate,
                    EndDate = _endDate,
                    CycleWeeks = _cycleWeeks,
                    UseActuals = _useActuals,
                    Threshold = _percent,
                    GenerateReport = false
                };

                // The returned key is what OnJobInfoUpdated compares against, so updates for other
                // jobs are ignored.
                _jobEntityKey = _servicePatternAnalyzerService.StartJob(parameters);
                this.StatusMessage = ServicePatternAnalyzerView.StatusProcessing;
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, and the status text is left unchanged.
                _customLogger.LogError(exc.Message);
                // Clearing the key here keeps Start enabled after a failed launch.
                _jobEntityKey = null;
            }
        }

        public void OpenManifestExplorerForRoute(Route routeToSelect)
        {
            // The command object comes from the container, and its target region, view type and
            // parameter are set before it runs.
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(RouteQueryManifestView);
            // The route is passed as the view parameter, so the manifest view can select it once
            // opened.
            openViewCommand.OpenViewParameter = routeToSelect;
            openViewCommand.Execute(null);
        }
    }
}
