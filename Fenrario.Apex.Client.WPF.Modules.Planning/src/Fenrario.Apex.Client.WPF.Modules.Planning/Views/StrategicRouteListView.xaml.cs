/*
 * Lists strategic routes in an entity grid and adds route-specific behaviour to the shared list
 * view. The constructor puts an assign-sequential-ID button at toolbar index 7. Double-clicking a
 * row selects it and hands the focused route to OpenRoute. Opening the grid's context menu
 * republishes the payload, keyed to strategic routes, on the territory data store's local event
 * aggregator.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Tools;
using StrategicRouteListViewResources = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.StrategicRouteListView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class StrategicRouteListView : EntityListView<Route>, IStrategicRouteListView
	{
		public StrategicRouteListView(StrategicRouteListViewModel viewModel, EntityGridControl<Route> gridControl, IApplicationStatusService statusService, IUnityContainer container, StrategicRouteListViewExporter exporter)
			: base(viewModel, gridControl, statusService, container, exporter)
		{
			var assignSequentialTerritoryIDsButton = new BarButtonItem {KeyGesture = new KeyGesture(Key.I, ModifierKeys.Control)};
			assignSequentialTerritoryIDsButton.Name = "AssignSequentialTerritoryId";
			assignSequentialTerritoryIDsButton.Content = StrategicRouteListViewResources.AssignSequentialRouteIdButtonCaption;
			assignSequentialTerritoryIDsButton.Hint = StrategicRouteListViewResources.AssignSequentialRouteIdButtonCaption;
			assignSequentialTerritoryIDsButton.Glyph = ImageTool.BitmapToBitmapImage(StrategicRouteListViewResources.AssignSequentialRouteIdImage, System.Drawing.Imaging.ImageFormat.Png);
			assignSequentialTerritoryIDsButton.Command = viewModel.AssignSequentialRouteIDsCommand;

			AddToolbarItemToIndex(assignSequentialTerritoryIDsButton, 7);
		}

        public Action<Route> OpenRoute { get; set; }

        public ITerritoryDataStore DataStore
        {
            // The base ViewModel is cast to the strategic view model to reach its data store.
            get { return (ViewModel as StrategicRouteListViewModel).DataStore; }
        }

        protected override void gridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
			var gridControl = e.Source as EntityGridControl<Route>;

			// The row under the pointer is found from the mouse position; a click outside any data
			// row gives an invalid handle and opens nothing.
			var rowHandle = gridControl.TableView.GetRowHandleByMouseEventArgs(e);
			if (gridControl.IsValidRowHandle(rowHandle))
			{
				// The row is selected before ViewModel.FocusedItem is read and passed to
				// OpenRoute.
				gridControl.SelectItem(rowHandle);
				if (OpenRoute != null && ViewModel.FocusedItem != null)
				{
					OpenRoute(ViewModel.FocusedItem);
				}
			}
			// Marked handled even when no row was hit, so the double click goes no further through
			// the routed event.
			e.Handled = true;
        }

		protected override void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args) 
		{
			base.EntityGridControl_ContextMenuOpening(args);
			// Set after the base call, so the published payload carries the strategic route key
			// whatever the base handler placed there.
			args.Key = RouteType.Strategic.ToGuidKey();

			// Published on this data store's LocalEventAggregator, so only its subscribers see the
			// strategic context menu request.
			DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
		}
	}
}
