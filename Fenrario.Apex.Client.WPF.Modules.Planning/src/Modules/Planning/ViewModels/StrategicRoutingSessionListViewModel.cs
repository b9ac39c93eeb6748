/*
 * Lists strategic routing sessions, showing either only archived or only non-archived ones and
 * never deleted ones. The constructor subscribes to create, delete, update and archive-state
 * events. Creates, deletes and archive changes trigger a full refresh, while updates are patched
 * into the current list. Flipping the archived toggle swaps the tooltip and refreshes, and GetData
 * filters the base result by that toggle. Opening a session may first ask about unsaved changes,
 * then switches the planning session context and opens the manifest view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Events;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class StrategicRoutingSessionListViewModel :
        EntityListViewModel<StrategicRoutingSession>
    {
        #region Private fields

        private IUnityContainer _container;
        private bool _isShowArchivedToggled; // Value of the toggle button showing/hiding archived sessions.
        private string _archivedUnarchiveTooltip; // Value of the tooltip for the toggle button to show/hide archived sessions.
        /// <summary>
        /// Used only when archive state changes, to drop and re-request the cached planning license
        /// info.
        /// </summary>
        private CustomerLicenseInfoService _customerLicenseInfoService;
        private readonly IUserMessageService _userMessageService;

        #endregion
        #region Constuctor

        public StrategicRoutingSessionListViewModel(
            IEntityDataService<StrategicRoutingSession> fenrarioDataService,
            ServerPersistableDataService serverPersistableDataService,
            CustomerLicenseInfoService customerLicenseInfoService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            CorePersistableSettings coreSettings,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(fenrarioDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            _container = container;
            _customerLicenseInfoService = customerLicenseInfoService;
            _userMessageService = userMessageService;


            // These subscriptions keep the list in step with session changes made elsewhere. Each
            // handler below either refreshes the list or patches it.
            EventAggregator.GetEvent<EntitiesCreatedEvent<StrategicRoutingSession>>().Subscribe(HandleSessionCreatedEvent);
            EventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Subscribe(HandleSessionDeletedEvent);
            EventAggregator.GetEvent<EntitiesUpdatedEvent<StrategicRoutingSession>>().Subscribe(HandleSessionUpdatedEvent);
            EventAggregator.GetEvent<StrategicRoutingSessionArchiveStateChangedEvent>().Subscribe(this.HandleSessionsArchivedEvent);

            ShowProgress = false;

            // The field already defaults to false, so the setter's equality guard skips its body
            // and no refresh runs during construction. That is why the tooltip is assigned
            // explicitly on the next line.
            IsShowArchivedToggled = false;
            ArchiveUnarchiveTooltip = ProjectResources.ShowArchivedPlanningSessionsTooltip;
        }

        #endregion

        #region Public Propertie

        /// <summary>
        /// Value of the toggle button showing/hiding archived sessions.
        /// </summary>
        public bool IsShowArchivedToggled
        {
            get { return _isShowArchivedToggled; }
            set
            {
                if (value != _isShowArchivedToggled)
                {
                    _isShowArchivedToggled = value;
                    OnPropertyChanged("IsShowArchivedToggled");
                    // The tooltip describes the action the button would take next. With the toggle
                    // off it reads as "show archived", and with it on it reads as "hide archived".
                    ArchiveUnarchiveTooltip = !value ? ProjectResources.ShowArchivedPlanningSessionsTooltip : ProjectResources.HideArchivedPlanningSessionsTooltip;

                    // A refresh is needed because GetData filters on this flag, so the shown list
                    // is stale until it reloads.
                    Refresh(true, true);
                }
            }
        }

        /// <summary>
        /// Value of the tooltip for the toggle button to show/hide archived sessions.
        /// </summary>
        public string ArchiveUnarchiveTooltip
        {
            get { return _archivedUnarchiveTooltip; }
            set
            {
                if (value != _archivedUnarchiveTooltip)
                {
                    _archivedUnarchiveTooltip = value;
                    OnPropertyChanged("ArchiveUnarchiveTooltip");
                }
            }
        }
        #endregion

        #region Protected Methods

        protected override void OpenSelectedItemExecute()
        {
            // The unsaved-changes prompt appears only for users with save-on-demand permission
            // whose current session has unsaved changes. Answering Cancel returns before the
            // context changes, so the current session stays active.
            if (UserPermissions.HasSaveOnDemand)
            {
                if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.HasUnsavedChanges)
                {
                    if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(true) == System.Windows.MessageBoxResult.Cancel)
                        return;
                }
            }

            // change session in context
            IPlanningSessionContextService planningSessionContextService = _container.Resolve<IPlanningSessionContextService>();
            // The context is switched before the view opens, and the same FocusedItem is passed as
            // the view parameter.
            planningSessionContextService.ChangeSession(FocusedItem);

            // set up and execute a command to open the planning manifest view.
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.ViewType = typeof(PlanningManifestView);
            openViewCommand.OpenViewParameter = FocusedItem;
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.Execute(null);
        }

        protected override bool OpenSelectedItemCanExecute()
        {
            // Archived sessions cannot be opened. Because && short-circuits, IsArchived is read
            // only when the base check passes.
            return base.OpenSelectedItemCanExecute() && !this.FocusedItem.IsArchived;
        }

        protected override DataLoadResult GetData()
        {
            var dataLoadResult = base.GetData();

            // Example: A is archived, B is active, and C is deleted and archived. With the toggle
            // on only A is kept; with it off only B is kept; C never appears.
            if (IsShowArchivedToggled)
                dataLoadResult.entities = dataLoadResult.entities.Where(s => !s.IsDeleted && s.IsArchived).ToList();
            else
                dataLoadResult.entities = dataLoadResult.entities.Where(s => !s.IsDeleted && !s.IsArchived).ToList();

            // The same result object is returned with its entities replaced by a new filtered
            // list.
            return dataLoadResult;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// A created session may belong in the current view, so the whole list is reloaded rather
        /// than patched.
        /// </summary>
        private void HandleSessionCreatedEvent(List<StrategicRoutingSession> sessions)
        {
            Refresh(true, true);
        }

        private void HandleSessionDeletedEvent(List<StrategicRoutingSession> sessions)
        {
            Refresh(true, true);
        }

        private void HandleSessionUpdatedEvent(List<StrategicRoutingSession> sessions)
        {
            // Updates are merged into the existing entities instead of reloading. This differs
            // from the create, delete and archive handlers.
            UpdateEntities(sessions);
        }

        private void HandleSessionsArchivedEvent(List<StrategicRoutingSession> sessions)
        {
            // An archive-state change moves sessions between the archived and non-archived views,
            // so the list is reloaded.
            Refresh(true, true);
            // The cached planning license info is cleared before it is requested again.
            _customerLicenseInfoService.ClearCachedPlanningLicenseInfo();
            _customerLicenseInfoService.RetrievePlanningLicenseInfo();
        }
        #endregion
    }

}
