/*
 * Region actions extend the compliance-aware entity actions with a region hierarchy: when the
 * user's permissions include it, New creates a child of the root or top-level compliance region,
 * and two extra context menu entries add a child region or move regions. InitializeCommands builds
 * the commands and InitializeContextMenuItems wraps them in menu items, so the first must run
 * before the second. Clone, Delete and Replace exclude root and top-level compliance regions, with
 * rules that vary by the hierarchy and compliance flags. Deletion passes a single-selection check,
 * then a refresh in the delete view, before the view is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in Region entities
    /// </summary> 
    public class RegionActions : ComplianceEnabledEntityActions<Region>
    {
        #region Instance attributes
        /// <summary>
        /// Kept from the constructor; the delete view is resolved through it while other
        /// resolutions use the inherited Container.
        /// </summary>
        private IUnityContainer _container;
        private IUserMessageService _messageService;
        private ICustomLogger _logger;
        /// <summary>
        /// Resolved only when region hierarchy is enabled, and read only by the two add-region
        /// commands created under that same condition.
        /// </summary>
        private IEntityCache<Region> _regionCache;

        private ICommand _addChildRegionCommand { get; set; }
        private ICommand _moveRegionCommand { get; set; }

        private IContextMenuItem _addChildRegionContextMenuItem { get; set; }
        private IContextMenuItem _moveRegionContextMenuItem { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Create a new RegionActions
        /// </summary>
        public RegionActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _container = container;
            _messageService = userMessageService;
            _logger = customLogger;
        }

        #endregion

        #region Public methods

        public override List<IContextMenuItem> GetContextMenuItems(List<Region> targetEntities, Region focusedEntity = null)
        {
            // The base list comes first and the two region entries are appended after it, so they
            // appear last in the menu.
            var regionContextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

            // The two items always exist but are shown only under this permission; their commands'
            // can-execute checks test it again.
            if (UserPermissions.HasRegionHierarchy)
            {
                regionContextMenuItems.Add(_addChildRegionContextMenuItem);           
                regionContextMenuItems.Add(_moveRegionContextMenuItem);
            }

            return regionContextMenuItems;
        }

        #endregion

        #region Protected methods

        protected override void InitializeCommands()
        {
            base.InitializeCommands();

            if (UserPermissions.HasRegionHierarchy)
            {
                // The cache supplies the parent region for New; it is fetched here because the
                // add-region commands below read it when run.
                _regionCache = Container.Resolve<IEntityCache<Region>>();

                // With compliance, New parents to the first cached region that is either top-level
                // compliance or root; without it, only to the root.
                if (UserPermissions.HasCompliance)
                    NewEntitiesCommand = new DelegateCommandEx(AddRegionWithComplianceRegionHierarchyExecute, AddRegionWithRegionHierarchyCanExecute, CustomLogger);
                else
                    NewEntitiesCommand = new DelegateCommandEx(AddRegionWithNonComplianceRegionHierarchyExecute, AddRegionWithRegionHierarchyCanExecute, CustomLogger);
            }

            // Created unconditionally so the context menu items always have a command, even when
            // hierarchy is off and the items are never shown.
            _addChildRegionCommand = new DelegateCommandEx(AddChildRegionExecute, AddChildRegionCanExecute, CustomLogger);
            _moveRegionCommand = new DelegateCommandEx(MoveRegionExecute, MoveRegionCanExecute, CustomLogger);
        }

        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            // These use the commands from InitializeCommands; if that had not run first, both
            // items would hold a null command.
            _addChildRegionContextMenuItem = new ContextMenuItem("AddChildRegion", ProjectResources.AddChildRegionCaption,
                ProjectResources.AddChildRegionTooltip, _addChildRegionCommand, false);

            _moveRegionContextMenuItem = new ContextMenuItem("MoveRegion", ProjectResources.MoveRegionCaption,
                ProjectResources.MoveRegionTooltip, _moveRegionCommand, false);
        }

        protected virtual void AddChildRegionExecute()
        {
            // The new region's parent is the focused entity; can-execute only counts the targets
            // and does not look at FocusedEntity.
            InvokeChildRegionEntityEditor(FocusedEntity);
        }

        protected virtual bool AddChildRegionCanExecute()
        {
            return TargetEntities.Count == 1
                && UserPermissions.HasRegionHierarchy
                && UserPermissions.Current.CanSave(typeof(Region));
        }

        protected virtual void AddRegionWithComplianceRegionHierarchyExecute()
        {
            // FirstOrDefault takes whichever match the cache lists first; if none matches, null is
            // passed and the editor starts from a plain new Region with no parent.
            Region compliance = _regionCache.Cache.FirstOrDefault(r => r.IsTopLevelComplianceRegion || r.IsRoot);
            InvokeChildRegionEntityEditor(compliance);
        }

        protected virtual void AddRegionWithNonComplianceRegionHierarchyExecute()
        {
            Region compliance = _regionCache.Cache.FirstOrDefault(r => r.IsRoot);
            InvokeChildRegionEntityEditor(compliance);
        }

        protected virtual bool AddRegionWithRegionHierarchyCanExecute()
        {
            return UserPermissions.HasRegionHierarchy
                && UserPermissions.Current.CanSave(typeof(Region));
        }

        protected virtual void MoveRegionExecute()
        {
            // Every selected region must share the first one's parent; for example parents 5, 5
            // and 7 show the mismatch message and no view opens. An empty selection also gets this
            // message.
            if (TargetEntities.Count <= 0
                || TargetEntities.Any(r => r.ParentRegionEntityKey != TargetEntities[0].ParentRegionEntityKey))
            {
                _messageService.ShowMessage(ProjectResources.MoveRegionParentMismatchMessage, ProjectResources.MoveRegionParentMismatchCaption);
                return;
            }

            IRegionMoveView view = Container.Resolve<IRegionMoveView>();

            view.ViewModel.TargetedRegions = TargetEntities;
            view.ViewModel.Populate(TargetEntities);

            RegionTool.AddView(view);
        }

        protected virtual bool MoveRegionCanExecute()
        {
            // An empty selection passes the first test, since Any over no regions is false.
            return !TargetEntities.Any(r => r.IsTopLevelComplianceRegion || r.IsRoot) &&
                   UserPermissions.HasRegionHierarchy &&
                   UserPermissions.Current.CanSave(typeof(Region)) &&
                   UserPermissions.Current.HasPermission(Permission.MoveRegionManagement);
        }

        protected void InvokeChildRegionEntityEditor(Region parentRegion)
        {
            IEntityEditorView<Region> view = Container.Resolve<IEntityEditorView<Region>>();
            // The data service is resolved fresh and its region context override is set before
            // Populate and AddView run, then cleared once the view has been added.
            view.ViewModel.EntityDataService = Container.Resolve<IEntityDataService<Region>>();
            view.ViewModel.EntityDataService.RegionContextOverride = RegionContextOverride;
            view.ViewModel.ExistingEntities = GetExistingEntities();
            view.ViewModel.EditorMode = EntityEditorMode.CreateMultiple;

            Region newRegion = null;

            if (parentRegion != null)
            {                
                // CreateChild on the parent supplies the starting region; a null parent gives a
                // plain new Region instead.
                newRegion = parentRegion.CreateChild();
            }
            else
            {
                newRegion = new Region();
            }

            var region = new ObservableCollection <Region> { newRegion };

            view.ViewModel.Populate(region);

            RegionTool.AddView(view);
            view.ViewModel.EntityDataService.RegionContextOverride = null;
        }

        protected override bool CloneEntitiesCanExecute()
        {
            // Three cases: with hierarchy and compliance, top-level compliance and root regions
            // block cloning; with hierarchy but no compliance, root regions and any region without
            // a parent key block it; without hierarchy only root regions do. In every case the
            // base check must also pass.
            if (UserPermissions.HasRegionHierarchy)
            {
                if (UserPermissions.HasCompliance)
                {
                    return base.CloneEntitiesCanExecute() && !TargetEntities.Any(r => r.IsTopLevelComplianceRegion || r.IsRoot);
                }
                else
                {
                    return base.CloneEntitiesCanExecute() && !TargetEntities.Any(r => r.IsRoot || !r.ParentRegionEntityKey.HasValue);
                }
            }
            else
            {
                return base.CloneEntitiesCanExecute() && !TargetEntities.Any(r => r.IsRoot);
            }
        }

        protected override bool DeleteEntitiesCanExecute()
        {
            // Under hierarchy a region lacking a parent key also blocks delete, in addition to
            // root and top-level compliance regions, which block it in both branches.
            if (UserPermissions.HasRegionHierarchy)
            {
                return base.DeleteEntitiesCanExecute() && !TargetEntities.Any(r => r.IsTopLevelComplianceRegion || r.IsRoot || !r.ParentRegionEntityKey.HasValue);
            }
            else
            {
                return base.DeleteEntitiesCanExecute() && !TargetEntities.Any(r => r.IsTopLevelComplianceRegion || r.IsRoot);
            }
        }

        protected override void DeleteEntitiesExecute()
        {
            // Rejects multi-selection and the current region before anything is resolved; after
            // this at most one region is targeted, and FirstOrDefault gives null for an empty
            // selection.
            if (!DeleteRequestIsValid()) return;
            Region region = TargetEntities.FirstOrDefault();

            IRegionDeleteView view = _container.Resolve<IRegionDeleteView>();
            if (UserPermissions.HasRegionHierarchy)
            {
                // Under hierarchy the view model's Refresh result is what gets checked; a null
                // result ends the delete without a message.
                Region childregion = view.ViewModel.Refresh(region);

                if (childregion == null)
                    return;

                // The checks run in order and the first that matches shows its error and stops;
                // root and parentless regions share the same message.
                if (childregion.IsRoot)
                {
                    UserMessageService.ShowErrorMessage(Common.Core.Resources.ProjectResources.CannotDeleteRootRegionWith0ChildError);
                    return;
                }

                if (childregion.IsTopLevelComplianceRegion)
                {
                    UserMessageService.ShowErrorMessage(Common.Core.Resources.ProjectResources.CannotDeleteTopLevelComplianceRegionError);
                    return;
                }

                if (childregion.IsParentRegion)
                {
                    UserMessageService.ShowErrorMessage(Common.Core.Resources.ProjectResources.CannotDeleteParentRegionError);
                    return;
                }

                if (!childregion.ParentRegionEntityKey.HasValue)
                {
                    UserMessageService.ShowErrorMessage(Common.Core.Resources.ProjectResources.CannotDeleteRootRegionWith0ChildError);
                    return;
                }

                // From here the returned region, not the originally selected one, is what the
                // delete view is filled with.
                region = childregion;
            }


            view.ViewModel.Populate(region);
            RegionTool.AddView(view);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Checks the state of the request by the user to see if it makes sense
        /// </summary>
        private bool DeleteRequestIsValid()
        {
            SingleRegionContext regionContext = Container.Resolve<SingleRegionContext>();

            // A count above one fails at once, so the loop below checks at most one region; an
            // empty selection passes.
            if (TargetEntities.Count > 1)
            {
                CustomLogger.LogError("Attempting to delete more than one region", false);
                UserMessageService.ShowErrorMessage(Infrastructure.Services.Resources.ProjectResources.MultipleRegionsDeletionError);
                return false;
            }

            foreach (var entity in TargetEntities)
            {
                if (entity.EntityKey == regionContext.RegionEntityKey)
                {
                    CustomLogger.LogError("Attempting to delete current region", false);
                    UserMessageService.ShowErrorMessage(Infrastructure.Services.Resources.ProjectResources.CurrentRegionDeletionError);
                    return false;
                }
            }

            return true;
        }

        protected override bool ReplaceEntitiesCanExecute()
        {
            // Replace is always off under hierarchy. Without it, a multi-selection must share one
            // parent key: for example parents 3 and 3 fall through to the base check, while 3 and
            // 4 return false. A single selection goes straight to the base.
            if (UserPermissions.HasRegionHierarchy)
            {
                return false;
            }
            else if (TargetEntities.Count > 1)
            {
                var parentKey = TargetEntities.First().ParentRegionEntityKey;

                if (!TargetEntities.All(r => r.ParentRegionEntityKey == parentKey))
                {
                    return false;
                }
            }

            return base.ReplaceEntitiesCanExecute();
        }

        #endregion
    }
}
