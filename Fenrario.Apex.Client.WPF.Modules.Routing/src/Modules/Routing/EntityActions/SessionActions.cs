/*
 * Supplies the context menu for daily routing sessions. On top of the base entity actions it adds
 * a "Save Session As" item and swaps in a delete command that asks for confirmation and then hands
 * the selected sessions to a delete view. InitializeCommands creates the commands and
 * InitializeContextMenuItems wraps them in menu items, so the commands must exist before the items
 * are built. GetContextMenuItems then appends the extra item to the base list.
 */
using DevExpress.Xpf.Docking;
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
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class SessionActions : AggregateRootEntityActions<DailyRoutingSession>, IAggregateRootEntityActions<DailyRoutingSession>, IEntityContextMenuActions<DailyRoutingSession>
    {
        /// <summary>
        /// Kept for the Yes/No confirmation shown before sessions are deleted.
        /// </summary>
        private IUserMessageService _userMessageService;

        public SessionActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _userMessageService = userMessageService;

            // Joins the shared delete prompt and a session-specific details message on two lines;
            // DeleteSessionExecute shows this text to the user.
            DeletePrompt = string.Format("{0}\n{1}", PresentationResources.DeleteSelectedEntitiesPrompt, ProjectResources.SessionDeleteDetailsMsg);
        }

        public IContextMenuItem SaveSessionAsContextMenuItem { get; set; }

        public ICommand SaveSessionAsCommand { get; set; }

        public override List<IContextMenuItem> GetContextMenuItems(List<DailyRoutingSession> targetEntities, DailyRoutingSession focusedEntity = null)
        {
            var menuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

            // The item is appended only once InitializeContextMenuItems has created it; until then
            // the base items are returned unchanged.
            if (SaveSessionAsContextMenuItem != null)
            {
                menuItems.Add(SaveSessionAsContextMenuItem);
            }

            return menuItems;
        }

        protected override void InitializeCommands()
        {
            base.InitializeCommands();

            // Assigned after base.InitializeCommands, so this session delete replaces whatever
            // delete command the base set up.
            DeleteEntitiesCommand = new DelegateCommandEx(DeleteSessionExecute, DeleteSessionCanExecute, CustomLogger);

            SaveSessionAsCommand = new DelegateCommandEx(SaveSessionAsExecute, SaveSessionAsCanExecute, CustomLogger);
        }

        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            // The item takes the current value of SaveSessionAsCommand, so InitializeCommands must
            // have run first or the item is built with no command.
            SaveSessionAsContextMenuItem = new ContextMenuItem(identifier: "SaveSessionAs",
                                                               title: PresentationResources.SaveSessionAsCaption,
                                                               toolTip: PresentationResources.SaveSessionAsTooltip,
                                                               command: SaveSessionAsCommand,
                                                               isDefault: true);
        }

        #region Executed

        protected virtual void SaveSessionAsExecute()
        {
            var view = Container.Resolve<SaveSessionAsView>();

            // Only the first target is used; SaveSessionAsCanExecute limits the command to exactly
            // one selected session.
            view.ViewModel.Populate(TargetEntities[0]);

            RegionTool.AddView(view);
        }

        protected virtual bool SaveSessionAsCanExecute()
        {
            return TargetEntities.Count == 1;
        }

        protected virtual void DeleteSessionExecute()
        {
            // Nothing is deleted unless the user answers Yes.
            var result = _userMessageService.AskQuestion(DeletePrompt, PresentationResources.DeleteRoutingSessionTitle, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                var view = Container.Resolve<DeleteDailyRoutingSessionView>();
                view.ViewModel.Populate(TargetEntities);

                // The delete starts only if the view model allows it, but the view is added to the
                // region in either case.
                if (view.ViewModel.DeleteDailyRoutingSessionCanExecute(view))
                {
                    view.ViewModel.DeleteDailyRoutingSessionExecute(view);
                }

                RegionTool.AddView(view);
            }
        }

        /// <summary>
        /// Any non-empty selection may be deleted; one session or many take the same path.
        /// </summary>
        protected virtual bool DeleteSessionCanExecute()
        {
            return TargetEntities.Count > 0;
        }

        #endregion Executed
    }
}
