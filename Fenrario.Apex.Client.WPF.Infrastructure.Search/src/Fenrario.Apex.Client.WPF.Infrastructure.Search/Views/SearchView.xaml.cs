/*
 * Hosts the search workspace: a tree list bound to the view model's SearchItems, a search box that
 * runs the view model's SearchCommand, and context menus built for each entity type. The
 * constructor subscribes to entity update and delete events and to Route property-option requests,
 * so open results follow changes made elsewhere. Close saves the tree list layout into the shared
 * search settings, which the next constructor restores, and then removes those subscriptions.
 * Initialize, called directly or through BringToFront, copies a perspective's saved search string
 * into the view model, hooks the async completion handler and starts the search. That handler then
 * loads the results in one data-update batch and expands every node.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TreeList;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Search.ViewModels;
using System.Collections.Generic;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using ViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Search.Views.Resources;
using EntityActions = Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using System;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Search.Views
{
	/// <summary>
	/// Interaction logic for SearchView.xaml
	/// </summary>
    public partial class SearchView : BaseView, IWorkspaceView, ISearchView
    {
        #region Private Fields

        /// <summary>
        /// Kept so DuplicateView and ShowRootContextMenu can resolve further views and
        /// entity-action services after construction.
        /// </summary>
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
		/// <summary>
		/// Resolved once in the constructor and reused for every right-click; each menu replaces
		/// its whole ContextMenuItems list before Show.
		/// </summary>
		private IContextMenuView _contextMenuView;
		private IUserMessageService _userMessageService;
        /// <summary>
        /// Shared persistable search settings; the tree list layout is read from here in the
        /// constructor and written back in Close.
        /// </summary>
        private SearchSettings _settings;

        #endregion

        #region Public Properties

        /// <summary>
        /// Dependency property so the XAML can bind a control to the expand/collapse command; it is
        /// set once in the constructor.
        /// </summary>
        public static readonly DependencyProperty ExpandCollapseCommandProperty =
            DependencyProperty.Register("ExpandCollapseCommand", typeof(ICommand), typeof(SearchView), new UIPropertyMetadata(null));

        public SearchView(IUnityContainer container, SearchViewModel viewModel, IEventAggregator eventAggregator, IUserMessageService userMessageService, 
            CorePersistableSettings persistableSettings)
        {
            InitializeComponent();

            _container = container;
            _eventAggregator = eventAggregator;
			_userMessageService = userMessageService;
            _settings = persistableSettings.SearchSettings;
            ViewModel = viewModel;
            searchBox.HistoryIdentifier = "GeneralSearchHistory";
            // Every handler subscribed here has a matching Unsubscribe in Close, so a subscription
            // added or removed here must be changed there too.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Subscribe(HandleUpdatedEntities<Depot>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Equipment>>().Subscribe(HandleUpdatedEntities<Equipment>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Order>>().Subscribe(HandleUpdatedEntities<Order>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(HandleUpdatedEntities<Route>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Subscribe(HandleUpdatedEntities<RouteTemplate>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceableStop>>().Subscribe(HandleUpdatedEntities<ServiceableStop>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceableStopTemplate>>()
                .Subscribe(HandleUpdatedEntities<ServiceableStopTemplate>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Subscribe(HandleUpdatedEntities<ServiceLocation>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Subscribe(HandleUpdatedEntities<UnassignedOrderGroup>);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Worker>>().Subscribe(HandleUpdatedEntities<Worker>);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptions<Route>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Subscribe(HandleDeletedEntities<Depot>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Equipment>>().Subscribe(HandleDeletedEntities<Equipment>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Order>>().Subscribe(HandleDeletedEntities<Order>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(HandleDeletedEntities<Route>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(HandleDeletedEntities<RouteTemplate>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<ServiceableStop>>().Subscribe(HandleDeletedEntities<ServiceableStop>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StopTemplate>>().Subscribe(HandleDeletedEntities<StopTemplate>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<ServiceLocation>>().Subscribe(HandleDeletedEntities<ServiceLocation>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Subscribe(HandleDeletedEntities<UnassignedOrderGroup>);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Worker>>().Subscribe(HandleDeletedEntities<Worker>);
            // CanExecute keeps the command disabled until there are at least two search items (see
            // ExpandCollapseCanExecute).
            ExpandCollapseCommand = new DelegateCommandEx(ExpandCollapseExecute, ExpandCollapseCanExecute, true);

            // Context menu
            _contextMenuView = container.Resolve<IContextMenuView>();

            // A saved layout exists only after some SearchView has been closed; when it is empty,
            // the XAML column setup and drop-area setting are left as they are.
            if (!string.IsNullOrEmpty(_settings.TreeListLayoutXML))
            {
                TreeList.Deserialize(_settings.TreeListLayoutXML);
                TreeView.AllowMoveColumnToDropArea = false;
                // Deserializing can restore hidden columns, so every column is forced visible
                // again after the layout is applied.
                foreach (var column in TreeList.Columns)
                {
                    column.Visible = true;
                }
            }
        }

        /// <summary>
        /// The view model lives in DataContext, so XAML bindings such as the SearchItems binding
        /// made in SearchView_Loaded resolve against it.
        /// </summary>
        public SearchViewModel ViewModel
        {
            get { return DataContext as SearchViewModel; }
            set { DataContext = value; }
        }

        public ICommand ExpandCollapseCommand
        {
            get { return (ICommand)GetValue(ExpandCollapseCommandProperty); }
            set { SetValue(ExpandCollapseCommandProperty, value); }
        }

        #endregion

        #region ExpandCollapse
        /// <summary>
        /// Toggles the category level under the first root node. If any category is collapsed and
        /// has children, everything is expanded; otherwise everything is collapsed. For example,
        /// with three categories, one of them collapsed with children, one click expands all; the
        /// next click collapses all.
        /// </summary>
        private void ExpandCollapseExecute()
        {
            TreeListNode root;
            bool expandAll;

            // With no nodes there is no root to read, so the command does nothing.
            if (TreeList.View.Nodes.Count > 0)
            {
                expandAll = false;
                root = TreeList.View.Nodes[0];

                foreach (var categoryNode in root.Nodes)
                {
                    if (!categoryNode.IsExpanded && categoryNode.HasChildren)
                    {
                        expandAll = true;
                        break;
                    }
                }

                if (expandAll)
                {
                    root.ExpandAll();
                }
                else
                {
                    root.CollapseAll();
                }

                // CollapseAll also closes the root, so it is reopened to keep the category rows
                // visible.
                root.IsExpanded = true;
            }
        }

        private bool ExpandCollapseCanExecute()
        {
            return ViewModel.SearchItems.Count > 1;
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Menu for aggregate-root results: a Show item bound to the view model's ShowCommand, plus
        /// the edit item from the entity-action service that the container registers for T. It is
        /// reached through reflection from the right-click handler, which supplies T as the
        /// entity's runtime type.
        /// </summary>
        protected void ShowRootContextMenu<T>(T entity, SearchResult result) where T : AggregateRootEntity
        {
            List<IContextMenuItem> items = new List<IContextMenuItem>();
            var showItem = new EntityActions.ContextMenuItem("ShowItem", ViewResources.SearchView.ShowCaption, ViewResources.SearchView.ShowTooltip, ViewModel.ShowCommand, false, result);
            items.Add(showItem);

			var entityActions = _container.Resolve<IAggregateRootEntityActions<T>>();
			// The list returned here is not used; only EditEntitiesContextMenuItem is read
			// afterwards, after this call has been made for the single entity.
			entityActions.GetContextMenuItems(new List<T>() { entity }, null);
            items.Add(entityActions.EditEntitiesContextMenuItem);

            _contextMenuView.ViewModel.ContextMenuItems = items;
            _contextMenuView.Show();
        }

        /// <summary>
        /// Menu for Route, RouteTemplate, ServiceableStop and ServiceableStopTemplate results; it
        /// is also called through reflection with the runtime type as T.
        /// </summary>
        protected void ShowManifestContextMenu<T>(T entity, SearchResult result) where T : DomainEntity
        {
            List<IContextMenuItem> items = new List<IContextMenuItem>();
            var showItem = new EntityActions.ContextMenuItem("ShowItem", ViewResources.SearchView.ShowCaption, ViewResources.SearchView.ShowTooltip, ViewModel.ShowCommand, false, result);
            items.Add(showItem);

            // Exact type comparison: only Route and RouteTemplate get the Edit item, so stop
            // results show Show alone, and subclasses of these types would not match.
            if (entity.GetType() == typeof(Route) || entity.GetType() == typeof(RouteTemplate))
            {
                var editItem = new EntityActions.ContextMenuItem("EditItem", ViewResources.SearchView.EditCaption, ViewResources.SearchView.EditTooltip, ViewModel.EditCommand, false, result);
                items.Add(editItem);
		    }

            _contextMenuView.ViewModel.ContextMenuItems = items;
            _contextMenuView.Show();
        }

        #endregion ContextMenu

        /// <summary>
        /// Fires as the control is loaded
        /// </summary>
        private void SearchView_Loaded(object sender, RoutedEventArgs e)
        {
            // The path is relative to DataContext, so the tree list's ItemsSource follows the view
            // model's SearchItems property.
            var itemsStringBindingMemo = new Binding("SearchItems");
            TreeList.SetBinding(DevExpress.Xpf.Grid.TreeListControl.ItemsSourceProperty, itemsStringBindingMemo);
        }

        /// <summary>
        /// Fires as you click on the magnifying glass of the search box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchBox_Search(object sender, SearchEventArgs e)
        {
            // CanExecute is checked first, so a search that the view model does not allow, for
            // example in a state it rejects, is silently skipped.
            if (ViewModel.SearchCommand.CanExecute(null))
            {
                ViewModel.SearchCommand.Execute(null);
            }            
        }

        private void TreeList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A negative row handle means the click did not hit a data row, and then nothing
            // happens; otherwise the action applies to the tree list's selected item.
            int rowHandle = TreeView.GetRowHandleByMouseEventArgs(e);
            if (rowHandle >= 0)
            {
                var result = TreeList.SelectedItem as SearchResult;
                if (result != null)
                    ViewModel.ShowSearchResult(result);
            }
        }

		/// <summary>
		/// Picks the context menu by the result entity's runtime type. Results without an entity,
		/// such as rows that are not SearchResult items, get no menu.
		/// </summary>
		private void TreeList_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			int rowHandle = TreeView.GetRowHandleByMouseEventArgs(e);
            if (rowHandle >= 0)
            {
                var result = TreeList.SelectedItem as SearchResult;
				if (result == null || result.Entity == null)
					return;

                var entity = result.Entity;
                if (entity != null)
                {
                    var type = entity.GetType();

                    if (type == typeof (Route) || type == typeof (RouteTemplate) || type == typeof (ServiceableStop) ||
                        type == typeof (ServiceableStopTemplate))
                    {
                        // The helper calls the generic method by name with the runtime type as T,
                        // so renaming ShowManifestContextMenu or ShowRootContextMenu breaks this
                        // call without a compile error.
                        GenericsHelper.InvokeGenericMethod(GetType(), "ShowManifestContextMenu", this,
                            entity.GetType(), entity, result);
                        return;
                    }
                    // Any other entity type reaches ShowRootContextMenu, whose constraint requires
                    // an AggregateRootEntity.
                    GenericsHelper.InvokeGenericMethod(GetType(), "ShowRootContextMenu", this,
                        entity.GetType(), entity, result);
                }
			}
		}
		
		#region Entity Updates

        /// <summary>
        /// The Begin/End pair around the view model update lets the grid refresh once for the whole
        /// list instead of once per changed item.
        /// </summary>
        private void HandleUpdatedEntities<T>(List<T> entities) where T : DomainEntity
        {
            TreeList.BeginDataUpdate();
            ViewModel.UpdateSearchResultEntities(entities);
            TreeList.EndDataUpdate();
        }

        /// <summary>
        /// The type parameter is named Route, so typeof(Route) here is the type argument; the
        /// constructor subscribes it with the Route entity type. For each result of that exact type
        /// whose key appears in the payload, the full Route property set is added under that key,
        /// and the inner loop stops at the first match.
        /// </summary>
        private void HandleRequestPropertyOptions<Route>(RequestPropertyOptionsPayLoad<Route> payload)
        {
            var type = typeof(Route);
            foreach (SearchResult result in ViewModel.SearchItems)
            {
                if (result.Entity != null)
                {
                    if (result.Entity.GetType() == type)
                    {
                        foreach (long entityKey in payload.EntityKeys)
                        {
                            if (entityKey == result.Entity.EntityKey)
                            {
                                payload.AddPropertyOptions(entityKey, ManifestPropertyOptionsTool.RoutesWithAllProperties,0);
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void HandleDeletedEntities<T>(List<T> entities) where T : DomainEntity
        {
            // The guard avoids reading Nodes[0] when the result list is empty.
            if (ViewModel.SearchItems.Count > 0)
            {
                // The root's expansion state is saved before the data refresh and restored
                // afterwards, so deleting entities does not change whether the result tree is
                // open.
                bool expanded = TreeList.View.Nodes[0].IsExpanded;

                TreeList.BeginDataUpdate();
                ViewModel.DeleteSearchResultEntities(entities);
                TreeList.EndDataUpdate();

                TreeList.View.Nodes[0].IsExpanded = expanded;
            }
        }

        #endregion

        private void HandleAsyncSearchCompleted(object sender, EventArgs e)
        {
            TreeList.BeginDataUpdate();
            // The results are processed inside a data-update batch, and all nodes are expanded
            // only after EndDataUpdate has rebuilt them.
            ViewModel.ProcessSearchResults();
            TreeList.EndDataUpdate();

            TreeList.View.ExpandAllNodes();
        }

        #region IWorkspaceView Implmentations

        /// <summary>
        /// Null is returned whatever the state of the view.
        /// </summary>
        public bool? IsLocked
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves another SearchView from the container, gives it this view's search string, runs
        /// its search and adds it to a region. Unlike Initialize, it does not check CanExecute
        /// before executing.
        /// </summary>
        public void DuplicateView()
        {
            var view = _container.Resolve<SearchView>();
            view.ViewModel.SearchString = ViewModel.SearchString;
            view.ViewModel.SearchCommand.Execute(null);
            RegionTool.AddView(view);
        }

        public bool AllowDuplication
        {
            get { return true; }
        }

        #endregion IWorkspaceView Implmentations

        #region IWorkspaceViewC Implmentations

        public void OnActivate()
        {
        }

        /// <summary>
        /// The search string serves as the saved configuration; Initialize reads it back from
        /// Perspective.ConfigurationData to repeat the same search.
        /// </summary>
        public string ConfigurationData
        {
            get { return ViewModel.SearchString; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }

        public bool ExcludeFromPerspectives { get; set; }

        public bool InitiallyFloating { get; set; }

        public Size InitialFloatSize { get; set; }

        /// <summary>
        /// False here, and RestoreDefaultLayout below is empty.
        /// </summary>
        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
        }

        /// <summary>
        /// True when the requested type is this view's type or a base type or interface of it; the
        /// parameter is not used.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(GetType()))
                return true;
            return false;
        }

        public event EventHandler RequestBringToFront;

        /// <summary>
        /// The search is run again through Initialize before RequestBringToFront is raised to
        /// subscribers, if there are any.
        /// </summary>
        public void BringToFront(object parameter)
        {
            Initialize(parameter);

            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs());
        }

        /// <summary>
        /// The parameter is not used. Without a perspective the search string already held by the
        /// view model is kept.
        /// </summary>
        public void Initialize(object parameter)
        {
            // If we have a perspective, do the search, else the UI goes blank
            if (Perspective != null)
            {
                ViewModel.SearchString = Perspective.ConfigurationData;
            }

            // The completion handler must be attached before SearchCommand runs, so that results
            // from an asynchronous search are loaded into the tree list.
            ViewModel.AsynSearchCompleted += HandleAsyncSearchCompleted;
            if (ViewModel.SearchCommand.CanExecute(null))
            {
                ViewModel.SearchCommand.Execute(null);
            }
        }

        /// <summary>
        /// The layout is serialized first, while the tree list is still intact; then the base view
        /// closes, the view model is disposed, and every event subscription made in the constructor
        /// is removed.
        /// </summary>
        public override void Close()
        {
            _settings.TreeListLayoutXML = this.TreeList.Serialize();
            base.Close();

            ViewModel.Dispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Equipment>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Order>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceableStop>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceableStopTemplate>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Worker>>().Unsubscribe(HandleUpdatedEntities);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(HandleRequestPropertyOptions);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Equipment>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Order>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<ServiceableStop>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StopTemplate>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<ServiceLocation>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Unsubscribe(HandleDeletedEntities);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Worker>>().Unsubscribe(HandleDeletedEntities);
        }

        #endregion IWorkspaceViewC Implmentations
    }
}
