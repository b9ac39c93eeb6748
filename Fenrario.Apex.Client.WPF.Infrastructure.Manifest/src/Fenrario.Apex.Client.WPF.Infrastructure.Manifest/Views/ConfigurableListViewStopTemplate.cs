/*
 * List view for ServiceableStopTemplate entities. It hides the grid's search box and gives the
 * export-all toolbar button this class's own command. Export-all shows a message instead of
 * exporting when the item count exceeds GridExportTool.GridMaxExportCount. Otherwise it exports
 * the whole grid under a default file name made of "StopTemplate" and the active view
 * configuration's name. An export-selected command is also exposed as a property and works on the
 * currently selected rows.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    public class ConfigurableListViewStopTemplate : EntityListView<ServiceableStopTemplate> {
        /// <summary>
        /// Prefix of the suggested export file name, joined to the configuration name with a space;
        /// a configuration named "All" gives "StopTemplate All".
        /// </summary>
        private const string defaultFileName = "StopTemplate";

        private IEntityListViewModel<ServiceableStopTemplate> _viewModel;

        public ICommand ExportAllItemsCommand { get; private set; }
        public ICommand ExportSelectedItemsCommand { get; private set; }

        public ConfigurableListViewStopTemplate(IEntityListViewModel<ServiceableStopTemplate> viewModel,
            EntityGridControl<ServiceableStopTemplate> gridControl,
            IApplicationStatusService statusService,
            IUnityContainer container,
            IEntityListViewExporter<ServiceableStopTemplate> exporter)
            : base(viewModel, gridControl, statusService, container, exporter) {
            _viewModel = viewModel;
            ExportAllItemsCommand = new DelegateCommandEx(ExportAllItemsExecute,
                ExportAllItemsCanExecute, true);
            ExportSelectedItemsCommand = new DelegateCommandEx(ExportSelectedItemsExecute,
                ExportSelectedItemsCanExecute, true);

            // Toolbar items are found by name in the view's content; the null checks let the
            // template leave either item out.
            var element = (FrameworkElement)Content;

            // Customize certain UI elements
            var searchBox = (BarStaticItem)element.FindName("EntitySearchBarItem");
            if (searchBox != null) { searchBox.IsVisible = false; }

            // Fix-up the export commands
            var exportAllButton = (BarButtonItem)element.FindName("ExportAllItemsBarButton");
            if (exportAllButton != null) { exportAllButton.Command = ExportAllItemsCommand; }
        }

        private void ExportAllItemsExecute() {
            if (_viewModel == null) { return; }
            if (_viewModel.ActiveViewConfiguration == null) { return; }

            // A count strictly above the limit is refused. If the limit were 1000, 1000 items
            // would export and 1001 would only show the message, with the limit filled into its
            // text.
            if (_viewModel.ItemCount > GridExportTool.GridMaxExportCount) {
                var userMessageService = Container.Resolve<IUserMessageService>();
                var message = String.Format(ProjectResources.ExportItemsMaxCountExceededMessage, GridExportTool.GridMaxExportCount);
                userMessageService.ShowMessage(message, ProjectResources.ExportItemsMaxCountExceededTitle, null);
            } else {
                var defaultSaveFileName = defaultFileName + " " + _viewModel.ActiveViewConfiguration.Name;
                GridExportTool.ExportGrid(EntityGridControl, defaultSaveFileName);
            }
        }

        /// <summary>
        /// Enabled whenever a view model exists; a missing active view configuration is handled
        /// inside the execute method instead.
        /// </summary>
        private bool ExportAllItemsCanExecute() {
            var executable = _viewModel != null;
            return executable;
        }

        private void ExportSelectedItemsExecute() {
            if (_viewModel != null) {
                var defaultSaveFileName = defaultFileName + " " + _viewModel.ActiveViewConfiguration.Name;
                GridExportTool.ExportSelectItems(EntityGridControl, defaultSaveFileName, _viewModel.SelectedItems.ToArray());
            }
        }

        /// <summary>
        /// Needs a view model and at least one selected item.
        /// </summary>
        private bool ExportSelectedItemsCanExecute() {
            var executable = _viewModel != null && _viewModel.SelectedItems.Count > 0;
            return executable;
        }
    }
}
