/*
 * Lists rolling routing sessions by loading through the base entity list with an IsRollingSession
 * filter and then dropping deleted rows. It reloads when a daily session is created or deleted,
 * when an order import completes, or when the user picks another list view. ListRefreshed is
 * raised after each background load, and opening an item shows it in a route query manifest view.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    /// <summary>
    /// View model for the List of rolling routing sessions
    /// </summary>
    public class RollingSessionListViewModel : EntityListViewModel<RollingRoutingSession>, IRollingSessionListViewModel
    {
        /// <summary>
        /// Kept so later commands can be resolved from the container when an item is opened.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Raised after the base class has finished handling a background load, so subscribers see
        /// the refreshed entities.
        /// </summary>
        public event EventHandler ListRefreshed;

        public RollingSessionListViewModel(
            IEntityDataService<RollingRoutingSession> rollingSessionDataService,
            ServerPersistableDataService serverPersistableDataService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            CorePersistableSettings coreSettings,
            IUserMessageService userMessageService,
            ICustomLogger customLogger,
            IApplicationStatusService applicationStatusService)
            : base(rollingSessionDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            _container = container;
            EventAggregator.GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>().Subscribe(HandleSessionCreatedEvent);
            EventAggregator.GetEvent<ImportCompletedEvent<Order>>().Subscribe(HandleOrdersImported);
            EventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Subscribe(HandleSessionDeletedEvent);
            // Passing true forces a reload whenever the active list view configuration changes.
            ActiveViewConfigurationChanged += (s, e) => Refresh(true); //Forcing refresh when user selecting different list view in list drop down
        }

        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber leaving between
        /// the check and the call cannot cause a null call.
        /// </summary>
        protected override void bgRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            base.bgRetriever_RunWorkerCompleted(sender, args);
            EventHandler handler = this.ListRefreshed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// The focused session is passed to the manifest view as its open parameter and shown in
        /// the workspace region.
        /// </summary>
        protected override void OpenSelectedItemExecute()
        {
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.ViewType = typeof(RouteQueryManifestView);
            openViewCommand.OpenViewParameter = FocusedItem;
            openViewCommand.TargetRegionName = "WorkspaceRegion";

            openViewCommand.Execute(null);
        }

        /// <summary>
        /// The filter restricts the query to rolling sessions. BypassCache is raised only around
        /// the base call, so later loads use the normal setting.
        /// </summary>
        protected override DataLoadResult GetData()
        {
            LocalContextExpression = new EqualToExpression
            {
                Left = new PropertyExpression { Name = "IsRollingSession" },
                Right = new ValueExpression { Value = true }
            };
            BypassCache = true;
            var result = base.GetData();
            BypassCache = false;
            // Deleted sessions are removed after loading, so a session flagged IsDeleted never
            // appears even if the query returns it.
            result.entities = result.entities.Where(s => s.IsDeleted == false).ToList();
            return result;
        }

        /// <summary>
        /// Returns the daily session type name, not the list's own entity type.
        /// </summary>
        protected override string TypeName()
        {
            return "DailyRoutingSession";
        }

        // This event is for update the daily sessions
        private void HandleSessionCreatedEvent(List<DailyRoutingSession> sessions)
        {
            // The payload is ignored; any created session triggers a full forced reload.
            Refresh(true);
        }

        private void HandleSessionDeletedEvent(List<DailyRoutingSession> sessions)
        {
            // As with creation, a deleted session forces a full reload instead of removing rows
            // one by one.
            Refresh(true);
        }

        // This event is for update the daily sessions
        private void HandleOrdersImported(object o)
        {
            // Order imports can change sessions without a session event, so the list reloads in
            // full.
            Refresh(true);
        }
    }
}
