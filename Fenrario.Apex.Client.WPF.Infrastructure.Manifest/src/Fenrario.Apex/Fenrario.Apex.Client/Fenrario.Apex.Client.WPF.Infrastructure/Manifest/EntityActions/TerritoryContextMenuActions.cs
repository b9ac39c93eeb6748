/*
 * Builds the right-click menu for selected territories in a planning manifest and carries out each
 * entry's action. The constructor stores its services, wires the base class's new, edit, clone and
 * delete commands, and then builds two menu lists: one for a single selection and one for a
 * multiple selection. Callers set the selection through SetTargetEntities. Each can-execute check
 * reads that selection and the territory data store's refresh state. Each action then either calls
 * the route manipulation service directly, or resolves a view from the Unity container, fills it
 * with the selected territories, their routes or their recurring orders, and adds it to a region.
 * Sequencing runs on a background thread and reports progress in the status bar of the active
 * planning manifest view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping.Models;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Convert = System.Convert;
using System.Configuration;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Context-menu actions for territories. TargetEntities, FocusedEntity, the entity command
    /// properties and the two menu lists are not declared here, so they come from
    /// ManifestContextMenuActions&lt;Territory&gt;.
    /// </summary>
    public class TerritoryContextMenuActions : ManifestContextMenuActions<Territory>
    {
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly IEntityDataService<Territory> _territoryDataService;
        private readonly IApplicationStatusService _statusService;
        private readonly ICustomLogger _customLogger;
        private readonly IUserMessageService _userMessageService;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Used only for its IsRefreshing flag, which disables most actions while territories are
        /// being reloaded.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;
        private readonly CustomerLicenseInfoService _customerLicenseInfoService;
        /// <summary>
        /// Read once in the constructor from the admin user session, so a later change to that
        /// session does not affect this instance. When true, it lets the operational-only actions
        /// run in any session mode.
        /// </summary>
        private readonly bool _isSuperUserContext;

        #region Public Properties

        /// <summary>
        /// Public handles on the same command objects the menu items use, so binding to one of
        /// these runs the matching menu action with the same can-execute rule.
        /// </summary>
        public ICommand AssignIDs { get; private set; }
        public ICommand AssignRouteIDs { get; private set; }
        public ICommand CombineTerritories { get; private set; }
        public ICommand SequenceByCost { get; private set; }
        public ICommand SequenceByServiceWindow { get; private set; }
        public ICommand SequenceByPass { get; private set; }
        public ICommand ForceSequenceByCost { get; private set; }
        public ICommand ForceSequenceByServiceWindow { get; private set; }
        public ICommand ForceSequenceByPass { get; private set; }

        public ICommand OptimizeByCost { get; private set; }
        public ICommand OptimizeByServiceWindow { get; private set; }
        public ICommand OptimizeByPass { get; private set; }
        public ICommand OptimizeByPercentCapacity { get; private set; }
        public ICommand OptimizeByTime { get; private set; }
        public ICommand OptimizeByLoad { get; private set; }

        /// <summary>
        /// Flattens the routes of every selected territory into a new list on each access, skipping
        /// territories whose Routes is null. For example, territories with 3 routes, null routes
        /// and 2 routes give a list of 5. TargetEntities must be non-null, because Where throws on
        /// a null source.
        /// </summary>
        public List<Route> TargetRoutes
        {
            get
            {
                return TargetEntities
                    .Where(t => t.Routes != null)
                    .SelectMany(t => t.Routes)
                    .ToList();
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// All dependencies come from the container. The logger is named first so that the commands
        /// and menu items built below log under this class's type.
        /// </summary>
        public TerritoryContextMenuActions(IRouteManipulationService routeManipulationService, IEntityDataService<Territory> territoryDataService, IApplicationStatusService statusService, CustomerLicenseInfoService customerLicenseInfoService, ICustomLogger customLogger, IUserMessageService messageService, IUnityContainer container, ITerritoryDataStore territoryDataStore)
        {
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
            _container = container;
            _routeManipulationService = routeManipulationService;
            // Resolves the admin session from the container and keeps only its validity, which
            // IsSessionOperational uses later.
            _isSuperUserContext = _container.Resolve<AdminUserSession>().IsValid;
            _statusService = statusService;
            _territoryDataService = territoryDataService;
            _userMessageService = messageService;
            _customerLicenseInfoService = customerLicenseInfoService;
            _territoryDataStore = territoryDataStore;

            // The base class's entity commands share their execute and can-execute methods with
            // the menu items, so editing from the menu and editing through EditEntitiesCommand
            // follow the same rules.
            NewEntitiesCommand = new DelegateCommandEx(NewTerritoriesExecute, NewTerritoriesCanExecute, customLogger);
            EditEntitiesCommand = new DelegateCommandEx(EditTerritoriesExecute, EditTerritoriesCanExecute, customLogger);
            CloneEntitiesCommand = new DelegateCommandEx(CloneTerritoriesExecute, CloneTerritoriesCanExecute, customLogger);
            DeleteEntitiesCommand = new DelegateCommandEx(DeleteTerritoriesExecute, DeleteTerritoriesCanExecute, customLogger);

            // The menu is built only once, so the configuration flag and the purchased-module
            // check inside are read at construction time only.
            InitializeContextMenuItems();
        }

        /// <summary>
        /// Replaces the selection that every action except New and Print checks through
        /// HasValidTargetTerritories. It must be set before the commands are queried or run.
        /// </summary>
        public void SetTargetEntities(List<Territory> targetTerritories)
        {
            TargetEntities = targetTerritories;
        }

        /// <summary>
        /// Returns true only when every territory has the same SessionEntityKey as the first one.
        /// For example, keys 7, 7, 7 give true and 7, 7, 9 give false, and a single territory is
        /// always true. Indexing [0] requires a non-empty list, which the callers' can-execute
        /// checks ensure.
        /// </summary>
        private bool CanTerritoriesBeAutoSequenced(IList<Territory> territories)
        {
            long commonRoutingSessionKey = territories[0].SessionEntityKey;

            return territories.All(territory => territory.SessionEntityKey == commonRoutingSessionKey);
        }
        /// <summary>
        /// Admins pass regardless of mode. Otherwise the null-conditional chain yields null when
        /// there is no context or session, and null never equals Operational, so the result is
        /// false.
        /// </summary>
        private bool IsSessionOperational()
        {
            return _isSuperUserContext || PlanningSessionContext.Current?.Session?.Mode == SessionMode.Operational;
        }

        #endregion
        #region Private and Internal Methods

        /// <summary>
        /// False while the territory store is refreshing, or when the selection is null or empty.
        /// The order matters: the null test must come before Count.
        /// </summary>
        private bool HasValidTargetTerritories()
        {
            return !_territoryDataStore.IsRefreshing && TargetEntities != null && TargetEntities.Count > 0;
        }

        /// <summary>
        /// Needs at least one route across all selected territories. A selection whose territories
        /// have no routes or null Routes leaves route actions disabled.
        /// </summary>
        private bool HasValidTargetRoutes()
        {
            return HasValidTargetTerritories() && TargetRoutes.Any();
        }

        /// <summary>
        /// Enabled when any selected territory reports a positive NumberOfRecurringOrders. The
        /// count is read from the property, not from the RecurringOrders collection.
        /// </summary>
        private bool HasValidTargetRecurringOrders()
        {
            return HasValidTargetTerritories() && TargetEntities.Any(t => t.NumberOfRecurringOrders > 0);
        }

        /// <summary>
        /// The order of the Add calls sets the order of the menu entries. Most items go into both
        /// lists as the same instance, but Optimize goes only into the multiple-selection list.
        /// Items built with startsWaitService are the ones flagged to show the wait indicator when
        /// they run.
        /// </summary>
        private void InitializeContextMenuItems()
        {
            MenuItemsForSingleEntity = new List<IContextMenuItem>();
            MenuItemsForMultipleEntities = new List<IContextMenuItem>();

            ContextMenuItem EditTerritoriesCommandItem = new ContextMenuItem(
                "EditTerritories",
                ProjectResources.EditRouteTemplatesCaption,
                ProjectResources.EditTerritoriesTooltip,
                EditTerritoriesExecute,
                EditTerritoriesCanExecute,
                _customLogger);
            MenuItemsForSingleEntity.Add(EditTerritoriesCommandItem);
            MenuItemsForMultipleEntities.Add(EditTerritoriesCommandItem);

            #region Sequencing Items

            // Children of the Sequence submenu. Each also becomes one of the public Sequence
            // commands.
            List<IContextMenuItem> sequenceItems = new List<IContextMenuItem>();

            ContextMenuItem SequenceByCostCommandItem = new ContextMenuItem(
                "SequenceByCost",
                ProjectResources.ByCostCaption,
                ProjectResources.SequenceByCostTooltip,
                SequenceByCostExecute,
                SequenceCanExecute,
                _customLogger, startsWaitService: true);
            sequenceItems.Add(SequenceByCostCommandItem);
            // Exposes this item's own command object, not a new command, so it shares state with
            // the menu entry.
            SequenceByCost = SequenceByCostCommandItem.Command;

            ContextMenuItem SequenceByTimeWindowCommandItem = new ContextMenuItem(
                "SequenceByTimeWindow",
                ProjectResources.ByTimeWindowCaption,
                ProjectResources.SequenceByTimeWindowTooltip,
                SequenceByTimeWindowExecute,
                SequenceCanExecute,
                _customLogger, startsWaitService: true);
            sequenceItems.Add(SequenceByTimeWindowCommandItem);
            SequenceByServiceWindow = SequenceByTimeWindowCommandItem.Command;

            ContextMenuItem SequenceUsingPassCommandItem = new ContextMenuItem(
                "SequenceUsingPass",
                ProjectResources.UsingPassCaption,
                ProjectResources.SequenceUsingPassTooltip,
                SequenceUsingPassExecute,
                SequenceCanExecute,
                _customLogger, startsWaitService: true);
            sequenceItems.Add(SequenceUsingPassCommandItem);
            SequenceByPass = SequenceUsingPassCommandItem.Command;

            // A parent entry built from child items only, with no action of its own.
            // StartsNewGroup starts a new group in the menu.
            ContextMenuItem sequenceContextMenu = new ContextMenuItem(
                "SequenceMenu",
                ProjectResources.SequenceCaption,
                sequenceItems)
            {
                StartsNewGroup = true
            };
            MenuItemsForSingleEntity.Add(sequenceContextMenu);
            MenuItemsForMultipleEntities.Add(sequenceContextMenu);

            #endregion
            #region ForceSequencing Items

            // The force-sequence children reuse the captions and tooltips of the plain sequence
            // items. The only difference is forceSequence: true, which is passed through
            // SequenceInBackground to the route service.
            List<IContextMenuItem> forceSequenceItems = new List<IContextMenuItem>();

            ContextMenuItem ForceSequenceByCostCommandItem = new ContextMenuItem(
                "ForceSequenceByCost",
                ProjectResources.ByCostCaption,
                ProjectResources.SequenceByCostTooltip,
                ForceSequenceByCostExecute,
                ForceSequenceCanExecute,
                _customLogger, startsWaitService: true);
            forceSequenceItems.Add(ForceSequenceByCostCommandItem);
            ForceSequenceByCost = ForceSequenceByCostCommandItem.Command;

            ContextMenuItem ForceSequenceTimeWindowCommandItem = new ContextMenuItem(
                "ForceSequenceByTimeWindow",
                ProjectResources.ByTimeWindowCaption,
                ProjectResources.SequenceByTimeWindowTooltip,
                ForceSequenceByTimeWindowExecute,
                ForceSequenceCanExecute,
                _customLogger, startsWaitService: true);
            forceSequenceItems.Add(ForceSequenceTimeWindowCommandItem);
            ForceSequenceByServiceWindow = ForceSequenceTimeWindowCommandItem.Command;

            ContextMenuItem ForceSequenceByPassCommandItem = new ContextMenuItem(
                "ForceSequenceUsingPass",
                ProjectResources.UsingPassCaption,
                ProjectResources.SequenceUsingPassTooltip,
                ForceSequenceUsingPassExecute,
                ForceSequenceCanExecute,
                _customLogger, startsWaitService: true);
            forceSequenceItems.Add(ForceSequenceByPassCommandItem);
            ForceSequenceByPass = ForceSequenceByPassCommandItem.Command;

            // This parent has no StartsNewGroup, so it stays in the same group as the Sequence
            // submenu above it.
            ContextMenuItem forceSequenceContextMenu = new ContextMenuItem(
                "ForceSequenceMenu",
                ProjectResources.ForceSequenceCaption,
                forceSequenceItems);
            MenuItemsForSingleEntity.Add(forceSequenceContextMenu);
            MenuItemsForMultipleEntities.Add(forceSequenceContextMenu);

            #endregion

            ContextMenuItem flipCommandItem = new ContextMenuItem(
                "FlipRoutes",
                ProjectResources.FlipRoutesCaption,
                ProjectResources.FlipRoutesTooltip,
                FlipExecute,
                FlipCanExecute,
                _customLogger, startsWaitService: true);
            MenuItemsForSingleEntity.Add(flipCommandItem);
            MenuItemsForMultipleEntities.Add(flipCommandItem);

            ContextMenuItem DeleteTerritoriesCommandItem = new ContextMenuItem(
                "DeleteTerritories",
                ProjectResources.DeleteRoutesCaption,
                ProjectResources.DeleteTerritoriesTooltip,
                DeleteTerritoriesExecute,
                DeleteTerritoriesCanExecute,
                _customLogger, startsWaitService: true) { StartsNewGroup = true };
            MenuItemsForSingleEntity.Add(DeleteTerritoriesCommandItem);
            MenuItemsForMultipleEntities.Add(DeleteTerritoriesCommandItem);

            // Convert.ToBoolean returns false for a missing key (null), so the internal item
            // appears only when the setting reads true. A non-boolean value such as "yes" throws
            // FormatException while the menu is being built.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DeleteTerritoryRoutes"]))
            {
                var DeleteTerritoryRoutesCommandItem = new ContextMenuItem("DeleteTerritoryRoutes", "Delete Routes [Internal]", "Delete Routes [Internal]", DeleteTerritoryRoutesExecute, DeleteTerritoryRoutesCanExecute, _customLogger, startsWaitService: true);
                MenuItemsForSingleEntity.Add(DeleteTerritoryRoutesCommandItem);
                MenuItemsForMultipleEntities.Add(DeleteTerritoryRoutesCommandItem);
            }

            // Opens the optimization view for the whole selection. It is added only to the
            // multiple-selection list, so a single selected territory does not show it.
            ContextMenuItem optimizeContextMenu = new ContextMenuItem(
                "Optimize",
                ProjectResources.OptimizeTerritoriesSubMenuCaption,
                ProjectResources.OptimizeTerritoriesTooltip,
                OptimizeExecute,
                OptimizeCanExecute,
                _customLogger) { StartsNewGroup = true };

            MenuItemsForMultipleEntities.Add(optimizeContextMenu);
            // OptimizeByCost is bound to this general Optimize command, which opens the optimize
            // view rather than running a cost-specific optimization.
            OptimizeByCost = optimizeContextMenu.Command;

            

            // Opens an editor for territory identifiers. Its action runs only when all selected
            // territories share one session.
            ContextMenuItem AssignSequentialTerritoryIDsCommandItem = new ContextMenuItem(
                "AssignIDs",
                ProjectResources.AssignIdentifiersForTerritoriesCaption,
                ProjectResources.AssignIdentifiersForTerritoriesTooltip,
                AssignSequentialTerritoryIDsExecute,
                AssignSequentialTerritoryIDsCanExecute,
                _customLogger);
            MenuItemsForSingleEntity.Add(AssignSequentialTerritoryIDsCommandItem);
            MenuItemsForMultipleEntities.Add(AssignSequentialTerritoryIDsCommandItem);
            AssignIDs = AssignSequentialTerritoryIDsCommandItem.Command;

            // Like AssignIDs, but for the routes of the selected territories. It is enabled only
            // when at least one route exists.
            ContextMenuItem AssignSequentialRouteIDsCommandItem = new ContextMenuItem(
                "AssignRouteIDs",
                ProjectResources.AssignIdentifiersForRoutesCaption,
                ProjectResources.AssignIdentifiersForRoutesTooltip,
                AssignSequentialRouteIDsExecute,
                AssignSequentialRouteIDsCanExecute,
                _customLogger);
            MenuItemsForSingleEntity.Add(AssignSequentialRouteIDsCommandItem);
            MenuItemsForMultipleEntities.Add(AssignSequentialRouteIDsCommandItem);
            AssignRouteIDs = AssignSequentialRouteIDsCommandItem.Command;

            

            ContextMenuItem assignWorkersAndEquipmentCommandItem = new ContextMenuItem(
                "AssignWorkersAndEquipment",
                ProjectResources.AssignWorkersAndEquipmentCaption,
                ProjectResources.AssignWorkersAndEquipmentTooltip,
                AssignWorkersAndEquipmentExecute,
                AssignWorkersAndEquipmentCanExecute,
                _customLogger);
            this.MenuItemsForSingleEntity.Add(assignWorkersAndEquipmentCommandItem);
            this.MenuItemsForMultipleEntities.Add(assignWorkersAndEquipmentCommandItem);

            // Enabled only when some selected territory has recurring orders, and it checks
            // planning-license compliance before opening the plan view.
            ContextMenuItem CreateTerritoriesCommandItem = new ContextMenuItem(
                "CreateTerritories",
                ProjectResources.CreateTerritoriesTitle,
                ProjectResources.CreateTerritoriesToolTip,
                CreateTerritoriesExecute,
                CreateTerritoriesCanExecute,
                _customLogger);

            MenuItemsForSingleEntity.Add(CreateTerritoriesCommandItem);
            MenuItemsForMultipleEntities.Add(CreateTerritoriesCommandItem);

            ContextMenuItem AssignDaysCommandItem = new ContextMenuItem(
                "AssignDays",
                ProjectResources.AssignDaysTitle,
                ProjectResources.AssignDaysToolTip,
                AssignDaysExecute,
                AssignDaysCanExecute,
                _customLogger);

            MenuItemsForSingleEntity.Add(AssignDaysCommandItem);
            MenuItemsForMultipleEntities.Add(AssignDaysCommandItem);

            ContextMenuItem ShiftDaysCommandItem = new ContextMenuItem(
                "ShiftDays",
                ProjectResources.ShiftDaysTitle,
                ProjectResources.ShiftDaysTooltip,
                ShiftDaysExecute,
                ShiftDaysCanExecute,
                _customLogger);

            MenuItemsForSingleEntity.Add(ShiftDaysCommandItem);
            MenuItemsForMultipleEntities.Add(ShiftDaysCommandItem);

            ContextMenuItem CreateCellsFromTerritoriesCommandItem = new ContextMenuItem(
                "CreateCellsFromTerritories",
                ProjectResources.CreateCellsFromTerritoriesCaption,
                ProjectResources.CreateCellsFromTerritoriesTooltip,
                CreateCellsFromTerritoriesExecute,
                CreateCellsFromTerritoriesCanExecute,
                _customLogger);

            MenuItemsForSingleEntity.Add(CreateCellsFromTerritoriesCommandItem);
            MenuItemsForMultipleEntities.Add(CreateCellsFromTerritoriesCommandItem);

            // Starts a new group that holds the update and export actions.
            ContextMenuItem UpdatePreviousInformationCommandItem = new ContextMenuItem(
                "UpdatePreviousInformation",
                ProjectResources.UpdatePreviousInformationTitle,
                ProjectResources.UpdatePreviousInformationTooltip,
                UpdatePreviousInformationExecute,
                UpdatePreviousInformationCanExecute,
                _customLogger) { StartsNewGroup = true };

            MenuItemsForSingleEntity.Add(UpdatePreviousInformationCommandItem);
            MenuItemsForMultipleEntities.Add(UpdatePreviousInformationCommandItem);

            // The daily-routes item is added only if the user's purchased modules include Dispatch
            // or Routing at the time the menu is built.
            if (this.IsDispatchOrRoutingModulePurchased())
            {
                ContextMenuItem UpdateDailyRoutesCommandItem = new ContextMenuItem(
                "UpdateDailyRoutes",
                ProjectResources.UpdateDailyRoutesTitle,
                ProjectResources.UpdateDailyRoutesTooltip,
                UpdateDailyRoutesExecute,
                UpdateDailyRoutesCanExecute,
                _customLogger);

                MenuItemsForSingleEntity.Add(UpdateDailyRoutesCommandItem);
                MenuItemsForMultipleEntities.Add(UpdateDailyRoutesCommandItem);
            }

            ContextMenuItem UpdateDeliveryDaysCommandItem = new ContextMenuItem(
                "UpdateDeliveryDays",
                ProjectResources.UpdateDeliveryDaysTitle,
                ProjectResources.UpdateDeliveryDaysTooltip,
                UpdateDeliveryDaysExecute,
                UpdateDeliveryDaysCanExecute,
                _customLogger);

            MenuItemsForSingleEntity.Add(UpdateDeliveryDaysCommandItem);
            MenuItemsForMultipleEntities.Add(UpdateDeliveryDaysCommandItem);

            ContextMenuItem ExportPlanningSolutionCommandItem = new ContextMenuItem(
                "ExportPlanningSolution",
                ProjectResources.ExportPlanningSolutionTitle,
                ProjectResources.ExportPlanningSolutionTooltip,
                ExportPlanningSolutionExecute,
                ExportPlanningSolutionCanExecute,
                _customLogger);

            MenuItemsForSingleEntity.Add(ExportPlanningSolutionCommandItem);
            MenuItemsForMultipleEntities.Add(ExportPlanningSolutionCommandItem);

            // Printing starts its own group at the end of the menu and is flagged to show the wait
            // indicator.
            ContextMenuItem PrintTerritoryMapsCommandItem = new ContextMenuItem(
            "PrintTerritories",
                ProjectResources.PrintTerritoriesTitle,
                ProjectResources.PrintTerritoriesTooltip,
                PrintTerritoryMapsExecute,
                PrintTerritoryMapsCanExecute,
                _customLogger, startsWaitService: true) { StartsNewGroup = true };

            MenuItemsForSingleEntity.Add(PrintTerritoryMapsCommandItem);
            MenuItemsForMultipleEntities.Add(PrintTerritoryMapsCommandItem);
        }

        /// <summary>
        /// PurchasedModules is a flags value, so HasFlag tests each module bit separately, and
        /// either module alone is enough.
        /// </summary>
        private bool IsDispatchOrRoutingModulePurchased()
        {
            return UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.Dispatch)
                || UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.Routing);
        }

        /// <summary>
        /// The editor mode is set before Populate so the view model knows its mode while it loads.
        /// The two create modes build one blank territory, and every other mode loads a copy of the
        /// selection together with the focused entity. The view is then shown through RegionTool.
        /// </summary>
        private void InvokeEntityEditor(EntityEditorMode editorMode, StrategicRoutingSession session = null, StrategicPass pass = null)
        {
            var view = _container.Resolve<IEntityEditorView<Territory>>();
            view.ViewModel.EditorMode = editorMode;

            if (editorMode == EntityEditorMode.CreateSingle || editorMode == EntityEditorMode.CreateTerritories)
            {
                if (session == null)
                {
                    // Only a null session argument is replaced with the current planning session.
                    // This may still be null when no context exists.
                    session = PlanningSessionContext.Current?.Session;
                }

                var singleTerritory = new ObservableCollection<Territory>()
                {
                    new Territory()
                    {
                        // The blank territory is tied to the session. The pass is cast with 'as',
                        // so a pass of any type other than CreateTerritoriesPass leaves
                        // CreateTerritoriesPass null.
                        RoutingSession = session,
                        CreateTerritoriesPass = pass as CreateTerritoriesPass
                    }
                };

                view.ViewModel.Populate(singleTerritory);
            }
            else if (editorMode == EntityEditorMode.Clone)
            {
                // Clone and Edit load the view the same way. The EditorMode set above is the only
                // thing that tells them apart.
                view.ViewModel.Populate(new ObservableCollection<Territory>(TargetEntities), FocusedEntity);
            }
            else
            {
                view.ViewModel.Populate(new ObservableCollection<Territory>(TargetEntities), FocusedEntity);
            }

            RegionTool.AddView(view);
        }

        #region New => New Territory

        /// <summary>
        /// Depends on the planning session, not the selection, so New is available with nothing
        /// selected.
        /// </summary>
        private bool NewTerritoriesCanExecute()
        {
            return PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null;
        }

        private void NewTerritoriesExecute()
        {
            InvokeEntityEditor(EntityEditorMode.CreateSingle);
        }

        #endregion
        #region Edit => Edit Territory

        private bool EditTerritoriesCanExecute()
        {
            return HasValidTargetTerritories();
        }

        private void EditTerritoriesExecute()
        {
            InvokeEntityEditor(EntityEditorMode.Edit);
        }

        #endregion
        #region Clone => Clone Territory

        private bool CloneTerritoriesCanExecute()
        {
            return HasValidTargetTerritories();
        }

        private void CloneTerritoriesExecute()
        {
            InvokeEntityEditor(EntityEditorMode.Clone);
        }

        #endregion
        #region Delete => Delete Territory

        private bool DeleteTerritoriesCanExecute()
        {
            return HasValidTargetTerritories();
        }

        /// <summary>
        /// Asks for confirmation first. With more than one territory, it hands deletion to a
        /// DeleteTerritoriesView job. With exactly one, it deletes synchronously through the data
        /// service while the wait service is active. For example, 3 selected territories open the
        /// job view, and 1 is deleted in place.
        /// </summary>
        private void DeleteTerritoriesExecute()
        {
            if (_userMessageService.AskQuestion(ProjectResources.DeleteTerritoriesWarningMessage, ProjectResources.DeleteTerritoriesMessageTitle, System.Windows.MessageBoxButton.YesNo, null) == MessageBoxResult.Yes)
            {
                if (TargetEntities.Count > 1)
                {
                    var view = _container.Resolve<DeleteTerritoriesView>();
                    view.ViewModel.StartJob(TargetEntities);

                    RegionTool.AddView(view);
                }
                else
                {
                    // The using block keeps the wait indicator up only for the duration of the
                    // delete call.
                    using (var applicationWaitService = new ApplicationWaitService())
                    {
                        _territoryDataService.Delete(TargetEntities);
                    }
                }
            }
        }

        #endregion

        #region Sequence =====================

        /// <summary>
        /// Sequencing acts on routes, so a territory selection without routes disables all three
        /// entries.
        /// </summary>
        private bool SequenceCanExecute()
        {
            return HasValidTargetRoutes();
        }

        private void SequenceByCostExecute()
        {
            // The tooltip text doubles as the status-bar message shown while sequencing runs.
            SequenceInBackground(ProjectResources.SequenceByCostTooltip, SequencingGoal.Cost);
        }

        private void SequenceByTimeWindowExecute()
        {
            SequenceInBackground(ProjectResources.SequenceByTimeWindowTooltip, SequencingGoal.TimeWindow);
        }

        private void SequenceUsingPassExecute()
        {
            // The pass-based option sends SequencingGoal.None and leaves the choice of goal to the
            // route service.
            SequenceInBackground(ProjectResources.SequenceUsingPassTooltip, SequencingGoal.None);
        }

        #endregion

        #region ForceSequence =====================

        private bool ForceSequenceCanExecute()
        {
            return HasValidTargetRoutes();
        }

        private void ForceSequenceByCostExecute()
        {
            SequenceInBackground(ProjectResources.SequenceByCostTooltip, SequencingGoal.Cost, forceSequence: true);
        }

        private void ForceSequenceByTimeWindowExecute()
        {
            SequenceInBackground(ProjectResources.SequenceByTimeWindowTooltip, SequencingGoal.TimeWindow, forceSequence: true);
        }

        private void ForceSequenceUsingPassExecute()
        {
            SequenceInBackground(ProjectResources.SequenceUsingPassTooltip, SequencingGoal.None, forceSequence: true);
        }

        /// <summary>
        /// Sets up the status bar on the calling thread, then sequences on a background thread and
        /// clears the status bar back on the UI thread. TargetRoutes is read inside the background
        /// lambda, so it reflects the selection at the moment the task runs.
        /// </summary>
        private void SequenceInBackground(string status, SequencingGoal goal, bool forceSequence = false)
        {
            // Becomes true only if a planning manifest view was found and its progress was
            // started. The lambda captures this variable, so the stop step ends progress only when
            // it was actually started.
            bool isProgressStarted = false;
            StartPlanningStatusBar(status, ref isProgressStarted);

            ThreadHelper.RunInBackground(() =>
            {
                _routeManipulationService.SequenceRoutes(TargetRoutes, goal, forceSequence);

                ThreadHelper.RunOnUI(() => { StopPlanningStatusBar(isProgressStarted); });
            });
        }

        private void StartPlanningStatusBar(string status, ref bool isProgressStarted)
        {
            using (new ApplicationWaitService())
            {
                // Takes the first active PlanningManifestView in the workspace region. If there is
                // none, no status or progress is shown, but sequencing still runs.
                var activePlanningManiFestView = RegionTool.GetActiveViews("WorkspaceRegion").FirstOrDefault(av => av is PlanningManifestView) as PlanningManifestView;
                if (activePlanningManiFestView != null)
                {
                    _statusService.SelectView(activePlanningManiFestView);
                    _statusService.ChangeStatusForView(activePlanningManiFestView.ViewModel, status);
                    // The progress maximum is 1.0, the same scale used for the whole sequencing
                    // run.
                    _statusService.StartProgressForView(activePlanningManiFestView.ViewModel, false, maximum: 1.0);

                    isProgressStarted = true;
                }
            }
        }

        private void StopPlanningStatusBar(bool isProgressStarted)
        {
            // The view is looked up again instead of being stored. If the view was closed while
            // sequencing ran, or progress was never started, nothing is cleared.
            var activePlanningManiFestView = RegionTool.GetActiveViews("WorkspaceRegion").FirstOrDefault(av => av is PlanningManifestView) as PlanningManifestView;
            if (null != activePlanningManiFestView && isProgressStarted)
            {
                _statusService.EndProgressForView(activePlanningManiFestView.ViewModel);
                _statusService.ChangeStatusForView(activePlanningManiFestView, string.Empty);
            }
        }

        #endregion

        #region Flip

        private bool FlipCanExecute()
        {
            return HasValidTargetRoutes();
        }

        /// <summary>
        /// Flips the routes of all selected territories synchronously on the calling thread, while
        /// the menu item's wait indicator is shown.
        /// </summary>
        private void FlipExecute()
        {
            _routeManipulationService.FlipRoutes(TargetRoutes);
        }

        #endregion

        private bool DeleteTerritoryRoutesCanExecute()
        {
            return HasValidTargetRoutes();
        }

        /// <summary>
        /// Deletes every route of the selected territories after a Yes/No confirmation. Any answer
        /// other than Yes does nothing.
        /// </summary>
        private void DeleteTerritoryRoutesExecute()
        {
            if (_userMessageService.AskQuestion(ProjectResources.DeleteRoutesWarningMessage, ProjectResources.DeleteRoutesMessageTitle, MessageBoxButton.YesNo, null) == MessageBoxResult.Yes)
            {
                _routeManipulationService.DeleteRoutes(TargetRoutes);
            }
        }

        #region Optimize =====================

        private bool OptimizeCanExecute()
        {
            return HasValidTargetTerritories();
        }

        /// <summary>
        /// Hands the whole selection to the optimize view. The view's own logic decides what
        /// happens next.
        /// </summary>
        private void OptimizeExecute()
        {
            var view = _container.Resolve<OptimizeTerritoriesView>();
            view.ViewModel.Populate(this.TargetEntities);

            RegionTool.AddView(view);
        }

        #endregion

        #region AssignSequentialTerritoryIDs =====================

        private bool AssignSequentialTerritoryIDsCanExecute()
        {
            return HasValidTargetTerritories();
        }

        /// <summary>
        /// Returns silently, without a message, when the selected territories belong to different
        /// sessions.
        /// </summary>
        private void AssignSequentialTerritoryIDsExecute()
        {
            if (!CanTerritoriesBeAutoSequenced(TargetEntities)) return;

            var cellView = _container.Resolve<AssignTerritoryIDsEditView>();
            cellView.ViewModel.Territories = TargetEntities;

            RegionTool.AddView(cellView);
        }

        #endregion

        #region AssignSequentialRouteIDs =====================

        private bool AssignSequentialRouteIDsCanExecute()
        {
            return HasValidTargetRoutes();
        }

        /// <summary>
        /// The same-session check is made on the territories, while the editor receives their
        /// flattened routes.
        /// </summary>
        private void AssignSequentialRouteIDsExecute()
        {
            if (!CanTerritoriesBeAutoSequenced(TargetEntities)) return;

            var cellView = _container.Resolve<AssignIDsEditView>();
            cellView.ViewModel.Routes = TargetRoutes;

            RegionTool.AddView(cellView);
        }

        #endregion
        #region AssignWorkersAndEquipment =====================

        private bool AssignWorkersAndEquipmentCanExecute()
        {
            return HasValidTargetTerritories();
        }

        /// <summary>
        /// Populate is called on the view itself here, not on its view model.
        /// </summary>
        private void AssignWorkersAndEquipmentExecute()
        {
            var view = _container.Resolve<AssignWorkersAndEquipmentView>();
            view.Populate(this.TargetEntities);

            RegionTool.AddView(view);
        }

        #endregion

        #region CreateTerritories =====================

        private bool CreateTerritoriesCanExecute()
        {
            return HasValidTargetRecurringOrders();
        }

        /// <summary>
        /// Checks the planning license only when the session is in Planning mode. In other modes it
        /// goes straight to opening the strategic plan view with the selection's recurring orders.
        /// </summary>
        private void CreateTerritoriesExecute()
        {
            if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Planning && !_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            // Flattens the recurring orders of all selected territories into one list, which
            // becomes the view's opening parameter.
            var recurringOrders = TargetEntities.SelectMany(t => t.RecurringOrders).ToList();

            // The target region, the view type and the parameter are all set as properties before
            // Execute, so the command is run with a null argument.
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(ICreateStrategicPlanView);
            openViewCommand.OpenViewParameter = recurringOrders;
            openViewCommand.Execute(null);
        }

        #endregion

        #region AssignDays =====================

        private bool AssignDaysCanExecute()
        {
            return HasValidTargetRecurringOrders();
        }

        /// <summary>
        /// Opens the same strategic plan view as CreateTerritories with the same license check, but
        /// passes the territories themselves instead of their recurring orders.
        /// </summary>
        private void AssignDaysExecute()
        {
            if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Planning && !_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(ICreateStrategicPlanView);
            openViewCommand.OpenViewParameter = TargetEntities;
            openViewCommand.Execute(null);
        }

        #endregion

        #region ShiftDays =====================

        private bool ShiftDaysCanExecute()
        {
            return HasValidTargetTerritories();
        }

        /// <summary>
        /// Orders in state Skipped or Skipped_Manual are left out. Because ShiftDaysCanExecute
        /// checks only the territories, the list passed to the view may be empty.
        /// </summary>
        private void ShiftDaysExecute()
        {
            var recurringOrders = TargetEntities.SelectMany(x => x.RecurringOrders).Where(x => x.State != OrderState.Skipped && x.State != OrderState.Skipped_Manual).ToList();

            var shiftDays = _container.Resolve<IShiftDaysView>();
            shiftDays.Populate(recurringOrders);

            RegionTool.AddView(shiftDays);
        }

        #endregion

        #region CreateCells =====================

        private bool CreateCellsFromTerritoriesCanExecute()
        {
            return HasValidTargetTerritories();
        }

        /// <summary>
        /// When save-on-demand is enabled and the session has unsaved changes, the user is prompted
        /// first. Only Cancel aborts; any other answer continues. Short-circuit evaluation means
        /// the current session is read only when save-on-demand is on.
        /// </summary>
        private void CreateCellsFromTerritoriesExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
            {
                if (this._userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            // The view is resolved by its route-based type; it is given the territory caption as
            // its title and is marked to process territories.
            var view = _container.Resolve<CreateCellsFromRoutesView>();
            view.ViewModel.UpdateTitle(ProjectResources.CreateCellsFromTerritoriesCaption);
            view.ViewModel.Populate(this.TargetEntities);
            view.ViewModel.ProcessTerritories = true;

            RegionTool.AddView(view);
        }

        #endregion

        #region UpdatePreviousInformation =====================

        private bool UpdatePreviousInformationCanExecute()
        {
            return HasValidTargetTerritories();
        }

        private void UpdatePreviousInformationExecute()
        {
            var updatePreviousInfoView = _container.Resolve<UpdatePreviousInformationView>();
            updatePreviousInfoView.ViewModel.Populate(TargetEntities);

            RegionTool.AddView(updatePreviousInfoView);
        }

        #endregion

        #region UpdateDailyRoutes =====================

        /// <summary>
        /// Enabled only for a valid selection in an operational session, or for an admin user.
        /// </summary>
        private bool UpdateDailyRoutesCanExecute()
        {
            return HasValidTargetTerritories() && this.IsSessionOperational();
        }

        private void UpdateDailyRoutesExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
            {
                if (this._userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            var routes = TargetRoutes;

            // The routing session comes from the first selected territory and is passed together
            // with the routes of all selected territories.
            var routingSession = TargetEntities[0].RoutingSession;

            var updateDailyRoutesView = _container.Resolve<UpdateDailyRoutesView>();
            updateDailyRoutesView.ViewModel.Populate(routes, routingSession);

            RegionTool.AddView(updateDailyRoutesView);
        }

        #endregion

        #region UpdateDeliveryDays =====================

        /// <summary>
        /// Besides a valid selection and an operational session, at least one recurring order must
        /// be in a state other than Skipped or Skipped_Manual. For example, if every order is
        /// skipped, the item is disabled.
        /// </summary>
        private bool UpdateDeliveryDaysCanExecute()
        {
            if (!this.HasValidTargetTerritories() || !this.IsSessionOperational())
            {
                return false;
            }
            return this.TargetEntities.SelectMany(t => t.RecurringOrders).Any(ro => ro.State != OrderState.Skipped && ro.State != OrderState.Skipped_Manual);
        }

        private void UpdateDeliveryDaysExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
            {
                if (this._userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }
            // Uses the same state filter as the can-execute check, so the list is non-empty
            // whenever the item is enabled.
            var recurringOrders = this.TargetEntities.SelectMany(x => x.RecurringOrders).Where(ro => ro.State != OrderState.Skipped && ro.State != OrderState.Skipped_Manual).ToList();
            var view = _container.Resolve<IUpdateDeliveryDaysView>();
            view.Populate(recurringOrders);

            RegionTool.AddView(view as IDialogView);
        }

        #endregion

        #region PrintTerritoryMaps =====================

        /// <summary>
        /// Checks only the count. It does not consult the data store's refresh state, so printing
        /// stays available while territories refresh.
        /// </summary>
        private bool PrintTerritoryMapsCanExecute()
        {
            return TargetEntities.Count > 0;
        }

        /// <summary>
        /// Opens the multi-map print view in the workspace region with the selected territories as
        /// its parameter.
        /// </summary>
        private void PrintTerritoryMapsExecute()
        {
            var openPrintView = _container.Resolve<IOpenViewCommand>();
            openPrintView.ViewType = typeof(PrintMultipleMapsView);
            openPrintView.OpenViewParameter = TargetEntities;
            openPrintView.TargetRegionName = "WorkspaceRegion";
            openPrintView.Execute(null);
        }

        #endregion

        #region ExportPlanningSolution =====================

        private bool ExportPlanningSolutionCanExecute()
        {
            // Export follows the same rule as UpdateDailyRoutes: a valid selection plus an
            // operational session or an admin user.
            return HasValidTargetTerritories() && this.IsSessionOperational();
        }

        private void ExportPlanningSolutionExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges)
            {
                if (this._userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }
            // Despite the variable's name, this is a new list of the selected territories, not of
            // their routes. It is passed to the export view as its parameter.
            var routes = TargetEntities.ToList();

            var exportPlanningSolutionView = _container.Resolve<IOpenViewCommand>();
            exportPlanningSolutionView.OpenViewParameter = routes;
            exportPlanningSolutionView.TargetRegionName = "WorkspaceRegion";
            exportPlanningSolutionView.ViewType = typeof(IExportPlanningSolutionView);
            exportPlanningSolutionView.Execute(null);
        }

        #endregion

        #endregion
    }
}
