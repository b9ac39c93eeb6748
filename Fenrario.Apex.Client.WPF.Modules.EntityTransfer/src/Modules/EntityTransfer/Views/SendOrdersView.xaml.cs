/*
 * Workspace view for sending the orders of selected routes. Construction registers with the status
 * service, queues a restore of the saved routes grid layout, wires a right-click menu for removing
 * routes and has the view model restore its settings. Initialize fills the grid from the context
 * session or from a List<Route> and hides options that the user's permissions or purchased
 * features exclude; BringToFront reruns it. Close saves the grid layout, unregisters and disposes
 * the view model.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using SendOrdersResources = Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views.Resources.SendOrdersView;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for SendOrdersView.xaml
	/// </summary>
	public partial class SendOrdersView : BaseView, IWorkspaceView
	{
		private IUnityContainer _container = null;
		private IApplicationStatusService _statusService = null;

		/// <summary>
		/// Shared with the persisted settings; Close writes the current routes grid layout back
		/// into it.
		/// </summary>
		private SendOrdersViewSettings _settings;

		public SendOrdersView(IUnityContainer container, SendOrdersViewModel viewModel, EntityTransferPersistableSettings entityTransferPersistableSettings, IApplicationStatusService statusService)
		{
			_container = container;
			_statusService = statusService;
			this.ViewModel = viewModel;

			// Register with application status
			_statusService.RegisterView(this, true);

			InitializeComponent();

			_settings = entityTransferPersistableSettings.SendOrdersViewSettings;
			if (_settings.RoutesGridLayoutXML != null)
			{
				// Queued at Background priority so the layout is applied after the grid has been
				// created and laid out, not in the middle of construction.
				this.Dispatcher.BeginInvoke(
					new Action(this.RestoreRoutesGridLayout),
					System.Windows.Threading.DispatcherPriority.Background);
			}

			RoutesGrid.EmptyGridDropObject = new object();
			RoutesGrid.TableView.PreviewMouseRightButtonUp += new MouseButtonEventHandler(TableView_PreviewMouseRightButtonUp);

			ViewModel.RestoreSettings();

			EditTemplateButton.CommandParameter = typeof(SendOrderDto);
		}

		public void RestoreRoutesGridLayout()
		{
			RoutesGrid.RestoreLayoutFromXML(_settings.RoutesGridLayoutXML, true);
		}

		public SendOrdersViewModel ViewModel
		{
			get { return DataContext as SendOrdersViewModel; }
			set { DataContext = value; }
		}

		void TableView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Data rows have non-negative handles; a click on any other part of the grid gives a
			// negative handle and opens no menu.
			if (RoutesGrid.TableView.GetRowHandleByMouseEventArgs(e) >= 0)
			{
				List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

				var contextMenuView = _container.Resolve<IContextMenuView>();

				List<Route> selectedRows = new List<Route>();
				// Snapshot of the selection handed to the remove item; the cast assumes every
				// selected item is a Route.
				foreach (Route row in RoutesGrid.SelectedItems)
				{
					selectedRows.Add(row);
				}

				ContextMenuItem removeMenuItem = new ContextMenuItem("RemoveRoutes", SendOrdersResources.RemoveRoutesMenuCaption, SendOrdersResources.RemoveRoutesMenuTooltip, ViewModel.RemoveSelectedRoutesCommand, false, selectedRows);
				menuItems.Add(removeMenuItem);

				if (menuItems.Count > 0)
				{
					contextMenuView.ViewModel.ContextMenuItems = menuItems;
					contextMenuView.Show();
				}
			}
		}

		#region IWorkspaceView Members

		public bool? IsLocked
		{
			get { return null; }
		}

		public bool InitiallyFloating
		{
			get;
			set;
		}

		public Size InitialFloatSize
		{
			get;
			set;
		}

		public void DuplicateView()
		{

		}

		public bool AllowDuplication
		{
			get { return false; }
		}

		/// <summary>
		/// Matches when the requested type is this view's type or a base type or interface of it;
		/// the parameter is ignored, so a request carrying different routes still matches.
		/// </summary>
		public bool CompareViews(Type viewType, object parameter)
		{
			if (viewType.IsAssignableFrom(this.GetType()))
			{
				return true;
			}
			return false;
		}

		public void OnActivate()
		{

		}

		public string ConfigurationData
		{
			get { return null; }
		}

		public WorkspaceViewPerspective Perspective
		{
			get;
			set;
		}

		public bool ExcludeFromPerspectives
		{
			get;
			set;
		}
		#endregion

		#region ICloseableView Members

		public void Initialize(object parameter)
		{
            // Null fills the grid from the context session, a List<Route> fills it with those
            // routes, and any other parameter leaves the grid unchanged.
            if (parameter == null)
            {
                // populate with context session
                ViewModel.PopulateWithContextSession();
            }
            else
            {
                List<Route> initialSelection = parameter as List<Route>;
                if (initialSelection != null)
                {
                    // populate grid with inital selection
                    ViewModel.Populate(initialSelection);
                }
            }


			if (!UserPermissions.HasDispatch)
			{
				DispatchRoutePhaseRadioButton.Visibility = Visibility.Collapsed;
			}

			if (!UserPermissions.Current.PurchasedFeatures.HasFlag(PurchasableFeatures.AdvancedRoutingOrderLocking))
			{
				LockOrdersAfterSendingCheckBox.Visibility = Visibility.Collapsed;
			}
		}

		public event EventHandler RequestBringToFront;
		/// <summary>
		/// Raises RequestBringToFront and then reruns Initialize, so bringing the view forward with
		/// new routes repopulates the grid.
		/// </summary>
		public void BringToFront(object parameter)
		{
			if (this.RequestBringToFront != null)
			{
				this.RequestBringToFront(this, new EventArgs());
			}

			this.Initialize(parameter);
		}

		public bool AllowRestoreDefaultLayout
		{
			get { return false; }
		}

		public void RestoreDefaultLayout()
		{
		}

		/// <summary>
		/// The base close runs first, then the routes layout is stored in the shared settings, the
		/// view unregisters from the status service it registered with in the constructor, and the
		/// view model is disposed last.
		/// </summary>
		public override void Close()
		{
			base.Close();
			_settings.RoutesGridLayoutXML = RoutesGrid.GetLayoutXML();
			_statusService.UnregisterView(this);

			ViewModel.Dispose();
		}
		#endregion
	}
}
