#region

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.Events;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using PlanningResources = Fenrario.Apex.Client.WPF.Modules.Planning.Resources.ProjectResources;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Planning
{
    /// <summary>
    /// Provides the context menu item collection for strategic routing sessions.
    /// </summary>
    public class StrategicRoutingSessionActions : AggregateRootEntityActions<StrategicRoutingSession>
    {
        #region Private Members

        private IUserMessageService _userMessageService;
        private readonly CustomerLicenseInfoService _customerLicenseInfoService;
        private readonly IEventAggregator _eventAggregator;
        private readonly UserSession _userSession;

        #endregion

        #region Constructors

        public StrategicRoutingSessionActions(IUnityContainer container, CustomerLicenseInfoService customerLicenseInfoService, IUserMessageService userMessageService, ICustomLogger customLogger, IEventAggregator eventAggregator, UserSession userSession)
            : base(container, userMessageService, customLogger)
        {
            _customerLicenseInfoService = customerLicenseInfoService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _userSession = userSession;
        }

        #endregion

        #region Menu Items

        /// <summary>
        /// Returns a collection of ContextMenu items that represent premade actions. The focusedEntity argument
        /// is used to uniquely identify actions which are dependent on the state of the focuesdEntity, such as
        /// exporting a schedule to an excel file, or exporting a driver's position history to an excel file.
        /// </summary>
        /// <param name="targetEntities">
        /// The target entities used to determine which target entities
        /// will operate on the action.
        /// </param>
        /// <param name="focusedEntity">
        /// The focused entity of the view where the action
        /// will take place. This may be different than the target entity which can
        /// be a multi select.
        /// </param>
        /// <returns>
        /// Returns a collection of actions represented as context menu items.
        /// </returns>
        public override List<IContextMenuItem> GetContextMenuItems(List<StrategicRoutingSession> targetEntities, StrategicRoutingSession focusedEntity = null)
        {
            // The base items come first, and the session items are appended after them in this
            // order.
            var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

            if (SaveSessionAsContextMenuItem != null)
                contextMenuItems.Add(SaveSessionAsContextMenuItem);

            // Archive appears when at least one target is unarchived, and Unarchive when at least
            // one is archived. A mixed selection shows both, and an empty selection shows neither.
            if (ArchiveSessionContextMenuItem != null)
                if (targetEntities.Any(s => !s.IsArchived))
                    contextMenuItems.Add(ArchiveSessionContextMenuItem);

            if (UnarchiveSessionContextMenuItem != null)
                if (targetEntities.Any(s => s.IsArchived))
                    contextMenuItems.Add(UnarchiveSessionContextMenuItem);

            // Release Lock needs save-on-demand plus one of three things: admin rights, a valid
            // AdminUserSession, or the unlock permission.
            var isUserAdminOrHasPermission = UserPermissions.Current.IsAdmin || Container.Resolve<AdminUserSession>().IsValid ||
                                             UserPermissions.Current.HasPermission(Permission.CanUnlockStrategicRoutingSessions);
            var canReleaseLock = UserPermissions.HasSaveOnDemand && isUserAdminOrHasPermission;
            if(canReleaseLock && ReleaseLockContextMenuItem != null)
                contextMenuItems.Add(ReleaseLockContextMenuItem);

            return contextMenuItems;
        }

        #endregion

        #region Menu Item Commands

        /// <summary>
        /// Handles when the command properties are first initialized.
        /// </summary>
        protected override void InitializeCommands()
        {
            base.InitializeCommands();

            SaveSessionAsCommand = new DelegateCommandEx(
                    SaveSessionAsExecute,
                    SaveSessionAsCanExecute,
                    CustomLogger);

            // Ensure that we override the delete command here now that deleting a strategic planning session requires extra processing.
            DeleteEntitiesCommand = new DelegateCommandEx(
                DeleteSessionExecute,
                DeleteSessionCanExecute,
                CustomLogger);

            ReleaseLockCommand = new DelegateCommandEx(
                ReleaseLockExecute,
                ReleaseLockCanExecute,
                CustomLogger);

            ArchiveSessionCommand = new DelegateCommandEx(
                    ArchiveSessionExecute,
                    ArchiveSessionCanExecute,
                    CustomLogger);

            UnarchiveSessionCommand = new DelegateCommandEx(
                    UnarchiveSessionExecute,
                    UnarchiveSessionCanExecute,
                    CustomLogger);
        }

        /// <summary>
        /// Handles when the default context menu items are first
        /// initialized.
        /// </summary>
        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            // These items wrap the command properties, so the commands must already be set when
            // this runs.
            SaveSessionAsContextMenuItem = new ContextMenuItem(
                "SaveSessionAs",
                ProjectResources.SaveSessionAsCaption,
                ProjectResources.SaveSessionAsTooltip,
                SaveSessionAsCommand,
                true);

            ReleaseLockContextMenuItem = new ContextMenuItem(
                "ReleaseLock",
                ProjectResources.StrategicSessionReleaseLockCaption,
                ProjectResources.StrategicSessionReleaseLockToolTip,
                ReleaseLockCommand,
                false);

            ArchiveSessionContextMenuItem = new ContextMenuItem(
                "ArchiveSession",
                ProjectResources.ArchivePlanningSessionsCaption,
                ProjectResources.ArchivePlanningSessionsTooltip,
                ArchiveSessionCommand,
                false);

            UnarchiveSessionContextMenuItem = new ContextMenuItem(
                "UnarchiveSession",
                ProjectResources.UnarchivePlanningSessionsCaption,
                ProjectResources.UnarchivePlanningSessionsTooltip,
                UnarchiveSessionCommand,
                false);
        }

        /// <summary>
        /// Handles when the SaveSessionAs command is executed.
        /// </summary>
        protected virtual void SaveSessionAsExecute()
        {
            // If this session isn't currently in planning mode and the customer is not planning license compliant, we should alert the user that this action should not be allowed.
            var sessionMode = PlanningSessionContext.GetPlanningSessionMode();
            // The license check applies only in UserDataEntry mode. Other modes skip it.
            if (sessionMode == SessionMode.UserDataEntry && !_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            // If the session is locked, we should alert the user that this action should not be allowed.
            if (TargetEntities[0].LockedByUserEntityKey != null && TargetEntities[0].LockedByUserEntityKey != _userSession.User.EntityKey)
            {
                // A lock held by the current user does not block; only another user's lock does.
                // TargetEntities[0] is the whole selection, because SaveSessionAsCanExecute
                // requires exactly one target.
                _userMessageService.ShowErrorMessage(PlanningResources.PlanningSessionAlreadyLockedMessage);
                return;
            }

            // This checks the session open in PlanningSessionContext, not the target entity.
            if (PlanningSessionContext.Current.Session.HasUnsavedChanges)
            {
                _userMessageService.ShowErrorMessage(PlanningResources.PlanningSessionUnsavedChangesMessage);
                return;
            }

            // The view model is populated before the view is added to the region.
            var view = Container.Resolve<StrategicRoutingSaveSessionAsView>();
            view.ViewModel.Populate(TargetEntities[0]);
            RegionTool.AddView(view);
        }

        /// <summary>
        /// Handles when the DeleteSession command is executed.
        /// </summary>
        protected virtual void DeleteSessionExecute()
        {
            // Submit a message box to the user to indicate they are trying to perform a potentially config-breaking action.
            var dialog = _userMessageService.AskQuestion(ProjectResources.DeleteStrategicRoutingSessionWarningMessage, ProjectResources.DeleteStrategicRoutingSessionTitle,
                System.Windows.MessageBoxButton.YesNo);

            // If the user confirmed, mark the sessions as deleted.
            if (dialog == System.Windows.MessageBoxResult.Yes)
            {
                var entityDataService = Container.Resolve<EntityDataService<StrategicRoutingSession>>();
                // A JSON round trip deep-copies the targets before the loop below mutates them.
                // The published event therefore carries the original descriptions and IsDeleted
                // false, not the GUID replacements.
                var deletedSessions = JsonConvert.DeserializeObject<List<StrategicRoutingSession>>(JsonConvert.SerializeObject(TargetEntities));
                foreach (var session in TargetEntities)
                {
                    // The description has to be unique, so replace it with a new guid.
                    session.Description = Guid.NewGuid().ToString();
                    session.IsDeleted = true;
                }

                // The update is saved first, then the deletion is published, and then the license
                // info is retrieved again.
                entityDataService.Update(TargetEntities);
                _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Publish(deletedSessions);
                _customerLicenseInfoService.RetrievePlanningLicenseInfo();
            }
        }

        /// <summary>
        /// Archiving sets the flag and stamps the local time. The event publishes the same mutated
        /// list that was saved.
        /// </summary>
        protected virtual void ArchiveSessionExecute()
        {
            var dialog = _userMessageService.AskQuestion(ProjectResources.ArchivePlanningSessionsWarningMessage, ProjectResources.ArchivePlanningSessionsTitle,
                System.Windows.MessageBoxButton.YesNo);
            if (dialog == System.Windows.MessageBoxResult.Yes)
            {
                var entityDataService = Container.Resolve<EntityDataService<StrategicRoutingSession>>();
                foreach (var session in TargetEntities)
                {
                    session.IsArchived = true;
                    session.ArchivedDateValue = DateTime.Now;
                }

                entityDataService.Update(TargetEntities);
                _eventAggregator.GetEvent<StrategicRoutingSessionArchiveStateChangedEvent>().Publish(TargetEntities);
            }
        }

        /// <summary>
        /// The archive date is cleared so an unarchived session carries no archive date.
        /// </summary>
        protected virtual void UnarchiveSessionExecute()
        {
            var dialog = _userMessageService.AskQuestion(ProjectResources.UnarchivePlanningSessionsWarningMessage, ProjectResources.UnarchvePlanningSessionsTitle,
                System.Windows.MessageBoxButton.YesNo);
            if (dialog == System.Windows.MessageBoxResult.Yes)
            {
                var entityDataService = Container.Resolve<EntityDataService<StrategicRoutingSession>>();
                foreach (var session in TargetEntities)
                {
                    session.IsArchived = false;
                    session.ArchivedDateValue = null;
                }

                entityDataService.Update(TargetEntities);
                _eventAggregator.GetEvent<StrategicRoutingSessionArchiveStateChangedEvent>().Publish(TargetEntities);
            }
        }

        /// <summary>
        /// Only the first target is released. ReleaseLockCanExecute limits this to a single
        /// selection.
        /// </summary>
        protected virtual void ReleaseLockExecute()
        {
            var planningSessionDataService = Container.Resolve<IPlanningSessionDataService>();
            planningSessionDataService.ReleaseSessionLock(TargetEntities[0]);
        }

        /// <summary>
        /// Handles when the CanExecute is checked for the SaveSessionAs command.
        /// </summary>
        protected virtual bool SaveSessionAsCanExecute()
        {
            // Exactly one target is required, because SaveSessionAsExecute reads only
            // TargetEntities[0].
            return TargetEntities.Count == 1;
        }

        /// <summary>
        /// Handles when the CanExecute is checked for the DeleteSession command.
        /// </summary>
        protected virtual bool DeleteSessionCanExecute()
        {
            return TargetEntities.Count > 0;
        }

        protected virtual bool ReleaseLockCanExecute()
        {
            // This checks LockedByUser, whereas SaveSessionAsExecute checks LockedByUserEntityKey.
            return TargetEntities.Count == 1 && TargetEntities[0].LockedByUser != null;
        }

        /// <summary>
        /// Returns false when the selection is empty, when any target is locked, or when any target
        /// is the currently open session.
        /// </summary>
        protected virtual bool ArchiveSessionCanExecute()
        {
            if (TargetEntities.Count > 0)
            {
                // You can't archive a locked session, nor the session that is currently open.
                if (!TargetEntities.Any(s => s.LockedByUser != null))
                    return !TargetEntities.Any(s => s.EntityKey == PlanningSessionContext.GetCurrentSessionKey());
            }

            return false;
        }

        /// <summary>
        /// Unlike archiving, unarchiving has no lock or open-session check.
        /// </summary>
        protected virtual bool UnarchiveSessionCanExecute()
        {
            return TargetEntities.Count > 0;
        }

        #endregion

        private bool CheckForLockedSessions()
        {
            // Returns true if any of the target sessions is locked.
            if (TargetEntities.Any(s => s.LockedByUser != null))
                return true;

            return false;
        }

        #region Menu Item Properties

        /// <summary>
        /// Gets or sets the save session as menu item.
        /// </summary>
        public IContextMenuItem SaveSessionAsContextMenuItem { get; set; }

        /// <summary>
        /// Gets or sets the save session as command.
        /// </summary>
        public System.Windows.Input.ICommand SaveSessionAsCommand { get; set; }

        /// <summary>
        /// Gets or sets the release lock menu item.
        /// </summary>
        public IContextMenuItem ReleaseLockContextMenuItem { get; set; }

        /// <summary>
        /// Gets or sets the release lock command.
        /// </summary>
        public System.Windows.Input.ICommand ReleaseLockCommand { get; set; }

        /// <summary>
        /// Gets or sets the archive session menu item.
        /// </summary>
        public IContextMenuItem ArchiveSessionContextMenuItem { get; set; }

        /// <summary>
        /// Gets or sets the archive session command.
        /// </summary>
        public System.Windows.Input.ICommand ArchiveSessionCommand { get; set; }

        /// <summary>
        /// Gets or sets the unarchive session menu item.
        /// </summary>
        public IContextMenuItem UnarchiveSessionContextMenuItem { get; set; }

        /// <summary>
        /// Gets or sets the unarchive session command.
        /// </summary>
        public System.Windows.Input.ICommand UnarchiveSessionCommand { get; set; }

        #endregion
    }
}
