using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    /// <summary>
    /// Provides the ViewModel for the full Manifest used in the Strategic Planning UI.
    /// </summary>
    public class PlanningManifestViewModel : BaseManifestViewModel
    {
        #region Fields

        private readonly IUnityContainer _container;
        private long? _jobEntityKey;
        private readonly IEventAggregator _eventAggregator;
        private readonly IJobPollingService<UpdateStrategicPlanningSessionCacheJobInfo> _updateJobPollingService;

        private const string STRATEGIC_PLANNING_IDENTIFIER = "Strategic Planning";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PlanningManifestViewModel"/> class. 
        /// </summary>
        /// <param name="userMessageService">The <see cref="IUserMessageService"/> instance to use in the message window display methods.</param>
        /// <param name="manifestViewCache">The global <see cref="IManifestViewCache"/> instance used in the GUI</param>
        /// <param name="dataStore">The global <see cref="ITerritoryDataStore"/> instance</param>
        /// <param name="container"> The <see cref="IUnityContainer"/> instance to use in accessing other views.</param>
        /// <param name="eventAggregator">The <see cref="IEventAggregator"/> instance to use for events aggregation.</param>
        /// <param name="saveJobPollingService">The job polling service to use for SaveChangesExecute</param>
        /// <param name="logger">The <see cref="ICustomLogger"/> to log message to.</param>
        public PlanningManifestViewModel(IUserMessageService userMessageService, IManifestViewCache manifestViewCache, ITerritoryDataStore dataStore, 
            IUnityContainer container, IEventAggregator eventAggregator,
            IJobPollingService<UpdateStrategicPlanningSessionCacheJobInfo> saveJobPollingService, ICustomLogger logger)
            : base(userMessageService, manifestViewCache, dataStore, logger, container)
        {
            _container = container;
            _updateJobPollingService = saveJobPollingService;
            _eventAggregator = eventAggregator;

            // Each command's CanExecute reads the current planning session, so the buttons stay
            // disabled until a planning session key exists.
            Recalculate = new DelegateCommandEx(RecalculateExecute, RecalculateCanExecute, logger, false);
            SaveChanges = new DelegateCommandEx(SaveChangesExecute, SaveChangesCanExecute, logger, false);
            RevertChanges = new DelegateCommandEx(RevertChangesExecute, RevertChangesCanExecute, logger, false);
            CascadeSchedule = new DelegateCommandEx(CascadeScheduleExecute, CascadeScheduleCanExecute, logger, false);
            // LayoutIdentifier is assigned before InitializeEnterpriseLayout is called, so that
            // call already sees the Strategic Planning identifier.
            LayoutIdentifier = STRATEGIC_PLANNING_IDENTIFIER;

            InitializeEnterpriseLayout();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="DataStore"/> instance.
        /// </summary>
        /// <value>The data store instance.</value>
        public new TerritoryDataStore DataStore
        {
            // The as cast returns null rather than throwing when the base store is some other
            // type.
            get { return base.DataStore as TerritoryDataStore; }
            set { base.DataStore = value; }
        }

        /// <summary>
        /// Gets or sets the map view model instance.
        /// </summary>
        /// <value>The map view model instance.</value>
        public new TerritoryMapViewModel MapViewModel
        {
            get { return base.MapViewModel as TerritoryMapViewModel; }
            set { base.MapViewModel = value; }
        }

        /// <summary>
        /// Gets or sets the Recalculate command.
        /// </summary>
        /// <value>The recalculate command.</value>
        public ICommand Recalculate { get; set; }

        /// <summary>
        /// Gets or sets the save changes command.
        /// </summary>
        /// <value>The save changes command.</value>
        public ICommand SaveChanges { get; set; }

        /// <summary>
        /// Gets or sets the revert changes command.
        /// </summary>
        /// <value>The revert changes command.</value>
        public ICommand RevertChanges { get; set; }

        /// <summary>
        /// Gets the command that cascades territory schedule.
        /// </summary>
        public ICommand CascadeSchedule { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Determines if OMS data is allowed to be refreshed from a call to <see cref="RefreshManifest"/>.
        /// </summary>
        /// <returns>If and only if the refresh conditions are met.</returns>
        protected override bool IsRefreshAllowed()
        {
            // Refresh also requires an active planning session. With no session key, the manifest
            // is left as is even when the base conditions pass.
            return base.IsRefreshAllowed() && 
                PlanningSessionContext.GetCurrentSessionKey() != null;
        }
        
        /// <summary>
        /// Abstract method implemented by child class to handle cleanup during a <see cref="IDisposable"/> call.
        /// </summary>
        protected override void OnDispose()
        {
        }

        /// <summary>
        /// Builds the filter that limits route retrieval to the current planning session. Its value
        /// is null when no session is active.
        /// </summary>
        protected List<SimpleExpressionBase> GetRouteRetrievalExpressions()
        {
            var expressions = new List<SimpleExpressionBase>();

            expressions.Add(new EqualToExpression()
            {
                PropertyName = "RoutingSessionEntityKey",
                Value = PlanningSessionContext.GetCurrentSessionKey()
            });

            return expressions;
        }
        
        #endregion

        #region Command Delegates

        /// <summary>
        /// Executes the recalculate command.
        /// </summary>
        private void RecalculateExecute()
        {
            var routeExpression = new AndExpression { Expressions = GetRouteRetrievalExpressions().ToArray() };

            // The view is resolved from the container on each run, populated with the store's
            // current route count and the session key, then added to the region.
            var calculateRoutesView = _container.Resolve<CalculateRoutesView>();
            var routeCount = DataStore.AllRoutes.Count();
            calculateRoutesView.ViewModel.Populate(routeCount, null, PlanningSessionContext.GetCurrentSessionKey());
            // Marks the dialog as opened from strategic planning before it is shown.
            calculateRoutesView.ViewModel.IsPlanning = true;
            RegionTool.AddView(calculateRoutesView);
        }
        
        /// <summary>
        /// Executes the save changes command.
        /// </summary>
        private void SaveChangesExecute()
        {
            // Save and revert share one path; the flag selects both the save argument and the job
            // context.
            UpdatePlanningSessionCache(true);
        }

        /// <summary>
        /// Executes the revert changes command.
        /// </summary>
        private void RevertChangesExecute()
        {
            UpdatePlanningSessionCache(false);
        }

        
        /// <summary>
        /// Executes the CascadeSchedule command.
        /// </summary>
        private void CascadeScheduleExecute()
        {
            var cascadeScheduleView = _container.Resolve<CascadeScheduleView>();
            cascadeScheduleView.ViewModel.Populate();
            RegionTool.AddView(cascadeScheduleView);
        }


        /// <summary>
        /// Requests an update of the planning session cache.
        /// </summary>
        /// <param name="saveChanges">If true then changes are saved (instead of reverted).</param>
        /// <returns>Entity key of the job.</returns>
        private long? UpdatePlanningSessionCache(bool saveChanges)
        {
            // The data service is resolved per call. The key of the started job replaces any
            // earlier one in _jobEntityKey.
            var dataService = _container.Resolve<IPlanningSessionDataService>();
            
            var context = saveChanges ? UpdateStrategicPlanningSessionCacheJobInfo.JobContext.Save 
                : UpdateStrategicPlanningSessionCacheJobInfo.JobContext.Revert;
            if (saveChanges == false) context = UpdateStrategicPlanningSessionCacheJobInfo.JobContext.Revert;
            
            // Reads Current.Session directly; the commands that reach here only enable when that
            // session is non-null.
            _jobEntityKey = dataService.UpdatePlanningSessionCache(saveChanges, PlanningSessionContext.Current.Session, context, true);
            return _jobEntityKey;
        }

        #endregion

        #region Command CanExecute Methods

        /// <summary>
        /// Gets a value indicating whether this instance can execute the recalculate command.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can execute recalculate command; otherwise, <c>false</c>.
        /// </value>
        private bool RecalculateCanExecute()
        {
            return PlanningSessionContext.GetCurrentSessionKey() != null;
        }

        /// <summary>
        /// Gets a value indicating whether this instance can execute the save changes command.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can execute the save changes command; otherwise, <c>false</c>.
        /// </value>
        private bool SaveChangesCanExecute()
        {
            // Save needs a session key, loaded permissions with save-on-demand, and a session with
            // unsaved changes. The order matters because each null guard short-circuits before the
            // member it protects is read.
            return PlanningSessionContext.GetCurrentSessionKey() != null 
                && UserPermissions.Current != null && UserPermissions.HasSaveOnDemand
                && PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.HasUnsavedChanges;
        }

        /// <summary>
        /// Gets a value indicating whether this instance can execute the revert changes command.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can execute the revert changes command; otherwise, <c>false</c>.
        /// </value>
        private bool RevertChangesCanExecute()
        {
            // Revert uses the same conditions as save, so both buttons enable and disable
            // together.
            return PlanningSessionContext.GetCurrentSessionKey() != null
                && UserPermissions.Current != null && UserPermissions.HasSaveOnDemand
                && PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.HasUnsavedChanges;
        }

        /// <summary>
        /// Gets a value indicating whether this instance can execute the cascade schedule command.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can execute the cascade schedule command; otherwise, <c>false</c>.
        /// </value>
        private bool CascadeScheduleCanExecute()
        {
            // Cheap checks run first; the store is resolved only after login, a routing session
            // and a planning session key are confirmed.
            if (!ApplicationPropertiesTool.IsUserLoggedIn) return false;
            if (RoutingSessionContext.Current?.Session == null) return false;

            var currentSessionKey = PlanningSessionContext.GetCurrentSessionKey();
            if (currentSessionKey == null) return false;

            var dataStore = _container.Resolve<ITerritoryDataStore>();
            if (dataStore.IsRefreshing) return false;
            // Blocks cascading while the store is refreshing or still holds data from another
            // session, so the routed recurring orders checked next belong to the current session.
            if (dataStore.GetLastRefreshedSessionEntityKey() != currentSessionKey) return false;

            // if no routed recurring orders, disallow cascade schedule
            if (!dataStore.GetRoutedRecurringOrders().Any()) return false;
            if (PlanningSessionContext.Current?.Session?.Mode == SessionMode.Solver)
                return false; // in session, cascade schedule button is allowed if and only if solver is not running

            return true;
        }

        #endregion
    }
}
