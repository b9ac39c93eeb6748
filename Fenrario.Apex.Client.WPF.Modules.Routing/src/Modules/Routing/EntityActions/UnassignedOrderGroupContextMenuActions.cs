/*
 * Builds the context menu for unassigned order groups in routing. Beyond the base entity actions
 * it offers suggest route, create routes, assign zone and split order, and it replaces the delete
 * command. InitializeCommands builds the commands, and InitializeContextMenuItems wraps them in
 * menu items that capture the command values at creation, so the commands must be built first.
 * GetContextMenuItems appends each created item to the base list; split order is further limited
 * to a single selected group when the current business unit does not use line items. Each execute
 * method reads the selected groups from TargetEntities and either opens a view or deletes through
 * a data service or a job.
 */
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class UnassignedOrderGroupContextMenuActions : AggregateRootEntityActions<UnassignedOrderGroup>, IAggregateRootEntityActions<UnassignedOrderGroup>, IEntityContextMenuActions<UnassignedOrderGroup>
    {
        private readonly IUserMessageService _userMessageService;
        /// <summary>
        /// Used for the direct delete path, which runs when exactly one group is selected.
        /// </summary>
        private readonly IEntityDataService<UnassignedOrderGroup> _unassignedOrderGroupDataService;
        private readonly IDeleteUnassignedOrderGroupsService _deleteUnassignedOrderGroupsService;

        public UnassignedOrderGroupContextMenuActions(IEntityDataService<UnassignedOrderGroup> unassignedOrderGroupDataService,
                                                      IDeleteUnassignedOrderGroupsService deleteUnassignedOrderGroupsService,
                                                      IUnityContainer container,
                                                      IUserMessageService userMessageService,
                                                      ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _userMessageService = userMessageService;
            _unassignedOrderGroupDataService = unassignedOrderGroupDataService;
            _deleteUnassignedOrderGroupsService = deleteUnassignedOrderGroupsService;
        }

        public IContextMenuItem SuggestRouteContextMenuItem { get; set; }

        public ICommand SuggestRouteCommand { get; set; }

        public IContextMenuItem CreateRoutesMenuItem { get; set; }

        public ICommand CreateRoutesCommand { get; set; }

        public IContextMenuItem AssignZoneContextMenuItem { get; set; }

        public ICommand AssignZoneCommand { get; set; }

        public IContextMenuItem SplitOrderContextMenuItem { get; set; }

        public ICommand SplitOrderCommand { get; set; }

        #region Methods

        public override List<IContextMenuItem> GetContextMenuItems(List<UnassignedOrderGroup> targetEntities, UnassignedOrderGroup focusedEntity = null)
        {
            var menuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

            if (SuggestRouteContextMenuItem != null)
            {
                menuItems.Add(SuggestRouteContextMenuItem);
            }

            if (CreateRoutesMenuItem != null)
            {
                menuItems.Add(CreateRoutesMenuItem);
            }

            if (AssignZoneContextMenuItem != null)
            {
                menuItems.Add(AssignZoneContextMenuItem);
            }

            // Split order is listed only for a single target in a business unit without line
            // items. SplitOrderCanExecute further requires that group to hold exactly one order.
            // The other three items are added whenever they exist.
            if (SplitOrderContextMenuItem != null && !SingleRegionContext.Current.BusinessUnit.UseLineItems && targetEntities.Count == 1)
            {
                menuItems.Add(SplitOrderContextMenuItem);
            }

            return menuItems;
        }

        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            // Each item receives its command's current value here, so InitializeCommands must run
            // before this method.
            SuggestRouteContextMenuItem = new ContextMenuItem(identifier: "SuggestRoute",
                                                              title: ProjectResources.SuggestRouteCaption,
                                                              toolTip: ProjectResources.UnassignedOrderSuggestRouteTooltip,
                                                              command: SuggestRouteCommand,
                                                              isDefault: true);

            CreateRoutesMenuItem = new ContextMenuItem(identifier: "CreateRoutes",
                                                       title: ProjectResources.CreateRoutesCaption,
                                                       toolTip: ProjectResources.CreateRoutesTooltip,
                                                       command: CreateRoutesCommand);

            AssignZoneContextMenuItem = new ContextMenuItem(identifier: "AssignZone",
                                                            title: ProjectResources.AssignZoneCaption,
                                                            toolTip: ProjectResources.AssignZoneTooltip,
                                                            command: AssignZoneCommand);

            SplitOrderContextMenuItem = new ContextMenuItem(identifier: "SplitOrder",
                                                            title: ProjectResources.SplitOrderCaption,
                                                            toolTip: ProjectResources.SplitOrderTooltip,
                                                            command: SplitOrderCommand);
        }

        #endregion Methods

        protected override void InitializeCommands()
        {
            base.InitializeCommands();

            // Assigned after base.InitializeCommands, so this delete replaces the one the base
            // class set up.
            DeleteEntitiesCommand = new DelegateCommandEx(DeleteUnassignedOrderGroupExecute, DeleteUnassignedOrderGroupCanExecute, CustomLogger);

            SuggestRouteCommand = new DelegateCommandEx(SuggestRouteExecute, SuggestRouteCanExecute, CustomLogger);

            // Create routes shares the plain non-empty selection check instead of having its own
            // can-execute method.
            CreateRoutesCommand = new DelegateCommandEx(CreateRoutesExecute, UnassignedsCanExecute, CustomLogger);

            AssignZoneCommand = new DelegateCommandEx(AssignZoneExecute, AssignZoneCanExecute, CustomLogger);

            SplitOrderCommand = new DelegateCommandEx(SplitOrderExecute, SplitOrderCanExecute, CustomLogger);
        }

        #region Executed

        protected virtual void DeleteUnassignedOrderGroupExecute()
        {
            var result = _userMessageService.AskQuestion(ProjectResources.DeleteUnassignedOrderGroupWarningMessage,
                                                         ProjectResources.DeleteUnassignedOrderGroupTitle,
                                                         MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                // Several groups go through a delete job view, which is added to the region
                // whether or not the job could start. A single group is deleted directly through
                // the data service.
                if (TargetEntities.Count > 1)
                {
                    var view = Container.Resolve<DeleteUnassignedOrderGroupsView>();
                    view.ViewModel.Populate(TargetEntities);

                    if (view.ViewModel.StartDeleteUnassignedOrderGroupsJob.CanExecute(view))
                    {
                        view.ViewModel.StartDeleteUnassignedOrderGroupsJob.Execute(view);
                    }

                    RegionTool.AddView(view);
                }
                else
                {
                    // The delete runs synchronously inside the using block; the wait service is
                    // disposed when the block ends.
                    using (new ApplicationWaitService())
                    {
                        _unassignedOrderGroupDataService.Delete(TargetEntities);
                    }
                }
            }
        }

        protected virtual bool DeleteUnassignedOrderGroupCanExecute()
        {
            // Guards against both a null and an empty selection.
            return TargetEntities != null && TargetEntities.Count > 0;
        }

        private bool UnassignedsCanExecute()
        {
            return TargetEntities != null && TargetEntities.Count > 0;
        }

        private void SuggestRouteExecute()
        {
            var viewModel = Container.Resolve<SuggestRouteViewModel>();
            // The ObservableCollection constructor copies the selected groups, so the view model
            // holds its own collection rather than the TargetEntities list.
            viewModel.UnassignedOrderGroups = new ObservableCollection<UnassignedOrderGroup>(TargetEntities);

            var view = Container.Resolve<SuggestRouteView>();
            view.ViewModel = viewModel;

            RegionTool.AddView(view);
        }

        private bool SuggestRouteCanExecute()
        {
            // The non-empty check must come first because First() below needs at least one
            // element.
            if (!UnassignedsCanExecute())
            {
                return false;
            }

            // Every selected group must share the first group's session mode. For example, modes
            // A, A, B give false, while A, A, A give true.
            var firstItemSessionMode = TargetEntities.First().SessionMode;

            return TargetEntities.All(u => u.SessionMode == firstItemSessionMode);
        }

        private void CreateRoutesExecute()
        {
            // The routes view is opened through a resolved open-view command, not RegionTool. It
            // targets "WorkspaceRegion" and passes the whole selection as the parameter.
            var openViewCommand = Container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(ICreateRoutesView);
            openViewCommand.OpenViewParameter = TargetEntities;
            openViewCommand.Execute(null);
        }

        private void AssignZoneExecute()
        {
            var view = Container.Resolve<ServiceLocationZoneEditView>();
            // Each group's location is cast with "as"; a location that is not a ServiceLocation
            // becomes null in the list handed to the zone editor.
            var locations = TargetEntities.Select(order => order.Location as ServiceLocation).ToList();
            view.ViewModel.Populate(locations);
            RegionTool.AddView(view);
        }

        private bool AssignZoneCanExecute()
        {
            return TargetEntities != null && TargetEntities.Count > 0;
        }

        private bool SplitOrderCanExecute()
        {
            // Exactly one group, holding exactly one order, may be split.
            return TargetEntities != null && TargetEntities.Count == 1 && TargetEntities[0].NumberOfOrders == 1;
        }

        private void SplitOrderExecute()
        {
            var view = Container.Resolve<SplitOrdersView>();

            // Takes the first order key of each selected group. Since split order requires a
            // single group, orderKey is that group's first key.
            var orderKeys = TargetEntities.Select(unassignedOrderGroup => unassignedOrderGroup.OrderEntityKeys.First()).ToList();

            var orderKey = orderKeys.FirstOrDefault();

            view.ViewModel.Populate(orderKey);

            RegionTool.AddView(view);
        }

        #endregion Executed
    }
}
