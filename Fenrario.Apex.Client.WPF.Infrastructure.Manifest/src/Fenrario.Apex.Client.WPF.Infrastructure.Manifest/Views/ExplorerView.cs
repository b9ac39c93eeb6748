using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Unity;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// An explorer view for a specific, typically root, root item.  (Limits to root item
    /// in part because of detail navigation resolution support.)
    /// </summary>
    /// <typeparam name="T">
    /// The root item of the explorer.
    /// </typeparam>
    public class ExplorerView<T> : ExplorerView, ITitleBarContentView, ICloseableView, IDragDropView where T : DomainEntity
    {
		private readonly IUnityContainer _container;
        private readonly List<IExplorerDetailView> _detailViewCache;
        private FreezeButton _freezeButton;
        private bool _showToolbars;
        private Guid? _toolbarLayoutKey;

        /// <summary>
        /// Registers the OpenInPlaceProperty dependency property.
        /// </summary>
        public static readonly DependencyProperty OpenInPlaceProperty =
            DependencyProperty.Register("OpenInPlace", typeof(bool), typeof(ExplorerView<T>));

        /// <summary>
        /// The default detail view resolution string.
        /// </summary>
        public static readonly string DefaultDetailViewResolutionString = typeof(T).ToString();

		/// <summary>
		/// Constructor.
		/// </summary>
		public ExplorerView(IUnityContainer container, ExplorerViewModel<T> viewModel)
		{
			_container = container;
            _detailViewCache = new List<IExplorerDetailView>();

            InitializeComponent();

            OpenInPlace = true;
            // The cache is still empty here, so this only stores the flag for detail views created
            // later.
            ShowToolbars = true;

            // Subscribed before the view model is assigned below, so the first view model also
            // gets its PropertyChanged handler; swapping these two steps would leave it unlinked.
            DataContextChanged += DataContextChangedHandler;

            ViewModel = viewModel;

            HelpIdentifier = null;

            DetailViewResolutionString = DefaultDetailViewResolutionString;

            // The first detail view is built on load. With no DisplayedNode yet, this is the
            // detail view for T itself.
            Loaded += ExplorerView_Loaded;
        }

        private void ExplorerView_Loaded(object sender, RoutedEventArgs e)
        {
            HandleDisplayedNodeChanged();
        }

        /// <summary>
        /// Clear the detail view cache.
        /// </summary>
        public void ClearDetailViewCache()
        {
            // Each cached view is closed before the list is emptied, so the next node change
            // resolves fresh detail views.
            foreach (IExplorerDetailView view in _detailViewCache)
            {
                view.Close();
            }
            _detailViewCache.Clear();
        }

        /// <summary>
        /// The default detail view resolution string flag.
        /// </summary>
        public bool IsDefaultDetailViewResolutionString
        {
            // Static Equals tolerates null, so a null resolution string simply compares as not
            // default.
            get { return Equals(DefaultDetailViewResolutionString, DetailViewResolutionString); }
        }

        #region IDragDropView

        /// <summary>
        /// Tells if dragging the explorer to open the dropped item in the detail view is allowed.
        /// </summary>
        public bool AllowDragToOpen { get; set; }

        /// <summary>
        /// Specify the command to use for dropping.
        /// </summary>
        public ICommand DropCommand { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// The view model for this explorer view.
        /// </summary>
        public ExplorerViewModel<T> ViewModel
        {
            // Null when DataContext is not an ExplorerViewModel<T>. The node and drop handlers
            // dereference this without a check.
            get { return DataContext as ExplorerViewModel<T>; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Tells if this view should open nodes in place.
        /// </summary>
        public bool OpenInPlace
        {
            get { return (bool)GetValue(OpenInPlaceProperty); }
            set { SetValue(OpenInPlaceProperty, value); }
        }

        /// <summary>
        /// An action to take when a node is opened.
        /// </summary>
        public Action<IDataTreeNode> NodeOpened { get; set; }

        /// <summary>
        /// Tells if toolbars should be shown in an explorer view.
        /// </summary>
        public bool ShowToolbars
        { 
            get { return _showToolbars; } 
            set
            {
                _showToolbars = value;
                // Pushed to every cached view, although at creation only the four types listed in
                // HandleDisplayedNodeChanged take this setting.
                foreach (IExplorerDetailView view in _detailViewCache)
                {
                    view.ShowToolbar = value;
                }
            }
        }

        /// <summary>
        /// The detail view resolution string.
        /// </summary>
        public string DetailViewResolutionString { get; set; }

        /// <summary>
        /// The tool toolbarLayoutKey (for the toolbar)
        /// </summary>
        public Guid? ToolbarLayoutKey
        {
            get { return _toolbarLayoutKey; }
            set
            {
                // Propagates only on a real change. Two nulls compare equal, so clearing an
                // already empty key is a no-op.
                if (_toolbarLayoutKey != value)
                {
                    // Toolbar layout key has changed.
                    _toolbarLayoutKey = value;
                    foreach (IExplorerDetailView view in _detailViewCache)
                    {
                        view.ToolbarLayoutKey = value;
                    }
                }
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Handle a data context change.
        /// </summary>
        private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Notify the VM of our existence
            var oldViewModel = e.OldValue as ExplorerViewModel<T>;
            var newViewModel = e.NewValue as ExplorerViewModel<T>;

            // Unhooking the old view model stops its property changes from still driving this
            // view.
            if (oldViewModel != null)
            {
                // De-link the previous view model
                oldViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }

            if (newViewModel != null)
            {
                // Link the new view model
                newViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Handle the property change of the view model.  This is the method that gets called everytime
        /// the DisplayedNode changes.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The wait indicator wraps every property change, including names not handled below,
            // and is disposed even if a handler throws.
            using (new ApplicationWaitService())
            {
                switch (e.PropertyName)
                {
                    // These strings must match the view model's property names exactly, or the
                    // change is silently ignored.
                    case "DisplayedNode":
                        HandleDisplayedNodeChanged();
                        break;
                    case "DataStore":
                        HandleDataStoreChanged();
                        break;
                    case "DefaultViewConfigName":
                        HandleCannedViewConfigArgsChanged();
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the explorer's detail view based on the newly selected 
        /// node via DisplayedNode. (May require swapping out the control displayed in the 
        /// detail view accordingly.)
        /// </summary>
        protected virtual void HandleDisplayedNodeChanged()
        {
            // With no displayed node, the root type T is used, so the root detail view is shown.
            var updatedItemType = typeof(T);

            UpdateFreezeButtonVisibility();

            if (ViewModel.DisplayedNode != null)
            {
                updatedItemType = ViewModel.DisplayedNode.Item.GetType();
            }

            // One cached detail view per exact runtime type. A subclass of a cached type gets its
            // own entry.
            var detailView = _detailViewCache.Find(v => v.Type == updatedItemType);
            if (detailView == null)
            {
                // Calls GetDetailViewForType<updatedItemType> by name, so renaming that method
                // breaks every lookup.
                detailView =
                    GenericsHelper.InvokeGenericMethod(this, "GetDetailViewForType", updatedItemType, null) as
                    IExplorerDetailView;
                if (detailView == null)
                {
                    // Nothing is cached and the content control keeps whatever it showed before.
                    return;
                }

                // Wiring happens only when a view is first cached, so handlers are not stacked on
                // repeated visits.
                detailView.NodeOpenRequest += DetailView_NodeOpenRequestHandler;
                detailView.ViewModel.DataStore = ViewModel.DataStore;
                detailView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
                // Only these four item types receive the toolbar settings when created.
                if (updatedItemType == typeof(RouteSet)
                    || updatedItemType == typeof(Route)
                    || updatedItemType == typeof(TerritorySet)
                    || updatedItemType == typeof(CompartmentContents))
                {
                    detailView.ShowToolbar = ShowToolbars;
                    detailView.ToolbarLayoutKey = ToolbarLayoutKey;
                }

                _detailViewCache.Add(detailView);
            }

            // May be null, meaning the root is displayed.
            detailView.ViewModel.DisplayedNode = ViewModel.DisplayedNode;

            var regionView = detailView as IDialogView;
            
            // Check if the detail view is a dialog.
            if (regionView != null)
            {
                // A dialog detail view is added to the region, and hooked for close, only if it is
                // not already there.
                if (RegionTool.ViewExistsInRegion(regionView) == null)
                {
                    regionView.DialogViewModel.RequestClose += OnDialogRequestClose;
                    ThreadHelper.RunOnUI(DispatcherPriority.Normal, () =>
                    {
                        RegionTool.AddView(regionView, null);
                    });
                }
            }
            else
            {
                // detail view is a normal view, put it in the content control.
                DetailViewContainer.Content = detailView;
            }
        }

        /// <summary>
        /// Remove the view from the cache.
        /// </summary>
        /// <param name="view"></param>
        private void OnDialogRequestClose(object view)
        {
            // Removing it means the next visit to that type resolves a new detail view.
            _detailViewCache.Remove(view as IExplorerDetailView);
        }

        /// <summary>
        /// Handle a data store change. The actual data store in the view model has changed 
        /// and so we need to propagate this into the associated child view models for consistency
        /// (or they can be set to raise PropertyChanged events).
        /// </summary>
        private void HandleDataStoreChanged()
        {
            foreach (IExplorerDetailView view in _detailViewCache)
            {
                view.ViewModel.DataStore = ViewModel.DataStore;
            }
        }

        /// <summary>
        /// Handle a canned view config args change. The actual canned
        /// view config args in the view model has changed and so we 
        /// need to propagate this into the associated child view models
        /// for consistency (or they can be set to raise PropertyChanged
        /// events).
        /// </summary>
        private void HandleCannedViewConfigArgsChanged()
        {
            foreach (IExplorerDetailView view in _detailViewCache)
            {
                view.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            }
        }

        /// <summary>
        /// Handle a node open request coming from the detail view.
        /// </summary>
        private void DetailView_NodeOpenRequestHandler(IDataTreeNode node)
        {
            // When OpenInPlace is false, the displayed node stays put and only the NodeOpened
            // callback runs.
            if (OpenInPlace)
            {
                ViewModel.DisplayedNode = node;
            }

            if (NodeOpened != null)
            {
                NodeOpened(node);
            }
        }

        #endregion

        #region Support methods

        /// <summary>
        /// Gets a detail view for the given type.
        /// 
        /// This is a generic look up for the given type's detail view implementation.
        /// </summary>
        protected IExplorerDetailView GetDetailViewForType<TDetail>()
        {
            // A named registration is tried first. The unnamed default registration is used when
            // the name is null or resolves nothing.
            IExplorerDetailView<TDetail> detailView = null;
            if (DetailViewResolutionString != null)
            {
                detailView = _container.TryResolve<IExplorerDetailView<TDetail>>(DetailViewResolutionString);
            }
            return detailView ?? _container.TryResolve<IExplorerDetailView<TDetail>>();
        }

        /// <summary>
        /// Show or hide the freeze button based on if there is a node loaded.
        /// </summary>
        private void UpdateFreezeButtonVisibility()
        {
            // The button only exists once TitleBarButtonExtension has been read with OpenInPlace
            // true.
            if (_freezeButton != null)
            {
                if (ViewModel.DisplayedNode != null)
                {
                    _freezeButton.Visibility = Visibility.Visible;
                }
                else
                {
                    _freezeButton.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Closes all detail views, explorer and backstage view.
        /// </summary>
        public override void Close()
        {
            // Unlike ClearDetailViewCache, the cache itself is left filled.
            foreach (IExplorerDetailView view in _detailViewCache)
            {
                view.Close();
            }
            base.Close();
        }

        #endregion

        #region IDragDropView

        public virtual bool CanDrag(Point dragPoint)
        {
            return false;
        }

        public virtual DropObject GetDragItem(Point dragPoint)
        {
            return null;
        }

        public virtual bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            // The drop command is checked first. Either path accepting the data shows the box
            // indicator.
            if (DropCommand != null && DropCommand.CanExecute(dropObject.DropData))
            {
                DropIndicatorTool.ShowBoxDropIndicator(this);
                return true;
            }

            if (AllowDragToOpen)
            {
                // Only the first dropped item is considered. It must be a T that already has a
                // node in the data store.
                var list = dropObject.DropData as IList;
                if (list != null
                    && list.Count > 0
                    && list[0] is T
                    && ViewModel.DataStore.FindNodeForItem(list[0] as DomainEntity) != null)
                {
                    DropIndicatorTool.ShowBoxDropIndicator(this);
                    return true;
                }
            }

            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        public virtual void DragExit()
        {
            DropIndicatorTool.ClearDragDropIndicator();
        }

        public virtual void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            // Both the drop command and the open-on-drop path may run for the same drop.
            if (DropCommand != null && DropCommand.CanExecute(dropObject.DropData))
            {
                DropCommand.Execute(dropObject.DropData);
            }

            if (AllowDragToOpen)
            {
                var list = dropObject.DropData as IList;
                // Unlike CanDrop, the node lookup is not checked here. Its result is assigned as
                // is.
                if (list != null && list.Count > 0 && list[0] is T)
                {
                    ViewModel.DisplayedNode = ViewModel.DataStore.FindNodeForItem(list[0] as DomainEntity);
                }
            }
        }

        public virtual void DragHover(Point dropPoint, DropObject dropObject)
        {
        }

        #endregion

        #region ITitleBarContentView

        public object TitleBarContent
        {
            get
            {
                // A new caption control is created on every read.
                if (OpenInPlace)
                {
                    return new ManifestCaptionControl();
                }
                return null;
            }
        }

        public object TitleBarButtonExtension
        {
            get
            {
                if (OpenInPlace)
                {
                    // Each read creates a new button and replaces the field, so later visibility
                    // updates reach only the latest one.
                    _freezeButton = new FreezeButton
                    {
                        DataContext = ViewModel
                    };
                    UpdateFreezeButtonVisibility();
                    return _freezeButton;
                }
                return null;
            }
        }

        public string TabCaptionProperty
        {
            // Names the view model property that supplies the tab caption. It must match
            // DisplayedNode.
            get { return "DisplayedNode"; }
        }

        public object TabCaptionSource
        {
            get { return ViewModel; }
        }

        public Type RootItemType
        {
            get { return typeof(T); }
        }

        #endregion
    }
}
