/*
 * Supplies the context menu and commands for route template sets: edit, clone and delete menu
 * entries, plus new, edit, clone and delete commands. The constructor stores its services, builds
 * the menu items, and then wraps the same execute and can-execute methods in DelegateCommandEx
 * instances, so menus and commands share one set of rules. Edit and clone, whether run from a menu
 * or a command, go through InvokeEntityEditor, which asks the Unity container for an editor view,
 * sets its mode, fills it and hands it to RegionTool. Edit, clone and delete are blocked when the
 * selection is null, empty or contains a locked set, and delete and new also consult
 * UserPermissions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Context menu actions for <see cref="RouteTemplateSet">RouteTemplateSet</see>s.
    /// </summary>
    public class RouteTemplateSetContextMenuActions : ManifestContextMenuActions<RouteTemplateSet>
    {
        #region Fields
        private ICustomLogger _customLogger;
        /// <summary>
        /// Used only to resolve the editor view each time InvokeEntityEditor runs.
        /// </summary>
        private IUnityContainer _container;
        private IEntityDataService<RouteTemplateSet> _entityDataService;
        private readonly IUserMessageService _userMessageService;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RouteTemplateSetContextMenuActions"/> class.
        /// </summary>
        /// <param name="entityDataService">The <see cref="IEntityDataService{TEntity}">IEntityDataService</see>.</param>
        /// <param name="customLogger">The <see cref="ICustomLogger">ICustomLogger</see>.</param>
        /// <param name="container">The <see cref="IUnityContainer">IUnityContainer</see>.</param>
        /// <param name="userMessageService"><see cref="IUserMessageService"/></param>
        public RouteTemplateSetContextMenuActions(IEntityDataService<RouteTemplateSet> entityDataService, ICustomLogger customLogger, IUnityContainer container, IUserMessageService userMessageService)
        {
            _container = container;
            _customLogger = customLogger;
            // GetType gives the runtime type, so log entries are named after the actual class of
            // this instance.
            _customLogger.SetLoggerName(this.GetType());
            _entityDataService = entityDataService;
            _userMessageService = userMessageService;

            // This must run after _customLogger is assigned, because every ContextMenuItem built
            // there receives the logger.
            InitializeContextMenuItems();

            // New is gated only by save permission, so it stays available when nothing is
            // selected.
            NewEntitiesCommand = new DelegateCommandEx(NewRouteTemplateSetsExecute,
                                                          NewRouteTemplateSetCanExecute,
                                                          _customLogger,
                                                          false);
            EditEntitiesCommand = new DelegateCommandEx(EditRouteTemplateSetsExecute,
                                                   RouteTemplateCommandCanExecute,
                                                   _customLogger,
                                                   false);
            CloneEntitiesCommand = new DelegateCommandEx(CloneRouteTemplateSetsExecute,
                                                            RouteTemplateCommandCanExecute,
                                                            _customLogger,
                                                            false);
            DeleteEntitiesCommand = new DelegateCommandEx(DeleteRouteTemplateSetsExecute,
                                                             DeleteRouteTemplateSetsCanExecute,
                                                             _customLogger,
                                                             false);
        }

        private void InitializeContextMenuItems()
        {
            MenuItemsForSingleEntity = new List<IContextMenuItem>();
            // The same three ContextMenuItem instances are added to both the single-entity and
            // multiple-entity lists, so a change to one entry shows in both menus.
            ContextMenuItem editRouteTemplateSet = new ContextMenuItem("EditRouteTemplateSets",
                                                                       ProjectResources.EditRouteTemplatesCaption,
                                                                       ProjectResources.EditRouteTemplateSetsTooltip,
                                                                       EditRouteTemplateSetsExecute,
                                                                       RouteTemplateCommandCanExecute,
                                                                       _customLogger);
            MenuItemsForSingleEntity.Add(editRouteTemplateSet);

            ContextMenuItem cloneRouteTemplateSet = new ContextMenuItem("CloneRouteTemplateSets",
                                                                        ProjectResources.CloneRouteTemplatesCaption,
                                                                        ProjectResources.CloneRouteTemplateSetsTooltip,
                                                                        CloneRouteTemplateSetsExecute,
                                                                        RouteTemplateCommandCanExecute,
                                                                        _customLogger);
            MenuItemsForSingleEntity.Add(cloneRouteTemplateSet);

            ContextMenuItem deleteRouteTemplateSet = new ContextMenuItem("DeleteRouteTemplateSets",
                                                                        ProjectResources.DeleteRoutesCaption,
                                                                        ProjectResources.DeleteRouteTemplateSetsTooltip,
                                                                        DeleteRouteTemplateSetsExecute,
                                                                        DeleteRouteTemplateSetsCanExecute,
                                                                        _customLogger);
            MenuItemsForSingleEntity.Add(deleteRouteTemplateSet);

            // Marks the first entry, edit, as the start of a group. Because both lists hold that
            // same object, the assignment at the multiple-entity list sets the same flag again.
            MenuItemsForSingleEntity[0].StartsNewGroup = true;

            MenuItemsForMultipleEntities = new List<IContextMenuItem>();
            MenuItemsForMultipleEntities.Add(editRouteTemplateSet);
            MenuItemsForMultipleEntities.Add(cloneRouteTemplateSet);
            MenuItemsForMultipleEntities.Add(deleteRouteTemplateSet);

            MenuItemsForMultipleEntities[0].StartsNewGroup = true;

        }
            
        /// <summary>
        /// Returns true only for a non-null, non-empty selection with no locked set. For example,
        /// with three sets where the second is locked, the loop stops at the second and the result
        /// is false. A null selection skips the loop and yields false.
        /// </summary>
        private bool RouteTemplateCommandCanExecute()
        {
            bool setIsLocked = false;
            if (TargetEntities != null)
            {
                foreach (RouteTemplateSet routeTemplateSet in TargetEntities)
                {
                    if (routeTemplateSet.Locked)
                    {
                        setIsLocked = true;
                        break;
                    }
                }
            }
            return TargetEntities != null && TargetEntities.Count > 0 && !setIsLocked;
        }

        /// <summary>
        /// Performs the same lock scan as RouteTemplateCommandCanExecute and also requires delete
        /// permission. Because of short-circuiting, the permission is only checked when the
        /// selection passes the earlier tests.
        /// </summary>
        private bool DeleteRouteTemplateSetsCanExecute()
        {
            bool setIsLocked = false;
            if (TargetEntities != null)
            {
                foreach (RouteTemplateSet routeTemplateSet in TargetEntities)
                {
                    if (routeTemplateSet.Locked)
                    {
                        setIsLocked = true;
                        break;
                    }
                }
            }
            return TargetEntities != null && TargetEntities.Count > 0 && !setIsLocked && UserPermissions.Current.CanDelete(typeof(RouteTemplateSet));
        }


        private void DeleteRouteTemplateSetsExecute()
        {
            // Only an explicit No cancels; any other answer from AskQuestion goes on to delete.
            if (_userMessageService.AskQuestion(ProjectResources.DeleteRouteTemplateSetsQuestion) == MessageBoxResult.No)
            {
                return;
            }

            // Each set is marked with ActionType.Delete before the whole list is passed to the
            // data service in one call.
            for (int ix = 0; ix < TargetEntities.Count; ix++)
            {
                TargetEntities[ix].Action = ActionType.Delete;
            }

            _entityDataService.Delete(TargetEntities);
        }

        /// <summary>
        /// Depends on save permission alone, not on TargetEntities.
        /// </summary>
        private bool NewRouteTemplateSetCanExecute()
        {
            return UserPermissions.Current.CanSave(typeof(RouteTemplateSet));
        }

        private void NewRouteTemplateSetsExecute()
        {
            InvokeEntityEditor(EntityEditorMode.CreateSingle);
        }

        private void EditRouteTemplateSetsExecute()
        {
            InvokeEntityEditor(EntityEditorMode.Edit);
        }

        private void CloneRouteTemplateSetsExecute()
        {
            InvokeEntityEditor(EntityEditorMode.Clone);
        }


        /// <summary>
        /// Shared by the new, edit and clone handlers. The mode is set before Populate so the view
        /// model already knows it while it is being filled.
        /// </summary>
        private void InvokeEntityEditor(EntityEditorMode editorMode)
        {
            IEntityEditorView<RouteTemplateSet> view = _container.Resolve<IEntityEditorView<RouteTemplateSet>>();
            view.ViewModel.EditorMode = editorMode;

            // CreateSingle and Reload give the editor a single blank RouteTemplateSet and no
            // focused entity. None of this class's handlers pass Reload.
            if (editorMode == EntityEditorMode.CreateSingle || editorMode == EntityEditorMode.Reload)
            {
                ObservableCollection<RouteTemplateSet> sets = new ObservableCollection<RouteTemplateSet>();
                sets.Add(new RouteTemplateSet());
                view.ViewModel.Populate(sets, null);
            }
            else
            {
                // Edit and clone copy the current selection into a new ObservableCollection, so
                // adding or removing items in the editor's collection does not change
                // TargetEntities. FocusedEntity tells the editor which item to focus.
                view.ViewModel.Populate(new ObservableCollection<RouteTemplateSet>(this.TargetEntities), FocusedEntity);
            }

            // Places the prepared view in a region so it is shown. The view must already be
            // populated at this point.
            RegionTool.AddView(view, null);
        }


    }
}
