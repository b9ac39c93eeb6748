/*
 * Shows Stop entities in a configurable list. The grid's columns come from a descriptor list
 * registered in the Unity container as "StopQueryPropertyDescriptorList". The grid sits inside a
 * StopQueryListContentView. Its default context menu is swapped for two export items, all rows and
 * selected rows, and export-all is also wired to a bar button. Export-all stops with a message
 * when there are more visible rows than GridExportTool.GridMaxExportCount. Both exports are
 * enabled only while the view model reports at least one item.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class StopQueryListView : ConfigurableListView<Stop>
    {
        /// <summary>
        /// Built once in CreateExportMenu. The same two item instances are added to every context
        /// menu that opens.
        /// </summary>
        private List<IContextMenuItem> _exportMenuItems;
        private IUserMessageService _userMessageService;
        private IUnityContainer _container;

        #region Constructor

        public StopQueryListView(
            StopQueryListViewModel viewModel,
            EntityGridControl<Stop> gridControl,
            IUserMessageService userMessageService
        ) : base(gridControl, viewModel, true)
        {
            // The container comes from the global ServiceLocator rather than from the constructor.
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            gridControl.EntityPropertyDescriptorList =
                _container.Resolve<EntityPropertyDescriptorList<Stop>>("StopQueryPropertyDescriptorList");
            var gridContent = new StopQueryListContentView
            {
                DataContext = viewModel,
                ParentView = this
            };

            // The bar button gets its own command instance, separate from the one on the context
            // menu item, but both share the same execute and can-execute methods.
            gridContent.ExportAllItemsBarButton.Command = new DelegateCommandEx(ExportAllItemsExecute, ExportCanExecute);
            // With the default items hidden, the menu shows only what
            // EntityContextMenuOpeningHandler adds.
            EntityGridControl.ShowDefaultContextMenuItems = false;
            EntityGridControl.ShowBorder = false;
            EntityGridControl.EntityContextMenuOpening += EntityContextMenuOpeningHandler;
            gridContent.SetGridContent(gridControl);
            Content = gridContent;
            _userMessageService = userMessageService;
            // The grid does not select a row on its own when items load.
            AutoSelectFirstItem = false;
            // This runs at the end of the constructor, so _exportMenuItems is set before any menu
            // can open.
            CreateExportMenu();
        }
        #endregion

        #region Export

        private void ExportAllItemsExecute()
        {
            var documentTitle = ViewModel.TitleInfo.Title;
            // Only a strictly larger count is refused. For example, with a limit of 500, 500
            // visible rows are exported and 501 show the message instead.
            if(EntityGridControl.VisibleRowCount > GridExportTool.GridMaxExportCount)
            {
                var message = string.Format(ProjectResources.ExportItemsMaxCountExceededMessage, GridExportTool.GridMaxExportCount);
                _userMessageService.ShowMessage(message, ProjectResources.ExportItemsMaxCountExceededTitle);
                return;
            }
            GridExportTool.ExportGrid(EntityGridControl, documentTitle, true);

        }

        private void ExportSelectedItemsExecute()
        {
            var documentTitle = ViewModel.TitleInfo.Title;
            // The selected items are copied to an array. No size limit is checked on this path.
            GridExportTool.ExportSelectItems(EntityGridControl, documentTitle, ((IBaseListViewModel<Stop>)ViewModel).SelectedItems.ToArray(), true);
        }

        private bool ExportCanExecute()
        {
            // Casts ViewModel to StopQueryListViewModel. An empty list disables both the bar
            // button and the two menu items.
            return ViewModel != null && ((StopQueryListViewModel) ViewModel).ItemCount > 0;
        }

        private void CreateExportMenu()
        {

            var exportAllItemCaption = ProjectResources.ExportItemsCaption;
            var exportAllItemTooltip = ProjectResources.ExportItemsTooltip;
            var exportAllMenuItem = new ContextMenuItem
            (
                "ExportAllItems",
                 exportAllItemCaption,
                 exportAllItemTooltip,
                new DelegateCommandEx(ExportAllItemsExecute, ExportCanExecute)
             );

            var exportItemCaption = ProjectResources.ExportSelectedItemsCaption;
            var exportItemTooltip = ProjectResources.ExportSelectedItemsTooltip;
            var exportMenuItem = new ContextMenuItem
            (
                "ExportSelectedItems",
                exportItemCaption,
                exportItemTooltip,
                new DelegateCommandEx(ExportSelectedItemsExecute, ExportCanExecute)
            );

            _exportMenuItems = new List<IContextMenuItem>
            {
                exportAllMenuItem,
                exportMenuItem
            };

        }

        /// <summary>
        /// The same two items are appended to the payload's list each time the menu opens.
        /// </summary>
        private void EntityContextMenuOpeningHandler(ContextMenuOpeningPayload args)
        {
            args.MenuItems.AddRange(_exportMenuItems);
        }

        #endregion  
    }
}
