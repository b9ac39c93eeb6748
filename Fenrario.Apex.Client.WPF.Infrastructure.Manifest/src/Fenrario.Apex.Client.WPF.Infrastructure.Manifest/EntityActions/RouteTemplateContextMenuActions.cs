/*
 * Builds the context menus and the new, edit, clone and delete commands for route templates. The
 * constructor stores its services, names the logger after the runtime type, and builds the menu
 * item lists. It then wraps the same execute and can-execute methods in DelegateCommandEx objects,
 * so menu items and commands share one implementation that reads TargetEntities, FocusedEntity and
 * ParentEntity. Sequence, flip, combine and balance go straight to the manipulation service. Edit,
 * replace and load priority open views resolved from the Unity container. Delete first asks the
 * user to confirm.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class RouteTemplateContextMenuActions : ManifestContextMenuActions<RouteTemplate>
    {
        private IRouteTemplateManipulationService _routeTemplateManipulationService;
        private ICustomLogger _customLogger;
        private IUnityContainer _container;
        private IUserMessageService _userMessageService;
        private IEntityDataService<RouteTemplate> _routeTemplateDataService;

        public RouteTemplateContextMenuActions(IRouteTemplateManipulationService routeManipulationService,
                                               IEntityDataService<RouteTemplate> routeTemplateDataService,
                                               ICustomLogger customLogger, IUnityContainer container, 
                                               IUserMessageService userMessageService)
        {
            _routeTemplateManipulationService = routeManipulationService;
            _container = container;

            _customLogger = customLogger;
            // The logger is named after GetType(), so a derived class logs under its own type
            // name.
            _customLogger.SetLoggerName(GetType());

            _userMessageService = userMessageService;
            _routeTemplateDataService = routeTemplateDataService;

            // Must run after _customLogger is assigned, because every menu item built there
            // receives that field.
            InitializeContextMenuItems();

            // Creating a template depends only on save permission, so it is available with nothing
            // selected.
            NewEntitiesCommand = new DelegateCommandEx(NewRouteTemplatesExecute,
                                                       NewRouteTemplateCommandCanExecute,
                                                       customLogger,
                                                       false);

            EditEntitiesCommand = new DelegateCommandEx(EditRouteTemplatesExecute,
                                                        RouteTemplateEditCommandCanExecute,
                                                        customLogger,
                                                        false);

            // The clone command is wired to CloneRouteTemplatesExecute, but its can-execute always
            // returns false.
            CloneEntitiesCommand = new DelegateCommandEx(CloneRouteTemplatesExecute,
                                                         RouteTemplateCloneCommandCanExecute,
                                                         customLogger,
                                                         false);

            DeleteEntitiesCommand = new DelegateCommandEx(DeleteRouteTemplatesExecute,
                                                          DeleteRouteTemplateCanExecute,
                                                          customLogger,
                                                          false);
        }

        private void InitializeContextMenuItems()
        {
            // Both item lists are replaced with new lists, not appended to.
            MenuItemsForSingleEntity = new List<IContextMenuItem>();

            // The edit and delete item objects are later added to the multiple-entity list as
            // well, so both menus share these instances.
            var editItem = new ContextMenuItem("EditRouteTemplates", ProjectResources.EditRouteTemplatesCaption, Resources.ProjectResources.EditRouteTemplatesTooltip, EditRouteTemplatesExecute, RouteTemplateEditCommandCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(editItem);

            var deleteItem = new ContextMenuItem("DeleteRouteTemplates", ProjectResources.DeleteRoutesCaption, ProjectResources.DeleteRouteTemplatesTooltip, DeleteRouteTemplatesExecute, DeleteRouteTemplateCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(deleteItem);

            var assignLoadPriorityItem = new ContextMenuItem("AssignLoadPriority",
                                                             ProjectResources.AssignLoadPriorityCaption,
                                                             ProjectResources.AssignLoadPriorityTooltip,
                                                             AssignLoadPriorityExecute,
                                                             AssignLoadPriorityCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(assignLoadPriorityItem);

            // Sequence uses the generic selection check, so it is enabled for any non-empty
            // selection.
            var sequenceItem = new ContextMenuItem("Sequence", ProjectResources.SequenceCaption,
                                                   Resources.ProjectResources.SequenceRouteTemplateTooltip,
                                                   SequenceExecute,
                                                   RouteTemplateCommandCanExecute, _customLogger, true);
            MenuItemsForSingleEntity.Add(sequenceItem);
            // Set after Add; the list holds the same object, so the flag still applies, and also
            // in the multiple-entity menu where this item is reused.
            sequenceItem.StartsNewGroup = true;

            var flipItem = new ContextMenuItem("Flip", ProjectResources.FlipCaption,
                                               Resources.ProjectResources.FlipRouteTemplateTooltip,
                                               FlipExecute,
                                               RouteTemplateCommandCanExecute, _customLogger, true);
            MenuItemsForSingleEntity.Add(flipItem);

            // The multiple-entity menu reuses edit, delete, load priority, sequence and flip, and
            // adds replace, combine and balance, which exist only here.
            MenuItemsForMultipleEntities = new List<IContextMenuItem>();

            MenuItemsForMultipleEntities.Add(editItem);
            MenuItemsForMultipleEntities.Add(new ContextMenuItem("ReplaceRouteTemplates", ProjectResources.ReplaceCaption,
                                                                 ProjectResources.ReplaceSelectedItemsTooltip,
                                                                 ReplaceRouteTemplatesExecute,
                                                                 RouteTemplateCommandCanExecute, _customLogger));
            MenuItemsForMultipleEntities.Add(deleteItem);
            MenuItemsForMultipleEntities.Add(assignLoadPriorityItem);
            MenuItemsForMultipleEntities.Add(sequenceItem);
            MenuItemsForMultipleEntities.Add(flipItem);

            var combineRouteTemplatesItem = new ContextMenuItem("CombineRouteTemplates",
                                                                ProjectResources.CombineRouteTemplatesCaption,
                                                                ProjectResources.CombineRouteTemplatesTooltip,
                                                                CombineRouteTemplatesExecute,
                                                                RouteTemplateCommandCanExecute, _customLogger, 
                                                                         true);
            MenuItemsForMultipleEntities.Add(combineRouteTemplatesItem);

            var balanceRouteTemplatesItem = new ContextMenuItem("BalanceRouteTemplates",
                                                                ProjectResources.BalanceRouteTemplatesCaption,
                                                                ProjectResources.BalanceRouteTemplatesTooltip,
                                                                BalanceRouteTemplatesExecute,
                                                                RouteTemplateCommandCanExecute, 
                                                                _customLogger, true, PurchasableFeaturesEx.LoadBalancing);

            MenuItemsForMultipleEntities.Add(balanceRouteTemplatesItem);

            // Index 0 is editItem, the same object that heads the single-entity list, so the
            // single-entity edit item carries this flag too.
            MenuItemsForMultipleEntities[0].StartsNewGroup = true;
        }

        private Boolean RouteTemplateCommandCanExecute()
        {
            // Shared check for most actions: a non-null, non-empty selection.
            return TargetEntities != null && TargetEntities.Count > 0;
        }

        private Boolean DeleteRouteTemplateCanExecute()
        {
            // Delete also needs the user's delete permission for RouteTemplate.
            return TargetEntities != null &&
                   TargetEntities.Count > 0 &&
                   UserPermissions.Current.CanDelete(typeof(RouteTemplate));
        }

        private Boolean RouteTemplateEditCommandCanExecute()
        {
            // Edit has the same selection-only test as the generic check, with no permission
            // check.
            return TargetEntities != null && TargetEntities.Count > 0;
        }

        private Boolean RouteTemplateCloneCommandCanExecute()
        {
            return false;
        }

        private Boolean NewRouteTemplateCommandCanExecute()
        {
            return UserPermissions.Current.CanSave(typeof (RouteTemplate));
        }

        private void SequenceExecute()
        {
            _routeTemplateManipulationService.SequenceRouteTemplates(TargetEntities);
        }

        private Boolean AssignLoadPriorityCanExecute()
        {
            if (TargetEntities != null && TargetEntities.Count > 0)
            {
                // Any non-empty selection allows assigning load priority.
                return true;
            }
            return false;
        }

        private void AssignLoadPriorityExecute()
        {
            var assignLoadPriorityView = _container.Resolve<AssignLoadPriorityView>();
            // A new list is passed, so the view holds its own list object; the templates inside
            // are the same instances as in TargetEntities.
            assignLoadPriorityView.ViewModel.Populate(new List<RouteTemplate>(TargetEntities));
            RegionTool.AddView(assignLoadPriorityView);
        }

        private void FlipExecute()
        {
            // The whole selection goes to the service in one call, as with sequence and balance.
            _routeTemplateManipulationService.FlipRouteTemplates(TargetEntities);
        }

        private void CombineRouteTemplatesExecute()
        {
            // Copies the selection so that removing the focused template does not alter
            // TargetEntities.
            var focusedRoutes = new List<RouteTemplate>(TargetEntities);

            // With selection A, B, C and focus on B, the service receives B as the target and [A,
            // C] as the others. If the focused template is not in the selection, Remove does
            // nothing and every selected template is passed.
            focusedRoutes.Remove(FocusedEntity);

            _routeTemplateManipulationService.CombineRouteTemplates(FocusedEntity, focusedRoutes);
        }

        private void BalanceRouteTemplatesExecute()
        {
            _routeTemplateManipulationService.BalanceRouteTemplates(TargetEntities);
        }

        private void ReplaceRouteTemplatesExecute()
        {
            // The resolved mass editor is checked for null before use.
            var massEditorView = _container.Resolve<IEntityMassEditorView<RouteTemplate>>();

            if (massEditorView != null)
            {
                // The view is only shown if TryPopulate accepts the selection; otherwise it is
                // closed and never added to the region.
                if (massEditorView.ViewModel.TryPopulate(new ObservableCollection<RouteTemplate>(TargetEntities)))
                {
                    RegionTool.AddView(massEditorView);
                }
                else
                {
                    massEditorView.Close();
                }
            }
        }

        private void DeleteRouteTemplatesExecute()
        {
            // Confirms deletion with a Yes/No question before touching data.
            var result = _userMessageService.AskQuestion(
                ProjectResources.DeleteRouteTemplatesQuestion, string.Empty,
                MessageBoxButton.YesNo, null, null, MessageBoxImage.Question);

            // Only an explicit No stops the deletion; any other result continues.
            if (result == MessageBoxResult.No)
            {
                return;
            }

            // All targeted templates are deleted in a single call to the data service.
            _routeTemplateDataService.Delete(TargetEntities);
        }

        private void NewRouteTemplatesExecute()
        {
            // New, edit and clone all open the same editor, differing only in the mode passed in.
            InvokeEntityEditor(EntityEditorMode.CreateSingle);
        }

        private void EditRouteTemplatesExecute()
        {
            InvokeEntityEditor(EntityEditorMode.Edit);
        }

        private void CloneRouteTemplatesExecute()
        {
            InvokeEntityEditor(EntityEditorMode.Clone);
        }

        private void InvokeEntityEditor(EntityEditorMode editorMode)
        {
            var editorView = _container.Resolve<IEntityEditorView<RouteTemplate>>();

            // For the create modes this value is overwritten below before the editor is populated.
            editorView.ViewModel.EditorMode = editorMode;

            // Add is handled the same as CreateSingle, although no method here passes it.
            if (editorMode == EntityEditorMode.CreateSingle || editorMode == EntityEditorMode.Add)
            {
                // The editor gets a fresh template instead of the selection. It is linked to the
                // parent entity's key, or to 0 when there is no parent.
                var newRouteTemplate = new RouteTemplate()
                {
                    RouteTemplateSetCreationKey = ParentEntity != null? ParentEntity.EntityKey: 0
                };

                var routeTemplatesToAdd = new ObservableCollection<RouteTemplate>(){ newRouteTemplate};

                // The requested create mode is replaced by Clone, so the editor receives the
                // single new template in Clone mode.
                editorView.ViewModel.EditorMode = EntityEditorMode.Clone;
                editorView.ViewModel.Populate(routeTemplatesToAdd, newRouteTemplate);
            }
            else if (editorMode == EntityEditorMode.Clone)
            {
                // Clone edits copies of the selection, with the focused template current, then
                // sets the current item view model's set creation key to -1.
                editorView.ViewModel.Populate(new ObservableCollection<RouteTemplate>(TargetEntities), FocusedEntity);
                (editorView.ViewModel.CurrentItemViewModel as RouteTemplateViewModel).RouteTemplateSetCreationKey = -1;
            }
            else
            {
                // Edit populates the editor with the selection and keeps the focused template
                // current.
                editorView.ViewModel.Populate(new ObservableCollection<RouteTemplate>(TargetEntities), FocusedEntity);
            }

            // The view is added to the region only after its mode and items are set.
            RegionTool.AddView(editorView);
        }
    }
}
