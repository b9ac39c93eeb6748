/*
 * Lists stop templates in an entity grid and lets the user delete them from a context menu. The
 * constructor makes the view model the data context, configures the grid, builds the delete
 * command and only then initializes the view model. Each time the grid's context menu opens, the
 * clicked items are captured in TargetEntities and the menu is replaced by one remove entry bound
 * to that command. The command's enabled check and its execution both read that captured list, so
 * the menu must open before the command runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class StopTemplateListView : ConfigurableListViewStopTemplate
    {
        private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;

        public StopTemplateListViewModel ViewModel
        {
            get { return DataContext as StopTemplateListViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Holds the stop templates captured when the context menu last opened; each opening
        /// replaces it with a new list rather than adding to the old one.
        /// </summary>
        protected List<StopTemplate> TargetEntities { get; set; }

        private readonly IUserMessageService _userMessageService;

        public StopTemplateListView(
            StopTemplateListViewModel viewModel,
            EntityGridControl<ServiceableStopTemplate> gridControl,
            IApplicationStatusService statusService,
            IUnityContainer container,
            IEntityListViewExporter<ServiceableStopTemplate> exporter,
            IRouteTemplateManipulationService routeTemplateManipulationService,
            IUserMessageService messageService
            ) : base(viewModel, gridControl, statusService, container, exporter)
        {
            InitializeComponent();
            ViewModel = viewModel;
            ViewModel.EntitiesChanged += (sender, args) => { };   // noop to force ViewModel to subscribe itself to ListChanged event
            ViewModel.PageChanged += (sender, args) => { };   // noop to force ViewModel to subscribe itself to Next/PreviousPageLimitReached events
            ViewModel.TitleInfo.Title = ProjectResources.StopsTemplatesTitle;
            ViewModel.ActiveViewConfiguration.AllowSortingSetup = false;

            ServiceableStopTemplatePropertyDescriptorList propertyDescriptorList = container.Resolve<ServiceableStopTemplatePropertyDescriptorList>();

            // The grid shares the view model assigned above as its data context, so the
            // "ItemsSource" binding set on the next lines resolves against that view model.
            EntityGridControl.DataContext = DataContext;
            EntityGridControl.EntityPropertyDescriptorList = propertyDescriptorList;
            EntityGridControl.SetItemsSourceBinding("ItemsSource");
            EntityGridControl.SetDataBindings();
            EntityGridControl.ShowDefaultContextMenuItems = false;
            EntityGridControl.TableView.ShowTotalSummary = true;
            EntityGridControl.AllowDragDrop = true;
            EntityGridControl.EntityContextMenuOpening += EntityContextMenuOpeningHandler;
            EntityGridControl.StartSorting += EntityGridControl_StartSorting;
            EntityGridControl.ShowBorder = false;

            _routeTemplateManipulationService = routeTemplateManipulationService;
            _userMessageService = messageService;

            DeleteStopTemplatesCommand = new DelegateCommandEx(DeleteStopTemplatesExecute, DeleteStopTemplatesCanExecute);

            ViewModel.Initialize();
        }

        private void EntityContextMenuOpeningHandler(ContextMenuOpeningPayload args)
        {
            TargetEntities = new List<StopTemplate>();

            foreach (StopTemplate item in args.Items)
            {
                TargetEntities.Add(item);
            }

            var deleteChangeReasonMenuItem = new ContextMenuItem("DeleteStopTemplates",
                ProjectResources.RemoveCaption,
                ProjectResources.DeleteStopTemplatesTooltip,
                 DeleteStopTemplatesCommand
                );

            // Clearing first removes the default entries, which leaves the remove item as the only
            // choice in the menu.
            args.MenuItems.Clear();
            args.MenuItems.Add(deleteChangeReasonMenuItem);
        }

        public ICommand DeleteStopTemplatesCommand { get; private set; }

        private bool DeleteStopTemplatesCanExecute()
        {
            // Enabled when at least one captured item is neither an arrival nor a departure depot
            // stop. For example, one depot stop plus one ordinary stop enables it, while only the
            // two depot stops do not.
            return TargetEntities.Any(s => !(s is ArrivalDepotStopTemplate) && !(s is DepartureDepotStopTemplate));
        }

        private void DeleteStopTemplatesExecute()
        {
            // Only a No answer stops here; any other result goes on to the deletion.
            if (_userMessageService.AskQuestion(
                ProjectResources.DeleteStopTemplatesQuestion,
                string.Empty,
                MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            // The service gets its own copy, so whatever it does to that list leaves
            // TargetEntities unchanged.
            List<StopTemplate> copyToDelete = new List<StopTemplate>(TargetEntities);
            _routeTemplateManipulationService.DeleteStopTemplates(copyToDelete);
            // The view model is refreshed once the service has finished deleting.
            ViewModel.Refresh(false, false);
        }
    }
}
