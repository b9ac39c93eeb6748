/*
 * Extends the common aggregate-root actions for rolling routing sessions with a Save Session As
 * entry and a session-specific delete. InitializeCommands replaces the base delete command and
 * creates the save-as command, and InitializeContextMenuItems wraps that command in a menu item,
 * so the commands must exist before the item is built. GetContextMenuItems appends the save-as
 * item to whatever the base class returns, and both command handlers act on the base class's
 * TargetEntities.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class RollingSessionActions : AggregateRootEntityActions<RollingRoutingSession>
    {
        #region Fields
        private IUserMessageService _userMessageService;
        #endregion

        #region Ctor
        public RollingSessionActions(IUnityContainer container, IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            // Kept for the delete confirmation question; DeletePrompt joins the generic delete
            // prompt and the session-specific details with a newline.
            _userMessageService = userMessageService;
            // set prompts
            DeletePrompt = string.Format("{0}\n{1}", PresentationResources.DeleteSelectedEntitiesPrompt, ProjectResources.SessionDeleteDetailsMsg);
        }
        #endregion

        #region Interfaces implementation
        public IContextMenuItem SaveSessionAsContextMenuItem { get; set; }

        public ICommand SaveSessionAsCommand { get; set; }
        public override List<IContextMenuItem> GetContextMenuItems(List<RollingRoutingSession> targetEntities, RollingRoutingSession focusedEntity = null)
        {
            // get base actions
            List<IContextMenuItem> items = base.GetContextMenuItems(targetEntities, focusedEntity);

            // The item is null until InitializeContextMenuItems has run; in that case only the
            // base items are returned.
            if (SaveSessionAsContextMenuItem != null)
            {
                // add specific actions
                items.Add(SaveSessionAsContextMenuItem);
            }

            return items;
        }
        #endregion
        #region Helper Methods

        protected override void InitializeCommands()
        {
            // Base commands are created first; the assignment below then overrides the base delete
            // command so deletions go through DeleteSessionExecute.
            base.InitializeCommands();

            // Delete
            DeleteEntitiesCommand = new DelegateCommandEx(DeleteSessionExecute, DeleteSessionCanExecute, logger: CustomLogger);

            // SaveAs
            SaveSessionAsCommand = new DelegateCommandEx(SaveSessionAsExecute, SaveSessionAsCanExecute, logger: CustomLogger);
        }

        protected override void InitializeContextMenuItems()
        {
            // SaveSessionAsCommand must already be set by InitializeCommands, otherwise the menu
            // item is bound to a null command.
            base.InitializeContextMenuItems();

            // Save session as
            SaveSessionAsContextMenuItem = new ContextMenuItem(
                    identifier: "SaveSessionAs",
                    title: PresentationResources.SaveSessionAsCaption,
                    toolTip: PresentationResources.SaveSessionAsTooltip,
                    command: SaveSessionAsCommand);

        }

        protected virtual void SaveSessionAsExecute()
        {
            var saveSessionAsView = Container.Resolve<SaveSessionAsView>();
            // Reading index 0 relies on SaveSessionAsCanExecute allowing exactly one selected
            // session.
            saveSessionAsView.ViewModel.Populate(TargetEntities[0]);
            RegionTool.AddView(saveSessionAsView);
        }

        protected virtual bool SaveSessionAsCanExecute()
        {
            // Enable only for single session seletcted
            return TargetEntities.Count == 1;
        }

        protected virtual void DeleteSessionExecute()
        {
            var answer = _userMessageService.AskQuestion(DeletePrompt, PresentationResources.DeleteRoutingSessionTitle, MessageBoxButton.YesNo);

            if (answer == MessageBoxResult.Yes)
            {
                var deleteDailyRoutingSessionView = Container.Resolve<DeleteDailyRoutingSessionView>();
                // OfType keeps only DailyRoutingSession instances: with three selected sessions of
                // which one is daily, the view model receives a list of one.
                deleteDailyRoutingSessionView.ViewModel.Populate(TargetEntities.OfType<DailyRoutingSession>().ToList());

                // The delete runs immediately when the view model allows it; the view is added to
                // a region afterwards whether or not the delete ran.
                if (deleteDailyRoutingSessionView.ViewModel.DeleteDailyRoutingSessionCanExecute(deleteDailyRoutingSessionView))
                {
                    deleteDailyRoutingSessionView.ViewModel.DeleteDailyRoutingSessionExecute(deleteDailyRoutingSessionView);
                }

                RegionTool.AddView(deleteDailyRoutingSessionView);
            }
        }

        protected virtual bool DeleteSessionCanExecute()
        {
            // Enabled for any non-empty selection; the daily-session type filter is applied only
            // after the user confirms.
            return TargetEntities.Count > 0;
        }
        #endregion
    }
}
