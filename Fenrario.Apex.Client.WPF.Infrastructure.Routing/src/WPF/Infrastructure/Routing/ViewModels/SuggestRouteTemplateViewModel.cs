namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Services;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Base.SystemExtensions;

    /// <summary>
    /// Class for modeling the suggest route template itself.
    /// </summary>
    public class SuggestRouteTemplateViewModel : BaseDialogViewModel
    {
        #region Fields

        private readonly IUnityContainer _container;
        private readonly ISuggestRouteService _suggestRouteService;
        private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
        private readonly IApplicationStatusService _applicationStatusService;
        private readonly IUserMessageService _userMessageService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ICustomLogger _customLogger;
        private DomainEntity _itemForSuggestion;
        private RouteTemplate _selectedSuggestion;
        private bool _manuallySelectRouteTemplates;
        private string _noSuggestionsInformationString;
        private string _noRouteTemplatesExistInfoString;
        private bool _manuallySelectRouteTemplateSets;
        private List<RouteTemplateSet> _selectedRouteTemplateSets;
        private IEntityCache<RouteTemplate> _routeTemplateCache;
        private IEntityCache<RouteTemplateSet> _routeTemplateSetCache;
        private bool _considerAllRouteTemplates;
        private CultureInfo _cultureInfo;
        private CultureInfo _uiCultureInfo;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestRouteTemplateViewModel"/> class.
        /// </summary>
        /// <param name="container">Container for Unity framework</param>
        /// <param name="suggestRouteService">Service that handles suggest route operation</param>
        /// <param name="routeTemplateManipulationService">Service that handles manipulation of route templates</param>
        /// <param name="statusService">Service that handles updating the status bars</param>
        /// <param name="userMessageService">Service that handles posting user messages</param>
        /// <param name="eventAggregator">Event aggregator object</param>
        /// <param name="logger">should log errors</param>
        /// <param name="routeTemplateCache">Instance of the <see cref="IEntityCache"></see> class for route template caching</param>
        /// <param name="routeTemplateSetCache">Instance of the <see cref="IEntityCache"></see> class for route template set caching </param>
        public SuggestRouteTemplateViewModel(IUnityContainer container, ISuggestRouteService suggestRouteService, IRouteTemplateManipulationService routeTemplateManipulationService, IApplicationStatusService statusService, IUserMessageService userMessageService, IEventAggregator eventAggregator, ICustomLogger logger, IEntityCache<RouteTemplate> routeTemplateCache, IEntityCache<RouteTemplateSet> routeTemplateSetCache)
        {
            _container = container;
            _suggestRouteService = suggestRouteService;
            _routeTemplateManipulationService = routeTemplateManipulationService;
            _applicationStatusService = statusService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _customLogger = logger;
            _routeTemplateCache = routeTemplateCache;
            _routeTemplateSetCache = routeTemplateSetCache;

            // Setup view Title
            TitleInfo.Title = ProjectResources.SuggestRouteTemplateTitle;

            // Event aggregator subscriptions
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Subscribe(this.HandleRouteTemplateUpdatedEvent);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<RouteTemplate>>().Subscribe(this.HandleRequestPropertyOptions);

            // Initialize commands
            InitializeCommands();

            // Initialize collections
            InsertionResults = new ObservableCollection<StopTemplate>();
            // Copies the cache contents once. Templates added to the cache later do not appear
            // here, unlike RouteTemplateSets, which reads the cache on every get.
            RouteTemplates = new ObservableCollection<RouteTemplate>(this._routeTemplateCache.Cache);
            SelectedRouteTemplates = new List<RouteTemplate>();
            // Must not be null, because Validate and CanSuggestExecute read Count without a check.
            SelectedRouteTemplateSets = new List<RouteTemplateSet>();

            // Default selection in the UI
            ManuallySelectRouteTemplateSets = true;

            // Setting UI culture
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Both cultures are captured on the constructing thread and reapplied at the start of
            // every worker callback, so resource strings and formatting match the UI.
            _uiCultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets DomainEntity for which suggestion shoulkd be made. It may be service location or stop template.
        /// </summary>
        public DomainEntity ItemForSuggestion
        {
            get
            {
                return _itemForSuggestion;
            }

            set
            {
                // PropertyChanged is raised only when the value differs, so assigning the current
                // item again notifies nothing.
                if (this.ItemForSuggestion != value)
                {
                    this._itemForSuggestion = value;
                    OnPropertyChanged("ItemForSuggestion");
                }
            }
        }

        /// <summary>
        /// Gets or sets selected suggestion.
        /// </summary>
        public RouteTemplate SelectedSuggestion
        {
            get
            {
                return this._selectedSuggestion;
            }

            set
            {
                if (this.SelectedSuggestion != value)
                {
                    this._selectedSuggestion = value;
                    OnPropertyChanged("SelectedSuggestion");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to consider all route templates.
        /// </summary>
        public bool ConsiderAllRouteTemplates
        {
            get
            {
                return _considerAllRouteTemplates;
            }

            set
            {
                if (this.ConsiderAllRouteTemplates != value)
                {
                    _considerAllRouteTemplates = value;
                    OnPropertyChanged("ConsiderAllRouteTemplates");
                }
            }
        }

        /// <summary>
        /// Gets or sets if specific route templates should be presented for selection.
        /// </summary>
        public bool ManuallySelectRouteTemplates
        {
            get
            {
                return this._manuallySelectRouteTemplates;
            }

            set
            {
                if (this.ManuallySelectRouteTemplates != value)
                {
                    this._manuallySelectRouteTemplates = value;
                    OnPropertyChanged("ManuallySelectRouteTemplates");
                }
            }
        }

        /// <summary>
        /// Gets or sets if specific route template sets should be presented for selection.
        /// </summary>
        public bool ManuallySelectRouteTemplateSets
        {
            get
            {
                return this._manuallySelectRouteTemplateSets;
            }

            set
            {
                if (this.ManuallySelectRouteTemplateSets != value)
                {
                    this._manuallySelectRouteTemplateSets = value;
                    OnPropertyChanged("ManuallySelectRouteTemplateSets");
                }
            }
        }

        /// <summary>
        /// Gets or sets no suggestions information string.
        /// </summary>
        public string NoSuggestionsInfoString
        {
            get
            {
                return this._noSuggestionsInformationString;
            }

            set
            {
                if (this.NoSuggestionsInfoString != value)
                {
                    this._noSuggestionsInformationString = value;
                    OnPropertyChanged("NoSuggestionsInfoString");
                }
            }
        }

        /// <summary>
        /// Gets or sets no route templates that exist information string.
        /// </summary>
        public string NoRouteTemplatesExistInfoString
        {
            get
            {
                return this._noRouteTemplatesExistInfoString;
            }

            set
            {
                if (this.NoRouteTemplatesExistInfoString != value)
                {
                    this._noRouteTemplatesExistInfoString = value;
                    OnPropertyChanged("NoRouteTemplatesExistInfoString");
                }
            }
        }

        /// <summary>
        /// Gets or sets list of unrouted service locations for which suggestion is done.
        /// </summary>
        public ObservableCollection<ServiceLocation> UnroutedServiceLocations { get; set; }

        /// <summary>
        /// Gets or sets list of template serviceable stops for which suggestion is done.
        /// </summary>
        public ObservableCollection<ServiceableStopTemplate> TemplateServiceableStops { get; set; }

        /// <summary>
        /// Gets or sets suggestion results.
        /// </summary>
        public ObservableCollection<RouteTemplate> SuggestionResults { get; set; }

        /// <summary>
        /// Gets or sets result of suggesting the route template for service location or serviceable stop template.
        /// </summary>
        public ObservableCollection<StopTemplate> InsertionResults { get; set; }

        /// <summary>
        /// Gets or sets selected route templates for suggestion.
        /// </summary>
        public List<RouteTemplate> SelectedRouteTemplates { get; set; }

        /// <summary>
        /// Gets route template collection that should be available for suggestion.
        /// </summary>
        public ObservableCollection<RouteTemplate> RouteTemplates { get; private set; }

        /// <summary>
        /// Gets route template set collection that should be available for suggestion.
        /// </summary>
        public List<RouteTemplateSet> RouteTemplateSets { get { return this._routeTemplateSetCache.Cache; } }

        /// <summary>
        /// Gets or sets selected route template sets for suggestion.
        /// </summary>
        public List<RouteTemplateSet> SelectedRouteTemplateSets
        {
            get
            {
                return this._selectedRouteTemplateSets;
            }

            set
            {
                // Replacing the list notifies bindings, but adding to or removing from the same
                // list does not.
                if (this.SelectedRouteTemplateSets != value)
                {
                    this._selectedRouteTemplateSets = value;
                    this.OnPropertyChanged("SelectedRouteTemplateSets");
                }
            }
        }

        /// <summary>
        /// Gets command to suggest route template for passed service location.
        /// </summary>
        public ICommand SuggestRouteTemplateCommand { get; private set; }

        /// <summary>
        /// Gets command to accept suggestion.
        /// </summary>
        public ICommand AcceptSuggestionCommand { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Handles the activation of the results tab.
        /// </summary>
        /// <remarks>Designed to signal the view to put focus to the results tab.</remarks>
        public event EventHandler ActivateResults;
        #endregion

        #region Methods

        /// <summary>
        /// Cleans the suggestion results.
        /// </summary>
        public void ClearSuggestionResults()
        {
            if (this.SuggestionResults != null)
            {
                this.SuggestionResults.Clear();
            }
        }

        /// <summary>
        /// Validates the state of the current dialog.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"/> object indicating the validation result</returns>
        public override ValidationResult Validate()
        {
            if (this.ManuallySelectRouteTemplateSets)
            {
                // A selection whose first entry is null counts as empty. CanSuggestExecute applies
                // the same rule.
                if ((this.SelectedRouteTemplateSets.Count <= 0) || (this.SelectedRouteTemplateSets[0] == null))
                {
                    return new ValidationResult(false, this.ValidationErrorString);
                }
            }

            // Checked independently of the set mode, so both checks can fail on the same call.
            if (this.ManuallySelectRouteTemplates && (this.SelectedRouteTemplates.Count <= 0)) 
            { 
                return new ValidationResult(false, this.ValidationErrorString); 
            }

            return base.Validate();    
        }

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        private void InitializeCommands()
        {
            SuggestRouteTemplateCommand = new DelegateCommandEx(this.SuggestExecute, this.CanSuggestExecute, this._customLogger);
            AcceptSuggestionCommand = new DelegateCommandEx(this.AcceptSuggestionExecute, this.CanAcceptSuggestionExecute, this._customLogger);
        }

        /// <summary>
        /// Determines is it ok to close the dialog.
        /// </summary>
        /// <param name="o">Command Parameter</param>
        /// <returns>Returns if ok to close</returns>
        protected override bool CanClose(object o)
        {
            // IsBusy is set when a run starts and cleared in SuggestRouteTemplateWorkCompleted, so
            // the dialog cannot close during a run.
            return (this.IsBusy == false);
        }

        /// <summary>
        /// Overrides the ViewModel's "Request Close" event dispatcher.
        /// </summary>
        /// <param name="o">Command Parameter</param>
        /// <remarks>Used to direct closing from the viewmodel.</remarks>
        protected override void FireRequestClose(object o)
        {
            // Event aggregator unsubscriptions
            this._eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Unsubscribe(this.HandleRouteTemplateUpdatedEvent);
            // Removes both constructor subscriptions by delegate. A subscription added in the
            // constructor must also be removed here.
            this._eventAggregator.GetEvent<RequestPropertyOptionsEvent<RouteTemplate>>().Unsubscribe(this.HandleRequestPropertyOptions);

            base.FireRequestClose(o);
        }

        #region Commands

        /// <summary>
        /// Returns if it is ok to suggest route template.
        /// </summary>
        /// <returns>Can suggest route template?</returns>
        private bool CanSuggestExecute()
        {
         // ManuallySelectRouteTemplates is checked first, then sets, then all templates.
         // GetSuggestRouteTemplateCandidates checks ConsiderAllRouteTemplates first, so when
         // several flags are set the two methods can follow different modes. This method also sets
         // ValidationErrorString, which Validate returns as its message.
         if (ManuallySelectRouteTemplates)
            {
             var result = (this.ItemForSuggestion != null && !this.IsBusy && this.SelectedRouteTemplates.Count > 0);

             if (result == false)
                {
                    this.ValidationErrorString = ProjectResources.SuggestRouteChoosRouteTemplateMessage;
                    return result;
                }

             this.ValidationErrorString = string.Empty;
             return result;
            }
            
         if (ManuallySelectRouteTemplateSets)
         {
             var result = (this.ItemForSuggestion != null && !this.IsBusy && this.SelectedRouteTemplateSets.Count > 0 && this.SelectedRouteTemplateSets[0] != null);

             if (result == false)
             {
                 this.ValidationErrorString = ProjectResources.SuggestRouteChoosRouteTemplateSetMessage;
                 return result;
             }

             this.ValidationErrorString = string.Empty;
             return result;
         }

         if (ConsiderAllRouteTemplates)
         {
            this.ValidationErrorString = string.Empty;
         }

         // When no mode flag is set, only the item and busy state decide the result.
         return (this.ItemForSuggestion != null && !this.IsBusy);
        }

        /// <summary>
        /// Suggests the route.
        /// </summary>
        private void SuggestExecute()
        {
            // The message from an earlier run is cleared here. SuggestRouteTemplateWorkCompleted
            // sets it again if this run finds nothing.
            if (!string.IsNullOrEmpty(NoSuggestionsInfoString))
            {
                NoSuggestionsInfoString = string.Empty; 
            }

            this.SuggestRouteTemplate(autoInsert: false);
        }

        /// <summary>
        /// Suggest route template for service location.
        /// </summary>
        /// <param name="autoInsert">Is it auto insert.</param>
        private void SuggestRouteTemplate(bool autoInsert)
        {
            // With no item nothing starts, and IsBusy stays unchanged.
            if (this.ItemForSuggestion != null)
            {
                // Update the application status
                this._applicationStatusService.ChangeStatusForView(this, ProjectResources.SuggestRouteTemplatesOnServerCaption);

                // Add the progress indicator
                this._applicationStatusService.StartProgressForView(this, true, 0, 0, false, null);

                // Disable everything
                this.IsBusy = true;

                // Clearing the results and the selection before the run keeps Accept from acting
                // on a stale suggestion while the worker is busy.
                this.ClearSuggestionResults();
                this.SelectedSuggestion = null;

                // Results reach the UI only through ReportProgress in SuggestRouteTemplateWork,
                // which depends on this flag.
                ApplicationBackgroundWorker worker = new ApplicationBackgroundWorker() { WorkerReportsProgress = true };
                if (!autoInsert)
                {
                    worker.DoWork += new DoWorkEventHandler(this.SuggestRouteTemplateWork);
                    worker.ProgressChanged += new ProgressChangedEventHandler(this.SuggestRouteTemplateProgressChanged);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.SuggestRouteTemplateWorkCompleted);
                }

                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Suggest route template progress changed working.
        /// </summary>
        /// <param name="sender">The sender of suggest route template call.</param>
        /// <param name="e">Arguments for progress changed event of suggest route template call.</param>
        private void SuggestRouteTemplateProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            // Other progress values are ignored, and a UserState that is not a suggestion list
            // shows nothing.
            if (e.ProgressPercentage == 100)
            {
                List<SuggestRouteTemplateResult.Suggestion> suggestions = e.UserState as List<SuggestRouteTemplateResult.Suggestion>;
                if (suggestions != null && suggestions.Count > 0)
                {
                    // Suggestions without a Placement are dropped, because accepting a suggestion
                    // passes its Placement to the manipulation service.
                    List<SuggestRouteTemplateResult.Suggestion> filteredSuggestions = suggestions.Where(c => c.Placement != null).ToList();
                    List<RouteTemplate> convertedRouteTemplates = new List<RouteTemplate>();
                    foreach (SuggestRouteTemplateResult.Suggestion suggestion in filteredSuggestions)
                    {
                        // Stores the suggestion on its route template so AcceptSuggestionExecute
                        // can reach the Placement through SelectedSuggestion. If two suggestions
                        // share one RouteTemplate instance, the later one overwrites the earlier.
                        suggestion.RouteTemplate.SuggestRouteTemplateResultSuggestion = suggestion;
                        convertedRouteTemplates.Add(suggestion.RouteTemplate);
                    }

                    // A new collection instance replaces the old one, and the auto property raises
                    // nothing, so the notification below is required for bindings to see the
                    // results. Distinct removes repeats according to RouteTemplate equality.
                    this.SuggestionResults = new ObservableCollection<RouteTemplate>(convertedRouteTemplates.Distinct());
                    OnPropertyChanged("SuggestionResults");

                    if (this.SuggestionResults.Count > 0)
                    {
                        // Preselecting the first result is what enables AcceptSuggestionCommand.
                        this.SelectedSuggestion = this.SuggestionResults[0];
                    }
                }
            }
        }

        /// <summary>
        /// Suggest route template after work has been completed.
        /// </summary>
        /// <param name="sender">The sender of suggest route template call.</param>
        /// <param name="e">Arguments for process completion of suggest route template call.</param>
        private void SuggestRouteTemplateWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;
            // Errors are only logged. The results stay empty, so the no-suggestions caption is
            // shown below.
            if (e.Error != null)
            {
                this._customLogger.LogError("Error retrieving the suggest route template for service location", e.Error);
            }

            // Remove the progress indicator
            this._applicationStatusService.EndProgressForView(this);

            // Update the application status
            this._applicationStatusService.ChangeStatusForView(this, string.Empty);

            // Enable everything
            this.IsBusy = false;

            // In case there is no suggestion results inform user accordingly
            if (this.SuggestionResults == null || this.SuggestionResults.Count < 1)
            {
                // Also shown after a failed call.
                NoSuggestionsInfoString = ProjectResources.NoRouteTemplateSuggestionInformationCaption;
            }

            // In case suggestion is done for collection of unrouted service locations - collection of service locations is empty
            if (ItemForSuggestion == null)
            {
                // The run started with a non-null item, so this branch runs only if
                // ItemForSuggestion was cleared during the run.
                if (this.TemplateServiceableStops != null)
                {
                    this.TemplateServiceableStops.Clear();
                }

                if (this.UnroutedServiceLocations != null)
                {
                    this.UnroutedServiceLocations.Clear();
                }

                this.FireActivateResults();
            }
        }

        /// <summary>
        /// Suggest route templatework.
        /// </summary>
        /// <param name="sender">The sender of suggest route template call.</param>
        /// <param name="e">Arguments for do work event of suggest route template call.</param>
        private void SuggestRouteTemplateWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the captured cultures before any resource or formatting work
            // runs.
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;
            ApplicationBackgroundWorker worker = sender as ApplicationBackgroundWorker;
            // Starts as an empty list, so ReportProgress always sends a list. An empty list shows
            // no results and leads to the no-suggestions caption.
            List<SuggestRouteTemplateResult.Suggestion> suggestions = new List<SuggestRouteTemplateResult.Suggestion>();

            using (new ApplicationWaitService())
            {
                // Builds the candidates from view model state while running on the worker thread.
                SuggestRouteTemplateCandidates suggestRouteTemplateCandidates = GetSuggestRouteTemplateCandidates();

                // Suggest route template for ServiceableStopTemplate
                ServiceableStopTemplate serviceableStopTemplate = this.ItemForSuggestion as ServiceableStopTemplate;

                // Suggest route template for ServiceLocation
                ServiceLocation serviceLocation = this.ItemForSuggestion as ServiceLocation;

                // With no candidate keys the service is not called, and the empty list is
                // reported.
                if (suggestRouteTemplateCandidates.EntityKeys.Length > 0)
                {
                    // A stop template is suggested through its service location's key, so both
                    // branches use the same service method.
                    if (serviceableStopTemplate != null && serviceLocation == null)
                    {
                        suggestions = this._suggestRouteService.SuggestRouteTemplateForServiceLocation(serviceableStopTemplate.ServiceLocation.EntityKey, suggestRouteTemplateCandidates);
                    }
                    else if (serviceLocation != null && serviceableStopTemplate == null)
                    {
                        suggestions = this._suggestRouteService.SuggestRouteTemplateForServiceLocation(serviceLocation.EntityKey, suggestRouteTemplateCandidates);
                    }
                }

                // This is the only report, and 100 is the only value
                // SuggestRouteTemplateProgressChanged acts on.
                worker.ReportProgress(100, suggestions);
            }
        }

        /// <summary>
        /// Gets list of suggest route template candidates.
        /// </summary>
        /// <returns>Gets list of suggest route template candidates.</returns>
        private SuggestRouteTemplateCandidates GetSuggestRouteTemplateCandidates()
        {
            SuggestRouteTemplateCandidates suggestRouteTemplateCandidates = new SuggestRouteTemplateCandidates();

            // ConsiderAllRouteTemplates takes precedence over both manual modes. Type tells the
            // service whether the keys are templates or template sets. If no flag is set, Type and
            // EntityKeys keep the values from the constructor.
            if (ConsiderAllRouteTemplates)
            {
                suggestRouteTemplateCandidates.Type = SuggestRouteTemplateCandidates.EntityType.RouteTemplate;
                // Uses the snapshot taken in the constructor, not the live cache.
                suggestRouteTemplateCandidates.EntityKeys = this.RouteTemplates.Select(c => c.EntityKey).ToArray();
            }
            else if (ManuallySelectRouteTemplateSets)
            {
                suggestRouteTemplateCandidates.Type = SuggestRouteTemplateCandidates.EntityType.RouteTemplateSet;
                suggestRouteTemplateCandidates.EntityKeys = this.SelectedRouteTemplateSets.Select(c => c.EntityKey).ToArray();
            }
            else if (ManuallySelectRouteTemplates)
            {
                suggestRouteTemplateCandidates.Type = SuggestRouteTemplateCandidates.EntityType.RouteTemplate;
                suggestRouteTemplateCandidates.EntityKeys = this.SelectedRouteTemplates.Select(c => c.EntityKey).ToArray();
            }

            return suggestRouteTemplateCandidates;
        }

        /// <summary>
        /// Accept the suggestion.
        /// </summary>
        private void AcceptSuggestionExecute()
        {
            if (this.SelectedSuggestion != null)
            {
                int itemIndex;

                // Do insertion in case of stopTemplate
                if (this.ItemForSuggestion is StopTemplate)
                {
                    ServiceableStopTemplate stopTemplate = this.ItemForSuggestion as ServiceableStopTemplate;
                    // The index is taken before the move, because the update handler can remove
                    // this stop from TemplateServiceableStops.
                    itemIndex = this.TemplateServiceableStops.IndexOf(stopTemplate);
                    List<StopTemplate> stopTemplates = new List<StopTemplate>();
                    stopTemplates.Add(stopTemplate);
                    this._routeTemplateManipulationService.MoveSuggestedStopTemplates(stopTemplates, this.SelectedSuggestion.SuggestRouteTemplateResultSuggestion.Placement);

                    // Cleanup results
                    this.ClearSuggestionResults();

                    // Move to next item for suggestion in the dialog
                    if (this.TemplateServiceableStops.Count > 0)
                    {
                        // When the accepted item has been removed, the same index points to the
                        // next one. Example: three stops, accept index 2, count drops to 2, and
                        // index 2 is not below 2, so index 1 is chosen.
                        if (itemIndex < TemplateServiceableStops.Count)
                        {
                            this.ItemForSuggestion = this.TemplateServiceableStops[itemIndex];
                        }
                        else
                        {
                            this.ItemForSuggestion = this.TemplateServiceableStops[this.TemplateServiceableStops.Count - 1];
                        }
                    }
                    else
                    {
                        // With nothing left to process, the view is asked to show the results tab.
                        this.FireActivateResults();
                    }
                }
                else if (this.ItemForSuggestion is ServiceLocation)
                {
                    ServiceLocation serviceLocation = this.ItemForSuggestion as ServiceLocation;
                    // Taken before the insert for the same reason as for stop templates.
                    itemIndex = this.UnroutedServiceLocations.IndexOf(serviceLocation);

                    List<ServiceLocation> serviceLocations = new List<ServiceLocation>();
                    serviceLocations.Add(serviceLocation);

                    this._routeTemplateManipulationService.InsertSuggestedStopTemplates(serviceLocations, this.SelectedSuggestion.SuggestRouteTemplateResultSuggestion.Placement);

                    // Cleanup results
                    this.ClearSuggestionResults();

                    // Move to next item for suggestion in the dialog
                    if (this.UnroutedServiceLocations.Count > 0)
                    {
                        // The same next-item selection as for stop templates: the same index, or
                        // the last item if the index is past the end.
                        if (itemIndex < UnroutedServiceLocations.Count)
                        {
                            this.ItemForSuggestion = this.UnroutedServiceLocations[itemIndex];
                        }
                        else
                        {
                            this.ItemForSuggestion = this.UnroutedServiceLocations[this.UnroutedServiceLocations.Count - 1];
                        }
                    }
                    else
                    {
                        this.FireActivateResults();
                    }
                }
            }
        }

        /// <summary>
        /// Returns if it is ok to accept the suggestion.
        /// </summary>
        /// <returns>Returns if it is ok to accept the suggestion.</returns>
        private bool CanAcceptSuggestionExecute()
        {
            // Accept stays disabled during a run and until a suggestion is selected.
            return !this.IsBusy && this.SelectedSuggestion != null;
        }

        /// <summary>
        /// Activates the results tab.
        /// </summary>
        private void FireActivateResults()
        {
            if (this.ActivateResults != null)
            {
                this.ActivateResults(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the route templateupdated event.
        /// </summary>
        /// <param name="routeTemplates">The route templates.</param>
        private void HandleRouteTemplateUpdatedEvent(List<RouteTemplate> routeTemplates)
        {
            // Updates go to the list matching the current item's type. With no current item they
            // are ignored.
            if (this.ItemForSuggestion is ServiceableStopTemplate)
            {
                if (routeTemplates != null && this.TemplateServiceableStops != null)
                {
                    this.UpdateTemplateServiceableStops(routeTemplates);
                }
            }
            else if (this.ItemForSuggestion is ServiceLocation)
            {
                if (routeTemplates != null && this.UnroutedServiceLocations != null)
                {
                    this.UpdateUnroutedServiceLocations(routeTemplates);
                }
            }
        }

        /// <summary>
        /// Updates the template serviceable stops.
        /// </summary>
        /// <param name="routeTemplates">List of route templates.</param>
        private void UpdateTemplateServiceableStops(List<RouteTemplate> routeTemplates)
        {
            // Get the source stop
            ServiceableStopTemplate stop = this.ItemForSuggestion as ServiceableStopTemplate;

            // Find matching in provided route templates
            List<RouteTemplate> targetRouteTemplatesForUpdate = null;
            // A single updated template is used as it is. With several, the stop's current route
            // template is excluded. Example: moving from A to B sends [A, B], and only B is
            // searched.
            if (routeTemplates.Count == 1)
            {
                targetRouteTemplatesForUpdate = routeTemplates;
            }
            else
            {
                targetRouteTemplatesForUpdate = routeTemplates.FindAll(c => c.EntityKey != stop.RouteTemplate.EntityKey);
            }

            // Remove items from collections
            if (targetRouteTemplatesForUpdate != null && targetRouteTemplatesForUpdate.Count > 0)
            {
                foreach (RouteTemplate routeTemplate in targetRouteTemplatesForUpdate)
                {
                    foreach (ServiceableStopTemplate serviceableStopTemplate in routeTemplate.ServiceableStopTemplates)
                    {
                        // Matched by service location. The break keeps it to at most one insertion
                        // result per route template.
                        if (stop.ServiceLocationIdentifier == serviceableStopTemplate.ServiceLocationIdentifier)
                        {
                            if (this.InsertionResults != null)
                            {
                                this.InsertionResults.Add(serviceableStopTemplate);
                            }

                            this.TemplateServiceableStops.Remove(stop);
                            break;
                        }
                    }

                    // Runs for every target template, even one with no match, so existing
                    // insertion results get current instances.
                    this.RefreshInsertionResults(routeTemplate);
                }
            }

            // Refresh unprocessed Service Locations
            if (this.TemplateServiceableStops.Count > 0)
            {
                // The remaining stops are assumed to share the first stop's route template. They
                // are refreshed only when that template is in this update.
                RouteTemplate routeTemplateForUnprocessedStops = routeTemplates.Find(r => r.EntityKey == this.TemplateServiceableStops[0].RouteTemplate.EntityKey);

                if (routeTemplateForUnprocessedStops != null)
                {
                    // Stops not found in the updated template are dropped from the list.
                    List<ServiceableStopTemplate> stopTemplatesCoresposbingToUnprocessed = this.RefreshStopTemplates(routeTemplateForUnprocessedStops, this.TemplateServiceableStops.ToList());

                    // Clearing and refilling keeps the same collection instance, so existing
                    // bindings stay attached.
                    this.TemplateServiceableStops.Clear();
                    foreach (ServiceableStopTemplate item in stopTemplatesCoresposbingToUnprocessed)
                    {
                        this.TemplateServiceableStops.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Refresh list of stop templates.
        /// </summary>
        /// <param name="sourceRouteTemplate">Source route template.</param>
        /// <param name="stopsTemplates">List of stops templates to refresh.</param>
        /// <returns>Returns list of stop templates.</returns>
        private List<ServiceableStopTemplate> RefreshStopTemplates(RouteTemplate sourceRouteTemplate, List<ServiceableStopTemplate> stopsTemplates)
        {
            List<ServiceableStopTemplate> unprocessedServiceableStopTemplates = new List<ServiceableStopTemplate>();

            // The result follows the order of the route template's stops, not the order of the
            // list passed in.
            foreach (var stopTemplate in sourceRouteTemplate.ServiceableStopTemplates)
            {
                // populate unprocessedServiceLocations
                if (stopsTemplates.Find(st => st.ServiceableStopTemplateValue.EntityKey == stopTemplate.EntityKey) != null)
                {
                    unprocessedServiceableStopTemplates.Add(stopTemplate);
                }
            }

            return unprocessedServiceableStopTemplates;
        }

        /// <summary>
        /// Refresh the list of insertion results.
        /// </summary>
        /// <param name="routeTemplate">Route template to use for refresh.</param>
        private void RefreshInsertionResults(RouteTemplate routeTemplate)
        {
            // Indexes found in this copy match positions in InsertionResults, because nothing is
            // added while the loop runs.
            var stopTemplates = InsertionResults.ToList();
            foreach (var stop in routeTemplate.ServiceableStopTemplates)
            {
                var stopTemplate = stopTemplates.Find(s => s.EntityKey == stop.EntityKey) as ServiceableStopTemplate;

                if (stopTemplate != null)
                {
                    var index = stopTemplates.IndexOf(stopTemplate);
                    if (index > -1)
                    {
                        // The stale entry is replaced in place with the updated instance, so
                        // positions are kept.
                        this.InsertionResults[index] = stop;
                    }
                }
            }
        }

        /// <summary>
        /// Update the list of unrouted service locations.
        /// </summary>
        /// <param name="routeTemplates">List of route templates to use as source for unrouted service locations.</param>
        private void UpdateUnroutedServiceLocations(List<RouteTemplate> routeTemplates)
        {
            // Get the source service location
            ServiceLocation insertedServiceLocation = this.ItemForSuggestion as ServiceLocation;

            // Unlike stop templates, every updated template is searched, with none excluded.
            if (routeTemplates != null && routeTemplates.Count > 0)
            {
                // Remove items from collections
                foreach (RouteTemplate routeTemplate in routeTemplates)
                {
                    foreach (ServiceableStopTemplate stop in routeTemplate.ServiceableStopTemplates)
                    {
                        // Compares Identifier on the location with ServiceLocationIdentifier on
                        // the stop.
                        if (insertedServiceLocation.Identifier == stop.ServiceLocationIdentifier)
                        {
                            if (this.InsertionResults != null)
                            {
                                this.InsertionResults.Add(stop);
                            }

                            this.UnroutedServiceLocations.Remove(insertedServiceLocation);
                            break;
                        }
                    }

                    this.RefreshInsertionResults(routeTemplate);
                }
            }
        }

        #endregion

        #region Events subscriptions

        /// <summary>
        /// Handle request for property options for route template set.
        /// </summary>
        /// <param name="payload">The payload for <see cref="RouteTemplate"/>.</param>
        private void HandleRequestPropertyOptions(RequestPropertyOptionsPayLoad<RouteTemplate> payload)
        {
            foreach (long entityKey in payload.EntityKeys)
            {
                // Every requested key is answered with the RoutesWithStops option.
                payload.AddPropertyOptions(entityKey, RouteTemplateManifestPropertyOptionsTool.RoutesWithStops, 0);
            }
        }
        #endregion 

        #endregion
    }
}
