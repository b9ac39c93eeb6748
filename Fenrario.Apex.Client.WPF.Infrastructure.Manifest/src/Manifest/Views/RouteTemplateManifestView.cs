/*
 * Hosts a route template manifest that docks a route template sets explorer, a service locations
 * list, a stop template list and up to three map panels, all sharing the view model's data store.
 * The constructor subscribes to global route template update and delete events and to data store
 * events, and Close must unsubscribe the same handlers. Initialize and BringToFront store an
 * entity to show and refresh the tree; the next DataTreeUpdatedEvent then opens and selects that
 * entity once. Map views are tracked in OpenMapViews from creation until their dock item closes,
 * and the last one pressed becomes the target for fit requests on the current map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	public class RouteTemplateManifestView : BaseManifestView<RouteTemplate>
	{
		#region Private Enumerations

		/// <summary>
		/// The member names double as dock panel names. MapPanel is matched by prefix because map
		/// panels are renumbered as MapPanel0, MapPanel1 and so on.
		/// </summary>
		protected enum RouteTemplateManifestPanels
		{
			MapPanel,
			RouteTemplateSetsPanel,
			ServiceLocationsPanel,
            StopTemplatePanel,
		}

		#endregion // Private Enumerations
		#region Private Data Members

		/// <summary>
		/// Set in RouteTemplateMapViewOnPreviewMouseDown to the map last pressed, and read only by
		/// FitOnCurrentMap; it stays null until a map has been clicked.
		/// </summary>
		private RouteTemplateMapView _currentRouteTemplateMapView;
		private readonly GroupedExplorerView<RouteTemplateSet> _routeTemplateSetsView;
		private readonly RouteTemplateManifestLocationsView _locationsView;
	    private readonly StopTemplateListView _stopTemplateListView;
        /// <summary>
        /// Used only to send the edited set back after route templates are removed from it.
        /// </summary>
        private readonly IEntityDataService<RouteTemplateSet> _dataService;
        private readonly ICustomLogger _customLogger;
	    /// <summary>
	    /// Kept in a field because Close needs the same aggregator to unsubscribe the handlers
	    /// added in the constructor.
	    /// </summary>
	    private readonly IEventAggregator _eventAggregator;

        #endregion // Private Data Members

        #region Constructors

        public RouteTemplateManifestView(IUnityContainer container,
			ICustomLogger logger, RouteTemplateManifestViewModel routeTemplateManifestViewModel,
			ManifestPersistableSettings manifestPersistableSettings, ICustomLogger customLogger,
            IEntityDataService<RouteTemplateSet> dataService, IEventAggregator eventAggregator)
			: base(container, logger, routeTemplateManifestViewModel, manifestPersistableSettings)
		{
            _customLogger = customLogger;
            _dataService = dataService;

            ViewModel.TitleInfo.Title = Views.Resources.RouteTemplateManifestView.RouteTemplatesTitle;
		    _eventAggregator = eventAggregator;
            // Deletes and updates may be published from other views, so both handlers marshal
            // their tree edits onto the UI thread.
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(RouteTemplatesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Subscribe(RouteTemplatesUpdatedEventHandler);

			ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Subscribe(PreviewRequestFitOnMapEventHandler);
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Subscribe(FitOnCurrentMap);
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Subscribe(FitOnMapExecute);
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Subscribe(RetrieveExistingMapInfoEventHandler);

		    // Must exist before any layout restore, because restoring creates map panels through
		    // GetContentForPanel and CreateMapView adds to this collection.
		    OpenMapViews = new System.Collections.ObjectModel.ObservableCollection<IFitOnMapView>();
		    // When a map's dock item closes, the handlers attached in CreateMapView are detached
		    // and the view leaves OpenMapViews. This lowers the count checked by FitOnMapExecute
		    // and drops the map from the fit-on-existing-map menu. Items that are not
		    // LayoutPanelEx, or that hold other content, are ignored.
		    DockLayoutManager.DockItemClosed += (sender, args) =>
		    {
                var panel = args.Item as LayoutPanelEx;
                if (panel == null) return;

                var view = panel.Content as RouteTemplateMapView;
                if (view != null)
                {
                    view.NodeOpened -= NodeOpenedHandler;
                    view.PickListView.NodeOpened -= NodeOpenedHandler;
                    view.PreviewMouseDown -= RouteTemplateMapViewOnPreviewMouseDown;

                    OpenMapViews.Remove(view);
                }
            };

			// Child views come from the container but are rebound to this manifest's data store,
			// so selection and tree changes are shared across all panels.
			_routeTemplateSetsView = Container.Resolve<GroupedExplorerView<RouteTemplateSet>>();
			_routeTemplateSetsView.ViewModel.DataStore = ViewModel.DataStore;
            _routeTemplateSetsView.ViewModel.TitleOverride = ProjectResources.RouteTemplateSetsTitle;
            _routeTemplateSetsView.ChildExplorerView.NodeOpened += NodeOpenedHandler;
            _routeTemplateSetsView.EnableMultiMapToolbar();

			_locationsView = Container.Resolve<RouteTemplateManifestLocationsView>();
			_locationsView.LocationsListView.AutoSelectFirstItem = false;
		    _locationsView.ViewModel.DataStore = routeTemplateManifestViewModel.DataStore;
            _locationsView.LocationsListView.ViewModel.EntitiesChanged += HandleLocationsCollectionChanged;
			// Lets selections made through the shared selection manager reach the locations list;
			// Close unregisters it.
			ViewModel.DataStore.SelectionManager.Register(_locationsView.ViewModel);

		    _stopTemplateListView = Container.Resolve<StopTemplateListView>();
            _stopTemplateListView.ViewModel.DataStore = routeTemplateManifestViewModel.DataStore;
            // The stop template list is refreshed straight away, after it has been given the
            // shared data store.
            _stopTemplateListView.ViewModel.Refresh();
		}

		#endregion // Constructors
		#region Public Properties

        /// <summary>
        /// Hides the base property with the concrete type; the getter yields null if the base view
        /// model is of another type.
        /// </summary>
        new public RouteTemplateManifestViewModel ViewModel
		{
            get => base.ViewModel as RouteTemplateManifestViewModel;
            set => base.ViewModel = value;
		}

        internal System.Collections.ObjectModel.ObservableCollection<IFitOnMapView> OpenMapViews { get; set; }

        #endregion // Public Properties
		#region Base Overrides

		protected override void RestoreSettings()
		{
			// An enterprise layout wins only when restoring it is allowed and one exists;
			// otherwise the user's saved layout is used. Column width is applied after the layout
			// so the restored sets view gets it, and the base restore runs last.
			if(this.AllowRestoreEnterpriseLayout && this.HasEnterpriseLayout)
			{
                RestoreLayout(this.ViewModel.EnterpriseManifestLayout.Layout);
			}
			else
			{
                RestoreLayout(ManifestViewSettings.RouteTemplateManifestLayout); // Restore deserialized layout here		
			}

		    _routeTemplateSetsView.GroupsColumn.Width = this.ManifestViewSettings.RouteTemplateManifestRoutesListWidth;
            base.RestoreSettings();
		}

		protected override void SaveSettings()
		{
			// Mirrors RestoreSettings, storing the layout XML and the sets column width before the
			// base settings are saved.
			ManifestViewSettings.RouteTemplateManifestLayout = GetLayoutXML();
			ManifestViewSettings.RouteTemplateManifestRoutesListWidth = _routeTemplateSetsView.GroupsColumn.Width;
			base.SaveSettings();
		}

		public override void Initialize(object parameter)
		{
		    // A parameter that is not a DomainEntity leaves FilterEntity null, so the tree refresh
		    // shows nothing in particular. Clearing the flag lets DataTreeUpdatedEventHandler
		    // select the entity once.
		    FilterEntity = parameter as DomainEntity;
		    FilteredEntitySelected = false;
            ViewModel.DataStore.RefreshTree();
		}

        public override void BringToFront(object parameter)
        {
            // Same filter setup as Initialize, followed by the base behaviour of raising the view.
            FilterEntity = parameter as DomainEntity;
            FilteredEntitySelected = false;
            ViewModel.DataStore.RefreshTree();

            base.BringToFront(parameter);
        }

        /// <summary>
        /// Service locations go to the locations panel. Other items are found in the data tree. A
        /// route template opens its own node, brings the sets view forward and selects the group of
        /// its parent node. A stop template opens its parent node instead. Items without a node, or
        /// of any other type, are left unshown.
        /// </summary>
        protected override void ShowItemInList(DomainEntity item)
        {
            if (item is ServiceLocation)
            {
                BringViewToFront(_locationsView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
            }
            else
            {
                var routeTemplateNode = ViewModel.DataStore.FindNodeForItem(item);
                if (routeTemplateNode != null)
                {
                    var routeTemplateSetNode = routeTemplateNode.Parent;

                    if (item is RouteTemplate)
                    {
                        OpenInNextExplorer(routeTemplateNode);
                        BringViewToFront(_routeTemplateSetsView);
                        // FirstOrDefault yields null when no group wraps the parent node, which
                        // leaves no group selected.
                        var routeTemplateSetGroup = _routeTemplateSetsView.ViewModel.Groups.FirstOrDefault(g => g.Node == routeTemplateSetNode);
                        _routeTemplateSetsView.ViewModel.SelectedGroup = routeTemplateSetGroup;
                        ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
                    }
                    else if (item is StopTemplate)
                    {
                        OpenInNextExplorer(routeTemplateSetNode);
                        ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
                    }
                }
            }
        }

        protected override void CreateDefaultPanels()
		{
			base.CreateDefaultPanels();
			// Panel names are the enum names, which GetContentForPanel compares against.
			AddPanel(RouteTemplateManifestPanels.MapPanel.ToString(), false);
			AddPanel(RouteTemplateManifestPanels.RouteTemplateSetsPanel.ToString(), false);
			AddPanel(RouteTemplateManifestPanels.ServiceLocationsPanel.ToString(), false);
		    AddPanel(RouteTemplateManifestPanels.StopTemplatePanel.ToString(), false);
        }

		protected override object GetContentForPanel(string name)
		{
			// Contains rather than equality, so renumbered names such as MapPanel2 still get a map
			// view. Each call creates a new map view and adds it to OpenMapViews.
			if(name.Contains(RouteTemplateManifestPanels.MapPanel.ToString()))
			{
				return CreateMapView();
			}
			if(name == RouteTemplateManifestPanels.RouteTemplateSetsPanel.ToString())
			{
				return _routeTemplateSetsView;
			}
			if(name == RouteTemplateManifestPanels.ServiceLocationsPanel.ToString())
			{
				return _locationsView;
			}
		    if (name == RouteTemplateManifestPanels.StopTemplatePanel.ToString())
		    {
                return _stopTemplateListView;
		    }

			// Names not handled here fall back to the base panels.
			return base.GetContentForPanel(name);
		}

		protected override bool ResetViewLayoutExecute()
		{
			// Only a successful base reset clears the tracked maps and replaces the stored layout
			// with the default before restoring it.
			bool result = base.ResetViewLayoutExecute();
			if(result)
            {
			    OpenMapViews.Clear();

				ManifestViewSettings.ResetRouteTemplateManifestLayout();
                RestoreLayout(ManifestViewSettings.RouteTemplateManifestLayout); // Restore deserialized layout here
			}
			return result;
		}

		protected override void RestoreEnterpriseLayoutCommandExecute()
		{
			// Nothing changes unless the user answers Yes. The base reset's result is not checked
			// here, unlike in ResetViewLayoutExecute.
			if(UserMessageService.AskQuestion(ProjectResources.RestoreEnterpriseLayoutMessage, ProjectResources.RestoreEnterpriseLayoutCaption, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
			{
				base.ResetViewLayoutExecute();
				OpenMapViews.Clear();
				RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout);
			}
		}

		public override void Close()
		{
		    // These unsubscriptions must match the constructor's subscriptions one for one, or the
		    // closed view keeps receiving events.
		    _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(RouteTemplatesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Unsubscribe(RouteTemplatesUpdatedEventHandler);

			ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Unsubscribe(PreviewRequestFitOnMapEventHandler);
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(FitOnCurrentMap);
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Unsubscribe(FitOnMapExecute);
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Unsubscribe(RetrieveExistingMapInfoEventHandler);

			ViewModel.DataStore.SelectionManager.Unregister(_locationsView.ViewModel);

			_routeTemplateSetsView.Close();
			_locationsView.Close();
		    _stopTemplateListView.Close();
            // Map views are found from the panels currently in the layout, not from OpenMapViews.
            foreach (RouteTemplateMapView mapView in GetAllPanels().Select(p => p.Content).OfType<RouteTemplateMapView>())
			{
				mapView.Close();
			}

			base.Close();
		}

		protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
		{
			// Only the first item's type decides which entries are added, so a mixed selection is
			// handled as if all items shared that type.
			base.ExplorerEntityContextMenuOpeningEventHandler(payload);

			if(payload.Items.Count > 0)
			{
				object firstItem = payload.Items[0];
				if(firstItem is RouteTemplate)
				{
                    var removeFromTemplateSetMenuItem = new ContextMenuItem("RemoveFromRouteTemplateSet", Views.Resources.RouteTemplateManifestView.RemoveFromRouteTemplateSetCaption, null, RemoveRouteTemplateFromSetExecute, RemoveRouteTemplateFromSetCanExecute, payload.Items, _customLogger, true);
					payload.MenuItems.Add(removeFromTemplateSetMenuItem);
				    // Inserted at index 0 so "open in new window" heads the menu, while the other
				    // entries are appended after the base items.
				    payload.MenuItems.Insert(0, CreateOpenInNewWindowMenuItem(payload.Items));
				}
				if((firstItem is RouteTemplate) || (firstItem is StopTemplate))
				{
					var mapMenuItem = CreateFitOnMapMenuItem(payload.Items);
					mapMenuItem.Title = Views.Resources.BaseManifestView.FitOnNewMapCaption;
				    payload.MenuItems.Add(mapMenuItem);

                    // The submenu is built from the live list of open maps, and receives
                    // BringViewToFront so that picking a map can raise it.
                    var fitOnOpenMapMenu = FitOnExistingMapMenuFactory.BuildContextMenu(new FitOnExistingMapMenuParameters(GetFitOnMapViews(), payload.Items.OfType<DomainEntity>()) { BringViewToFront = BringViewToFront });
				    payload.MenuItems.Add(fitOnOpenMapMenu);
                }
				if(firstItem is RouteTemplate)
				{
					// Each item is checked through IsItemPlottedEvent until one is reported as
					// plotted. A single remove-from-map entry is then added for the whole
					// selection, and the loop stops.
					foreach(var obj in payload.Items)
					{
                        var args = new IsItemPlottedEventArgs(obj);
                        ViewModel.DataStore.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Publish(args);
						if(args.IsPlotted)
						{
							var removeFromMapMenuItem = CreateRemoveFromMapMenuItem(payload.Items);
							payload.MenuItems.Add(removeFromMapMenuItem);
							break;
						}
					}
				}
			}
		}

		protected override void MapEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
		{
			base.MapEntityContextMenuOpeningEventHandler(payload);

			// The base "FitItem" entry is swapped for one bound to FitOnCurrentMap, so it fits on
			// the last map pressed. If there is no such entry, the menu is left as the base built
			// it.
			var defaultFitMenuItem = payload.MenuItems.OfType<ContextMenuItem>().Where(i => i.Identifier == "FitItem");
			if(defaultFitMenuItem.Any())
			{
                payload.MenuItems.Remove(defaultFitMenuItem.First());
                var fitOnMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(FitOnCurrentMap, Logger);
                var menuItem = new ContextMenuItem("FitItem", Views.Resources.BaseManifestView.FitCaption, null, fitOnMapCommand, false, payload.Items.OfType<DomainEntity>());
                payload.MenuItems.Add(menuItem);
			}
		}

		protected override void NodeOpenedHandler(IDataTreeNode node)
		{
			// The incoming node is swapped for the data store's current node for it before the
			// base handler opens it.
			IDataTreeNode updatedNode = ViewModel.DataStore.FindUpdatedNode(node);
			base.NodeOpenedHandler(updatedNode);
		}

        /// <summary>
        /// Subscribed in the constructor but does nothing here; subclasses may override it.
        /// </summary>
        protected virtual void PreviewRequestFitOnMapEventHandler(object o)
        {
        }
        #endregion // Base Overrides
        #region Protected Methods

        protected override void FitOnMapExecute(IEnumerable<DomainEntity> items)
		{
            // Three open maps is the limit. For example, with three maps open a fourth request
            // shows a message instead, worded for route templates or stop templates according to
            // the first item's type. An empty selection returns silently.
            if (OpenMapViews.Count >= 3)
		    {
		        if (!items.Any()) return;
                var type = items.First().GetType();
                var t = Views.Resources.RouteTemplateManifestView.MaxMapMessageGeneric;
                if (type.IsSameOrSubclass(typeof(RouteTemplate)))
				{
					t = Views.Resources.RouteTemplateManifestView.MaxMapMessageRouteTemplate;
				}
                else if (type.IsSameOrSubclass(typeof(StopTemplate)))
				{
					t = Views.Resources.RouteTemplateManifestView.MaxMapMessageStopTemplate;
				}
				var message = string.Format(Views.Resources.RouteTemplateManifestView.MaxMapMessageFormat, t);
				var title = Views.Resources.RouteTemplateManifestView.MaxMapMessageTitle;
				UserMessageService.ShowMessage(message, title, null);
			}
			else
			{
			    var mapView = CreateMapPanel();
                // Fitting waits for the new map to finish initialising, then runs on the UI thread
                // at Normal priority.
                mapView.ManifestMapView.InitializationComplete += () =>
                {
                    ThreadHelper.RunOnUI(DispatcherPriority.Normal, () => mapView.ViewModel.FitOnMap(items));
                };
			}
		}

		protected override void UpdateMapPanelNames()
		{
			var panels = GetAllPanels();

			// Map panels are numbered in the order GetAllPanels returns them, starting at 0. For
			// example, two maps become MapPanel0 and MapPanel1, and other panels keep their names.
			int mapID = 0;
			foreach(var panel in panels)
			{
				if(panel.Content is RouteTemplateMapView)
				{
					panel.Name = RouteTemplateManifestPanels.MapPanel + mapID.ToString();
					++mapID;
				}
			}
		}

		protected override ContextMenuItem CreateRemoveFromMapMenuItem(System.Collections.IList targetItems)
		{
			var executeCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(RemoveMapItemsExecute, Logger);
		    // When the targets are an object list whose first item is a route template, only the
		    // RouteTemplate items are passed to the command; otherwise the list is passed
		    // unchanged.
		    var removeMenuItem = targetItems is IList<object> && targetItems[0] is RouteTemplate
                ? new ContextMenuItem("RemoveFromMap", Views.Resources.BaseManifestView.RemoveFromMapCaption, Views.Resources.BaseManifestView.RemoveFromMapTooltip, executeCommand, false, targetItems.OfType<RouteTemplate>())
                : new ContextMenuItem("RemoveFromMap", Views.Resources.BaseManifestView.RemoveFromMapCaption, Views.Resources.BaseManifestView.RemoveFromMapTooltip, executeCommand, false, targetItems);
            return removeMenuItem;
		}

        #endregion // Protected Methods

        #region Public Methods

	    public void FitOnCurrentMap(IEnumerable<DomainEntity> items)
	    {
	        // Does nothing until a map view has been pressed.
	        _currentRouteTemplateMapView?.FitOnMap(items);
	    }
        #endregion // Public Methods
		#region Event Handlers

		private void DataTreeUpdatedEventHandler(object o)
		{
			// Each tree update rebinds the sets explorer to the current root. Otherwise it would
			// keep showing the previous tree.
			_routeTemplateSetsView.ViewModel.DisplayedNode = ViewModel.DataStore.DataTreeRoot;

			// The filter entity is shown only once after Initialize or BringToFront. Setting the
			// flag stops later tree updates from moving the selection again.
			if(FilterEntity != null && !FilteredEntitySelected)
			{
				if(FilterEntity is StopTemplate)
				{
					StopTemplate filteredStopTemplate = FilterEntity as StopTemplate;
					// For a stop template, the owning route template node's children are loaded
					// first, when still unretrieved, so ShowItemInList can find the stop
					// template's node.
					IDataTreeNode routeTemplateNode = ViewModel.DataStore.FindNodeForItem(filteredStopTemplate.RouteTemplate);
					if(routeTemplateNode != null && routeTemplateNode.HasUnretrievedChildren)
					{
						ViewModel.DataStore.RetrieveChildren(routeTemplateNode, false);
					}
				}

                // Queued at Background priority, so the selection runs after the UI has processed
                // the tree just bound above.
                ThreadHelper.RunOnUI(DispatcherPriority.Background, () => ShowItemInList(FilterEntity));
				FilteredEntitySelected = true;
			}
		}

		private bool RemoveRouteTemplateFromSetCanExecute(object item)
		{
			// Enabled only when a group is selected and its RouteTemplateSet has a key that is not
			// negative.
			return _routeTemplateSetsView.ViewModel.SelectedGroup != null && !((_routeTemplateSetsView.ViewModel.SelectedGroup.Node.Item as RouteTemplateSet).EntityKey < 0);
		}

		private void RemoveRouteTemplateFromSetExecute(object item)
		{
			var routeTemplates = item as List<RouteTemplate>;
			if (_routeTemplateSetsView.ViewModel.SelectedGroup != null && routeTemplates != null)
			{
				var routeTemplateSet = _routeTemplateSetsView.ViewModel.SelectedGroup.Node.Item as RouteTemplateSet;
				routeTemplateSet.Action = ActionType.Update;
				// Except also drops duplicate keys. For example, keys [5, 7, 9, 7] with template 7
				// removed become [5, 9]. The set is marked for Update and sent through the data
				// service.
				var keys = new List<long>(routeTemplateSet.RouteEntityKeys.Except(routeTemplates.Select(t => t.EntityKey)));
				routeTemplateSet.RouteEntityKeys = keys.ToArray();
                _dataService.Update(new List<RouteTemplateSet> { routeTemplateSet });
			}
		}

		private void HandleLocationsCollectionChanged(object sender, CollectionChangedEventArgs<ServiceLocation> e)
		{
			// Only added locations trigger a refresh of the manifest; removals and other changes
			// are ignored.
			if(e.ChangeType == CollectionChangedType.Added)
			{
				ViewModel.Refresh.Execute(null);
			}
		}

		private RouteTemplateMapView CreateMapView()
		{
			var newMapView = Container.Resolve<RouteTemplateMapView>();
			newMapView.DataStore = ViewModel.DataStore;
			newMapView.ViewModel.UpdateTitle(Views.Resources.RouteTemplateManifestView.MapCaption);
            // The map's view model is told to unsubscribe its fit-on-map event, so fits for these
            // maps are driven from this class through FitOnCurrentMap and FitOnMapExecute.
            newMapView.ViewModel.UnsubscribeFitOnMapEvent();

            // These three handlers are detached again in the DockItemClosed handler set up in the
            // constructor.
            newMapView.PickListView.NodeOpened += NodeOpenedHandler;
			newMapView.NodeOpened += NodeOpenedHandler;
			newMapView.PreviewMouseDown += RouteTemplateMapViewOnPreviewMouseDown;

			OpenMapViews.Add(newMapView);
		    return newMapView;
		}

	    private void RouteTemplateMapViewOnPreviewMouseDown(object sender, MouseButtonEventArgs e)
	    {
	        var mapView = sender as RouteTemplateMapView;
	        if (mapView != null)
	        {
	            _currentRouteTemplateMapView = mapView;
	        }
	    }

        private RouteTemplateMapView CreateMapPanel()
		{
			// AllowHide is false. The plain MapPanel name still matches GetContentForPanel's
			// prefix check.
			var mapPanel = new LayoutPanelEx
			{
				Name = RouteTemplateManifestPanels.MapPanel.ToString(),
                AllowHide = false
			};

			var mapView = CreateMapView();
			AddContentToPanel(mapPanel, mapView);

		    // New maps open floating at 600 by 500. The location comes from
		    // CheckFloatGroupRestoreBounds, computed from this float group before the panel is
		    // added.
		    var floatGroup = new FloatGroup
		    {
		        FloatSize = new Size(600, 500)
		    };
            floatGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatGroup);
		    floatGroup.Add(mapPanel);

		    DockLayoutManager.FloatGroups.Add(floatGroup);

			return mapView;
		}

		private void RetrieveExistingMapInfoEventHandler(FitOnExistingMapMenuParameters args)
		{
			// Fills the requester's parameters with the open maps and the bring-to-front callback,
			// so callers outside this view can offer the same choices.
			args.BringViewToFront = BringViewToFront;
			args.Views = GetFitOnMapViews();
		}

		private IList<IFitOnMapView> GetFitOnMapViews()
		{
			// Returns the live collection, not a copy, so callers see maps opened or closed later.
			return OpenMapViews;
		}

		private void RemoveMapItemsExecute(IEnumerable<DomainEntity> items)
		{
			// Published on the manifest's local aggregator, so only views sharing this data store
			// receive the request.
			ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Publish(items);
		}

        private void RouteTemplatesUpdatedEventHandler(List<RouteTemplate> routeTemplates)
        {
            // Update the nodes in the route template set group.
            ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
            {
                // Only the children of the node currently shown in the child explorer are updated;
                // route template nodes elsewhere in the tree keep their old items.
                var displayedRouteTemplateSetNode = _routeTemplateSetsView.ChildExplorerView.ViewModel.DisplayedNode;
                foreach (var updatedRouteTemplate in routeTemplates)
                {
                    foreach (var child in displayedRouteTemplateSetNode.Children)
                    {
                        if (child.ItemType == typeof (RouteTemplate) && child.Item.EntityKey == updatedRouteTemplate.EntityKey)
                        {
                            child.Item = updatedRouteTemplate;
                        }
                    }
                }

                // The displayed node is cleared and then set back to the same node, so the
                // explorer sees a change even though the same node is restored.
                _routeTemplateSetsView.ChildExplorerView.ViewModel.DisplayedNode = null;
                _routeTemplateSetsView.ChildExplorerView.ViewModel.DisplayedNode = displayedRouteTemplateSetNode;

                // Explorers showing an updated route template have that node rebuilt from the new
                // data.
                ResetExplorerDisplayNodesForRouteTemplates(routeTemplates);
            });
        }

        private void RouteTemplatesDeletedEventHandler(List<RouteTemplate> routeTemplates)
        {
            // Remove the nodes of any deleted route templates.
            ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
            {
                var displayedRouteTemplateSetNode = _routeTemplateSetsView.ChildExplorerView.ViewModel.DisplayedNode;
                foreach (var deletedRouteTemplate in routeTemplates)
                {
                    // The children are copied with ToList because matching nodes are removed while
                    // the list is being walked.
                    foreach (var child in displayedRouteTemplateSetNode.Children.ToList())
                    {
                        if (child.ItemType == typeof (RouteTemplate) && child.Item.EntityKey == deletedRouteTemplate.EntityKey)
                        {
                            child.Parent.Children.Remove(child);
                        }
                    }
                }

                // ReSharper disable once RedundantAssignment
                _routeTemplateSetsView.ChildExplorerView.ViewModel.DisplayedNode = null;
                _routeTemplateSetsView.ChildExplorerView.ViewModel.DisplayedNode = displayedRouteTemplateSetNode;

                // The keys query is re-evaluated on each Contains call. Any child of a set node
                // whose item key matches is removed, whatever its item type.
                var routeTemplateKeys = routeTemplates.Select(rt => rt.EntityKey);
                foreach (var routeTemplateSetNode in _routeTemplateSetsView.ViewModel.DisplayedNode.Children.ToList())
                {
                    if (routeTemplateSetNode.Children.Select(c => c.Item).OfType<RouteTemplate>().Any(rt => routeTemplateKeys.Contains(rt.EntityKey)))
                    {
                        routeTemplateSetNode.Children.RemoveAll(n => routeTemplateKeys.Contains(n.Item.EntityKey));
                    }
                }

                var displayedRouteTemplateSetsRootNode = _routeTemplateSetsView.ViewModel.DisplayedNode;
                // ReSharper disable once RedundantAssignment
                _routeTemplateSetsView.ViewModel.DisplayedNode = null;
                _routeTemplateSetsView.ViewModel.DisplayedNode = displayedRouteTemplateSetsRootNode;

                // Explorers still showing a deleted template are blanked rather than rebuilt.
                ClearExplorerDisplayNodesForRouteTemplates(routeTemplates);
            });
        }

        private void ClearExplorerDisplayNodesForRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            // Only explorers whose displayed node has an item are compared; the match is by
            // EntityKey.
            foreach (var panel in GetExplorerViews())
            {
                if (panel.ViewModel.DisplayedNode != null && panel.ViewModel.DisplayedNode.Item != null)
                {
                    var displayedNodeEntityKey = panel.ViewModel.DisplayedNode.Item.EntityKey;
                    if (routeTemplates.Any(rt => rt.EntityKey == displayedNodeEntityKey))
                    {
                        panel.ViewModel.DisplayedNode = null;
                    }
                }
            }
        }

        private void ResetExplorerDisplayNodesForRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            foreach (var panel in GetExplorerViews())
            {
                if (panel.ViewModel.DisplayedNode != null && panel.ViewModel.DisplayedNode.Item != null)
                {
                    var displayedNodeEntityKey = panel.ViewModel.DisplayedNode.Item.EntityKey;
                    if (routeTemplates.Any(rt => rt.EntityKey == displayedNodeEntityKey))
                    {
                        // The first template with the matching key supplies the data for the new
                        // node, so duplicate keys in the list use the earliest entry.
                        var routeTemplate = routeTemplates.First(rt => rt.EntityKey == displayedNodeEntityKey);

                        var oldRouteTemplateNode = panel.ViewModel.DisplayedNode;

                        // The new node replaces the old one under the same parent but is appended
                        // at the end of its children, not at the old position. The explorer is
                        // then cleared and pointed at the new node.
                        var newRouteTemplateNode = ViewModel.DataStore.CreateRouteTemplateNode(routeTemplate, oldRouteTemplateNode.Parent);
                        oldRouteTemplateNode.Parent.Children.Remove(oldRouteTemplateNode);
                        oldRouteTemplateNode.Parent.Children.Add(newRouteTemplateNode);

                        panel.ViewModel.DisplayedNode = null;
                        panel.ViewModel.DisplayedNode = newRouteTemplateNode;
                    }
                }
            }
        }

	    #endregion // Events Handlers
	}
}
