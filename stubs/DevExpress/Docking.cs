// Stands in for DevExpress (DevExpress.Xpf.Docking): the dock layout manager, its groups and panels. A group lays its
// items out side by side (a tabbed group as tabs); floating groups and closed panels are kept in the manager's lists;
// the dock controller moves items between them and raises the manager's events.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Xpf.Core.Serialization;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking
{
	/// <summary>
	/// Imitates the DevExpress WPF docking layer with plain WPF controls. A layout group rebuilds
	/// its content as a Grid that holds its items in one row or one column. It does this whenever
	/// its items, its orientation or an item's width or height change. A tabbed group builds a
	/// TabControl instead and keeps SelectedTabIndex and the tab selection in step. Adding an item
	/// to a group's Items sets the item's Parent, and removing it clears it. The manager's
	/// DockController moves items between the layout root, the float and auto-hide groups and the
	/// ClosedPanels list, dropping a float or auto-hide group once it is empty, and raises the
	/// manager's routed events on the way.
	/// </summary>
	public enum MDIState
	{
		Normal,
		Minimized,
		Maximized
	}

	public enum ClosingBehavior
	{
		Default,
		HideToClosedPanelsCollection,
		ImmediatelyRemove
	}

	public enum FloatingMode
	{
		Window,
		Desktop
	}

	public enum ClosePageButtonShowMode
	{
		Default,
		InActiveTabPageHeader,
		InAllTabPageHeaders,
		InActiveTabPageAndTabControlHeader,
		NoWhere
	}

	public enum MenuItems
	{
		Close,
		CloseAll,
		Float,
		Dock,
		AutoHide,
		Hide,
		Rename
	}

	public static class MenuItemHelper
	{
		public static readonly IDictionary<MenuItems, string> MenuItemsUniqueNames = Enum.GetValues(typeof(MenuItems)).Cast<MenuItems>().ToDictionary(m => m, m => "Item" + m);
	}

	public class BaseLayoutItemCollection : ObservableCollection<BaseLayoutItem>
	{
	}

	public class FloatGroupCollection : ObservableCollection<FloatGroup>
	{
	}

	public class AutoHideGroupCollection : ObservableCollection<AutoHideGroup>
	{
	}

	/// <summary>An item of the dock layout: a panel or a group, with its caption and what the user may do with it.</summary>
	public class BaseLayoutItem : HeaderedContentControl
	{
		public static readonly DependencyProperty CaptionProperty = Dp.Register<BaseLayoutItem, object>("Caption", null, (d, e) => ((BaseLayoutItem)d).Header = e.NewValue);
		public static readonly DependencyProperty CaptionImageProperty = Dp.Register<BaseLayoutItem, ImageSource>("CaptionImage");
		public static readonly DependencyProperty CaptionTemplateProperty = Dp.Register<BaseLayoutItem, DataTemplate>("CaptionTemplate", null, (d, e) => ((BaseLayoutItem)d).HeaderTemplate = (DataTemplate)e.NewValue);
		public static readonly DependencyProperty ShowCaptionProperty = Dp.Register<BaseLayoutItem, bool>("ShowCaption", true);
		public static readonly DependencyProperty AllowCloseProperty = Dp.Register<BaseLayoutItem, bool>("AllowClose", true);
		public static readonly DependencyProperty AllowDockProperty = Dp.Register<BaseLayoutItem, bool>("AllowDock", true);
		public static readonly DependencyProperty AllowFloatProperty = Dp.Register<BaseLayoutItem, bool>("AllowFloat", true);
		public static readonly DependencyProperty AllowHideProperty = Dp.Register<BaseLayoutItem, bool>("AllowHide", true);
		public static readonly DependencyProperty AllowDragProperty = Dp.Register<BaseLayoutItem, bool>("AllowDrag", true);
		public static readonly DependencyProperty AllowMoveProperty = Dp.Register<BaseLayoutItem, bool>("AllowMove", true);
		public static readonly DependencyProperty ItemWidthProperty = Dp.Register<BaseLayoutItem, GridLength>("ItemWidth", new GridLength(1, GridUnitType.Star), OnItemSizeChanged);
		public static readonly DependencyProperty ItemHeightProperty = Dp.Register<BaseLayoutItem, GridLength>("ItemHeight", new GridLength(1, GridUnitType.Star), OnItemSizeChanged);
		public static readonly DependencyProperty FloatSizeProperty = Dp.Register<BaseLayoutItem, Size>("FloatSize");
		public static readonly DependencyProperty ControlBoxContentProperty = Dp.Register<BaseLayoutItem, object>("ControlBoxContent");
		public static readonly DependencyProperty TabCaptionProperty = Dp.Register<BaseLayoutItem, object>("TabCaption");
		public static readonly DependencyProperty ClosedProperty = Dp.Register<BaseLayoutItem, bool>("Closed");

		private LayoutGroup _parent;

		public object Caption { get { return GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }

		public ImageSource CaptionImage { get { return (ImageSource)GetValue(CaptionImageProperty); } set { SetValue(CaptionImageProperty, value); } }

		public DataTemplate CaptionTemplate { get { return (DataTemplate)GetValue(CaptionTemplateProperty); } set { SetValue(CaptionTemplateProperty, value); } }

		public bool ShowCaption { get { return (bool)GetValue(ShowCaptionProperty); } set { SetValue(ShowCaptionProperty, value); } }

		public bool AllowClose { get { return (bool)GetValue(AllowCloseProperty); } set { SetValue(AllowCloseProperty, value); } }

		public bool AllowDock { get { return (bool)GetValue(AllowDockProperty); } set { SetValue(AllowDockProperty, value); } }

		public bool AllowFloat { get { return (bool)GetValue(AllowFloatProperty); } set { SetValue(AllowFloatProperty, value); } }

		public bool AllowHide { get { return (bool)GetValue(AllowHideProperty); } set { SetValue(AllowHideProperty, value); } }

		public bool AllowDrag { get { return (bool)GetValue(AllowDragProperty); } set { SetValue(AllowDragProperty, value); } }

		public bool AllowMove { get { return (bool)GetValue(AllowMoveProperty); } set { SetValue(AllowMoveProperty, value); } }

		public GridLength ItemWidth { get { return (GridLength)GetValue(ItemWidthProperty); } set { SetValue(ItemWidthProperty, value); } }

		public GridLength ItemHeight { get { return (GridLength)GetValue(ItemHeightProperty); } set { SetValue(ItemHeightProperty, value); } }

		public Size FloatSize { get { return (Size)GetValue(FloatSizeProperty); } set { SetValue(FloatSizeProperty, value); } }

		public object ControlBoxContent { get { return GetValue(ControlBoxContentProperty); } set { SetValue(ControlBoxContentProperty, value); } }

		public object TabCaption { get { return GetValue(TabCaptionProperty); } set { SetValue(TabCaptionProperty, value); } }

		public bool Closed { get { return (bool)GetValue(ClosedProperty); } set { SetValue(ClosedProperty, value); } }

		public bool AllowDockToDocumentGroup { get; set; } = true;

		public bool ShowBorder { get; set; } = true;

		public ICommand CloseCommand { get; set; }

		public ClosingBehavior ClosingBehavior { get; set; }

		public string HeaderBarContainerControlName { get; set; }

		public bool IsAutoHidden { get; internal set; }

		public bool IsActive { get; internal set; }

		public bool IsFloating
		{
			get
			{
				for (LayoutGroup group = _parent; group != null; group = group.Parent)
				{
					if (group is FloatGroup)
						return true;
				}
				return false;
			}
		}

		public bool IsSelectedItem
		{
			get { return _parent == null || !(_parent is TabbedGroup) || _parent.SelectedItem == this; }
		}

		public bool IsTabPage { get { return _parent is TabbedGroup; } }

		public new LayoutGroup Parent
		{
			get { return _parent; }
			internal set
			{
				_parent = value;
				OnParentChanged();
			}
		}

		protected virtual void OnParentChanged()
		{
		}

		private static void OnItemSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			LayoutGroup parent = ((BaseLayoutItem)d)._parent;
			if (parent != null)
				parent.Arrange();
		}
	}

	public class ContentItem : BaseLayoutItem
	{
	}

	public class LayoutPanel : ContentItem
	{
	}

	public class DocumentPanel : LayoutPanel
	{
		public static readonly DependencyProperty MDIStateProperty = Dp.Attached<DocumentPanel, MDIState>("MDIState");
		public static readonly DependencyProperty RestoreBoundsProperty = Dp.Attached<DocumentPanel, Rect>("RestoreBounds");

		public static MDIState GetMDIState(DependencyObject obj)
		{
			return (MDIState)obj.GetValue(MDIStateProperty);
		}

		public static void SetMDIState(DependencyObject obj, MDIState value)
		{
			obj.SetValue(MDIStateProperty, value);
		}

		public static Rect GetRestoreBounds(DependencyObject obj)
		{
			return (Rect)obj.GetValue(RestoreBoundsProperty);
		}

		public static void SetRestoreBounds(DependencyObject obj, Rect value)
		{
			obj.SetValue(RestoreBoundsProperty, value);
		}
	}

	/// <summary>A group of layout items, laid out side by side in its orientation.</summary>
	[ContentProperty("Items")]
	public class LayoutGroup : BaseLayoutItem
	{
		public static readonly DependencyProperty OrientationProperty = Dp.Register<LayoutGroup, Orientation>("Orientation", Orientation.Horizontal, (d, e) => ((LayoutGroup)d).Arrange());
		public static readonly DependencyProperty SelectedTabIndexProperty = Dp.Register<LayoutGroup, int>("SelectedTabIndex", 0, (d, e) => ((LayoutGroup)d).OnSelectedTabIndexChanged());

		public LayoutGroup()
		{
			Items = new BaseLayoutItemCollection();
			Items.CollectionChanged += (sender, e) =>
			{
				if (e.OldItems != null)
				{
					foreach (BaseLayoutItem item in e.OldItems)
						item.Parent = null;
				}
				if (e.NewItems != null)
				{
					foreach (BaseLayoutItem item in e.NewItems)
						item.Parent = this;
				}
				Arrange();
			};
		}

		public BaseLayoutItemCollection Items { get; }

		public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }

		public int SelectedTabIndex { get { return (int)GetValue(SelectedTabIndexProperty); } set { SetValue(SelectedTabIndexProperty, value); } }

		public bool? AllowSplitters { get; set; } = true;

		public bool DestroyOnClosingChildren { get; set; } = true;

		public BaseLayoutItem SelectedItem
		{
			get { return SelectedTabIndex >= 0 && SelectedTabIndex < Items.Count ? Items[SelectedTabIndex] : null; }
		}

		public void Add(BaseLayoutItem item)
		{
			Items.Add(item);
		}

		public bool Remove(BaseLayoutItem item)
		{
			return Items.Remove(item);
		}

		/// <summary>
		/// No splitters are placed between the items here, whatever AllowSplitters holds.
		/// DevExpress layout groups show splitters that let the user resize neighbouring items.
		/// </summary>
		internal virtual void Arrange()
		{
			System.Windows.Controls.Grid grid = new System.Windows.Controls.Grid();
			bool horizontal = Orientation == Orientation.Horizontal;
			for (int i = 0; i < Items.Count; i++)
			{
				BaseLayoutItem item = Items[i];
				Detach(item);
				if (horizontal)
				{
					grid.ColumnDefinitions.Add(new ColumnDefinition { Width = item.ItemWidth });
					System.Windows.Controls.Grid.SetColumn(item, i);
				}
				else
				{
					grid.RowDefinitions.Add(new RowDefinition { Height = item.ItemHeight });
					System.Windows.Controls.Grid.SetRow(item, i);
				}
				grid.Children.Add(item);
			}
			Content = grid;
		}

		internal virtual void OnSelectedTabIndexChanged()
		{
		}

		internal static void Detach(BaseLayoutItem item)
		{
			Panel panel = VisualTreeHelper.GetParent(item) as Panel ?? LogicalTreeHelper.GetParent(item) as Panel;
			if (panel != null)
				panel.Children.Remove(item);
			TabItem tab = LogicalTreeHelper.GetParent(item) as TabItem;
			if (tab != null)
				tab.Content = null;
		}
	}

	/// <summary>A group that shows its items as tabs.</summary>
	public class TabbedGroup : LayoutGroup
	{
		private TabControl _tabs;

		internal override void Arrange()
		{
			_tabs = new TabControl();
			foreach (BaseLayoutItem item in Items)
			{
				Detach(item);
				_tabs.Items.Add(new TabItem { Header = item.TabCaption ?? item.Caption, Content = item });
			}
			_tabs.SelectedIndex = Math.Min(SelectedTabIndex, Items.Count - 1);
			_tabs.SelectionChanged += (sender, e) =>
			{
				if (e.OriginalSource == _tabs)
					SelectedTabIndex = _tabs.SelectedIndex;
			};
			Content = _tabs;
		}

		internal override void OnSelectedTabIndexChanged()
		{
			if (_tabs != null && _tabs.SelectedIndex != SelectedTabIndex)
				_tabs.SelectedIndex = SelectedTabIndex;
		}
	}

	public class DocumentGroup : TabbedGroup
	{
		public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
	}

	public class FloatGroup : LayoutGroup
	{
		public static readonly DependencyProperty FloatLocationProperty = Dp.Register<FloatGroup, Point>("FloatLocation");

		public Point FloatLocation { get { return (Point)GetValue(FloatLocationProperty); } set { SetValue(FloatLocationProperty, value); } }

		public bool IsMaximized { get; set; }

		public bool IsOpen { get; set; } = true;

		public bool ShouldRestoreOnActivate { get; set; }
	}

	public class AutoHideGroup : LayoutGroup
	{
		public static readonly DependencyProperty DockTypeProperty = Dp.Register<AutoHideGroup, Dock>("DockType", Dock.Left);
		public static readonly DependencyProperty AutoHideSizeProperty = Dp.Register<AutoHideGroup, Size>("AutoHideSize");

		public Dock DockType { get { return (Dock)GetValue(DockTypeProperty); } set { SetValue(DockTypeProperty, value); } }

		public Size AutoHideSize { get { return (Size)GetValue(AutoHideSizeProperty); } set { SetValue(AutoHideSizeProperty, value); } }
	}

	/// <summary>Moves the manager's items: activates, closes, hides, floats and docks them, and raises its events.</summary>
	public class DockController
	{
		private readonly DockLayoutManager _manager;

		internal DockController(DockLayoutManager manager)
		{
			_manager = manager;
		}

		public BaseLayoutItem ActiveItem { get; private set; }

		public void Activate(BaseLayoutItem item)
		{
			Activate(item, true);
		}

		/// <summary>
		/// Only DockItemActivated is raised here, after the change, so a handler cannot cancel
		/// activation. DevExpress also raises a cancellable DockItemActivating event first.
		/// </summary>
		public void Activate(BaseLayoutItem item, bool focus)
		{
			if (item == null)
				return;
			LayoutGroup parent = item.Parent;
			if (parent != null)
				parent.SelectedTabIndex = parent.Items.IndexOf(item);
			if (ActiveItem != null)
				ActiveItem.IsActive = false;
			ActiveItem = item;
			item.IsActive = true;
			if (focus)
				item.Focus();
			_manager.Raise(new DockItemActivatedEventArgs(item));
		}

		public bool Close(BaseLayoutItem item)
		{
			if (item == null)
				return false;
			ItemCancelEventArgs closing = new ItemCancelEventArgs(DockLayoutManager.DockItemClosingEvent, item);
			_manager.Raise(closing);
			if (closing.Cancel)
				return false;
			RemoveFromParent(item);
			item.Closed = true;
			LayoutPanel panel = item as LayoutPanel;
			if (panel != null && _manager.ClosingBehavior != ClosingBehavior.ImmediatelyRemove && item.ClosingBehavior != ClosingBehavior.ImmediatelyRemove)
				_manager.ClosedPanels.Add(panel);
			if (ActiveItem == item)
				ActiveItem = null;
			_manager.Raise(new DockItemClosedEventArgs(item));
			return true;
		}

		public bool Hide(BaseLayoutItem item)
		{
			return Hide(item, System.Windows.Controls.Dock.Left);
		}

		public bool Hide(BaseLayoutItem item, System.Windows.Controls.Dock dock)
		{
			if (item == null)
				return false;
			RemoveFromParent(item);
			AutoHideGroup group = _manager.AutoHideGroups.FirstOrDefault(g => g.DockType == dock);
			if (group == null)
			{
				group = new AutoHideGroup { DockType = dock };
				_manager.AutoHideGroups.Add(group);
			}
			group.Add(item);
			item.IsAutoHidden = true;
			return true;
		}

		public FloatGroup Float(BaseLayoutItem item)
		{
			if (item == null || !StartOperation(item, DockOperation.Float))
				return null;
			RemoveFromParent(item);
			FloatGroup group = new FloatGroup { FloatSize = item.FloatSize };
			group.Add(item);
			_manager.FloatGroups.Add(group);
			return group;
		}

		public bool Dock(BaseLayoutItem item)
		{
			if (item == null || !StartOperation(item, DockOperation.Dock))
				return false;
			RemoveFromParent(item);
			item.IsAutoHidden = false;
			EnsureRoot().Add(item);
			return true;
		}

		public bool Insert(LayoutGroup group, BaseLayoutItem item, int index)
		{
			if (group == null || item == null)
				return false;
			RemoveFromParent(item);
			group.Items.Insert(Math.Max(0, Math.Min(index, group.Items.Count)), item);
			return true;
		}

		/// <summary>
		/// The type argument is ignored here, and the new panel is always appended at the end of
		/// the layout root. DevExpress docks the new panel at the given side of the manager.
		/// </summary>
		public LayoutPanel AddPanel(DockType type)
		{
			LayoutPanel panel = _manager.CreateLayoutPanelCore();
			EnsureRoot().Add(panel);
			return panel;
		}

		/// <summary>
		/// Here Left and Top only insert the group first and every other type appends it, without
		/// changing the root's orientation. DevExpress docks the new group at the given side.
		/// </summary>
		public DocumentGroup AddDocumentGroup(DockType type)
		{
			DocumentGroup group = new DocumentGroup();
			LayoutGroup root = EnsureRoot();
			if (type == DockType.Left || type == DockType.Top)
				root.Items.Insert(0, group);
			else
				root.Add(group);
			return group;
		}

		public DocumentPanel AddDocumentPanel(DocumentGroup group)
		{
			DocumentPanel panel = new DocumentPanel();
			group.Add(panel);
			return panel;
		}

		public bool RemovePanel(LayoutPanel panel)
		{
			bool removed = RemoveFromParent(panel) | _manager.ClosedPanels.Remove(panel);
			return removed;
		}

		private bool StartOperation(BaseLayoutItem item, DockOperation operation)
		{
			DockOperationStartingEventArgs e = new DockOperationStartingEventArgs(item, operation);
			_manager.Raise(e);
			return !e.Cancel;
		}

		private LayoutGroup EnsureRoot()
		{
			if (_manager.LayoutRoot == null)
				_manager.LayoutRoot = new LayoutGroup();
			return _manager.LayoutRoot;
		}

		private bool RemoveFromParent(BaseLayoutItem item)
		{
			LayoutGroup parent = item.Parent;
			if (parent == null)
				return false;
			parent.Remove(item);
			FloatGroup floatGroup = parent as FloatGroup;
			if (floatGroup != null && floatGroup.Items.Count == 0)
				_manager.FloatGroups.Remove(floatGroup);
			AutoHideGroup autoHideGroup = parent as AutoHideGroup;
			if (autoHideGroup != null && autoHideGroup.Items.Count == 0)
				_manager.AutoHideGroups.Remove(autoHideGroup);
			return true;
		}
	}

	/// <summary>The dock layout manager: shows its layout root and keeps its floating groups and closed panels.</summary>
	[ContentProperty("LayoutRoot")]
	public class DockLayoutManager : ContentControl, IDisposable
	{
		/// <summary>
		/// Of these events the stub raises only DockItemActivated, DockItemClosing, DockItemClosed,
		/// DockOperationStarting (for Float and Dock alone) and ShowingMenu. The start-docking,
		/// docking, end-docking, expanded and dock-hint events are never raised, whereas DevExpress
		/// raises them while items are dragged, docked and expanded.
		/// </summary>
		public static readonly RoutedEvent DockItemActivatedEvent = EventManager.RegisterRoutedEvent("DockItemActivated", RoutingStrategy.Direct, typeof(DockItemActivatedEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockItemClosingEvent = EventManager.RegisterRoutedEvent("DockItemClosing", RoutingStrategy.Direct, typeof(DockItemCancelEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockItemClosedEvent = EventManager.RegisterRoutedEvent("DockItemClosed", RoutingStrategy.Direct, typeof(DockItemClosedEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockItemStartDockingEvent = EventManager.RegisterRoutedEvent("DockItemStartDocking", RoutingStrategy.Direct, typeof(DockItemCancelEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockItemDockingEvent = EventManager.RegisterRoutedEvent("DockItemDocking", RoutingStrategy.Direct, typeof(DockItemDockingEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockItemEndDockingEvent = EventManager.RegisterRoutedEvent("DockItemEndDocking", RoutingStrategy.Direct, typeof(DockItemDockingEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockItemExpandedEvent = EventManager.RegisterRoutedEvent("DockItemExpanded", RoutingStrategy.Direct, typeof(DockItemExpandedEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent DockOperationStartingEvent = EventManager.RegisterRoutedEvent("DockOperationStarting", RoutingStrategy.Direct, typeof(DockOperationStartingEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent ShowingDockHintsEvent = EventManager.RegisterRoutedEvent("ShowingDockHints", RoutingStrategy.Direct, typeof(ShowingDockHintsEventHandler), typeof(DockLayoutManager));
		public static readonly RoutedEvent ShowingMenuEvent = EventManager.RegisterRoutedEvent("ShowingMenu", RoutingStrategy.Direct, typeof(ShowingMenuEventHandler), typeof(DockLayoutManager));
		public static readonly DependencyProperty LayoutRootProperty = Dp.Register<DockLayoutManager, LayoutGroup>("LayoutRoot", null, (d, e) => ((DockLayoutManager)d).Content = e.NewValue);
		public static readonly DependencyProperty DockLayoutManagerProperty = DependencyProperty.RegisterAttached("DockLayoutManager", typeof(DockLayoutManager), typeof(DockLayoutManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		private Window _ownerWindow;

		public DockLayoutManager()
		{
			FloatGroups = new FloatGroupCollection();
			AutoHideGroups = new AutoHideGroupCollection();
			ClosedPanels = new ObservableCollection<LayoutPanel>();
			DockController = new DockController(this);
			SetValue(DockLayoutManagerProperty, this);
			Loaded += (sender, e) =>
			{
				_ownerWindow = Window.GetWindow(this);
				if (_ownerWindow != null)
				{
					_ownerWindow.PreviewKeyDown += OwnerWindowPreviewKeyDown;
					_ownerWindow.PreviewKeyUp += OwnerWindowPreviewKeyUp;
				}
				OnLoaded();
			};
			// Only the event is raised here, for any right-click inside the manager, and the Menu
			// is never opened even when Show stays true. DevExpress opens its context menu for a
			// layout item unless a handler sets Show to false.
			PreviewMouseRightButtonUp += (sender, e) =>
			{
				ShowingMenuEventArgs menu = new ShowingMenuEventArgs(e.OriginalSource as DependencyObject);
				Raise(menu);
			};
		}

		public event DockItemActivatedEventHandler DockItemActivated { add { AddHandler(DockItemActivatedEvent, value); } remove { RemoveHandler(DockItemActivatedEvent, value); } }

		public event DockItemCancelEventHandler DockItemClosing { add { AddHandler(DockItemClosingEvent, value); } remove { RemoveHandler(DockItemClosingEvent, value); } }

		public event DockItemClosedEventHandler DockItemClosed { add { AddHandler(DockItemClosedEvent, value); } remove { RemoveHandler(DockItemClosedEvent, value); } }

		public event DockItemCancelEventHandler DockItemStartDocking { add { AddHandler(DockItemStartDockingEvent, value); } remove { RemoveHandler(DockItemStartDockingEvent, value); } }

		public event DockItemDockingEventHandler DockItemDocking { add { AddHandler(DockItemDockingEvent, value); } remove { RemoveHandler(DockItemDockingEvent, value); } }

		public event DockItemDockingEventHandler DockItemEndDocking { add { AddHandler(DockItemEndDockingEvent, value); } remove { RemoveHandler(DockItemEndDockingEvent, value); } }

		public event DockItemExpandedEventHandler DockItemExpanded { add { AddHandler(DockItemExpandedEvent, value); } remove { RemoveHandler(DockItemExpandedEvent, value); } }

		public event DockOperationStartingEventHandler DockOperationStarting { add { AddHandler(DockOperationStartingEvent, value); } remove { RemoveHandler(DockOperationStartingEvent, value); } }

		public event ShowingDockHintsEventHandler ShowingDockHints { add { AddHandler(ShowingDockHintsEvent, value); } remove { RemoveHandler(ShowingDockHintsEvent, value); } }

		public event ShowingMenuEventHandler ShowingMenu { add { AddHandler(ShowingMenuEvent, value); } remove { RemoveHandler(ShowingMenuEvent, value); } }

		public LayoutGroup LayoutRoot { get { return (LayoutGroup)GetValue(LayoutRootProperty); } set { SetValue(LayoutRootProperty, value); } }

		public FloatGroupCollection FloatGroups { get; }

		public AutoHideGroupCollection AutoHideGroups { get; }

		public ObservableCollection<LayoutPanel> ClosedPanels { get; }

		public DockController DockController { get; private set; }

		public ClosedPanelsBarVisibility ClosedPanelsBarVisibility { get; set; }

		public ClosingBehavior ClosingBehavior { get; set; }

		public FloatingMode FloatingMode { get; set; }

		public bool IsDisposing { get; private set; }

		public static DockLayoutManager GetDockLayoutManager(DependencyObject obj)
		{
			return (DockLayoutManager)obj.GetValue(DockLayoutManagerProperty);
		}

		public void BringToFront(BaseLayoutItem item)
		{
			DockController.Activate(item);
		}

		public void SaveLayoutToStream(Stream stream)
		{
			LayoutStore.Save(stream, AllItems(), BaseLayoutItem.ItemWidthProperty, BaseLayoutItem.ItemHeightProperty, BaseLayoutItem.FloatSizeProperty, BaseLayoutItem.CaptionProperty);
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			LayoutStore.Restore(stream, AllItems());
		}

		public void Dispose()
		{
			if (IsDisposing)
				return;
			IsDisposing = true;
			if (_ownerWindow != null)
			{
				_ownerWindow.PreviewKeyDown -= OwnerWindowPreviewKeyDown;
				_ownerWindow.PreviewKeyUp -= OwnerWindowPreviewKeyUp;
			}
			OnDispose();
		}

		protected virtual void OnDispose()
		{
		}

		protected virtual void OnLoaded()
		{
		}

		protected virtual void FloatingWindowsReposition()
		{
		}

		protected virtual void OwnerWindowPreviewKeyDown(object sender, KeyEventArgs e)
		{
		}

		protected virtual void OwnerWindowPreviewKeyUp(object sender, KeyEventArgs e)
		{
		}

		protected virtual LayoutPanel CreateLayoutPanel()
		{
			return new LayoutPanel();
		}

		protected virtual ISerializationController CreateSerializationController()
		{
			return new SerializationController(this);
		}

		internal LayoutPanel CreateLayoutPanelCore()
		{
			return CreateLayoutPanel();
		}

		internal void Raise(RoutedEventArgs e)
		{
			RaiseEvent(e);
		}

		internal IEnumerable<BaseLayoutItem> AllItems()
		{
			IEnumerable<LayoutGroup> roots = new LayoutGroup[] { LayoutRoot }.Concat(FloatGroups).Concat(AutoHideGroups).Where(g => g != null);
			return roots.SelectMany(Flatten).Concat(ClosedPanels);
		}

		private static IEnumerable<BaseLayoutItem> Flatten(BaseLayoutItem item)
		{
			yield return item;
			LayoutGroup group = item as LayoutGroup;
			if (group == null)
				yield break;
			foreach (BaseLayoutItem child in group.Items.ToList())
			{
				foreach (BaseLayoutItem descendant in Flatten(child))
					yield return descendant;
			}
		}
	}

	/// <summary>Creates the items that a saved layout names.</summary>
	public class SerializationController : ISerializationController
	{
		public SerializationController(DockLayoutManager container)
		{
			Container = container;
		}

		protected DockLayoutManager Container { get; private set; }

		protected virtual BaseLayoutItem CreateItemByType(XtraPropertyInfo info, string typeStr)
		{
			switch (typeStr)
			{
				case "LayoutPanel": return new LayoutPanel();
				case "DocumentPanel": return new DocumentPanel();
				case "LayoutGroup": return new LayoutGroup();
				case "TabbedGroup": return new TabbedGroup();
				case "DocumentGroup": return new DocumentGroup();
				case "FloatGroup": return new FloatGroup();
				case "AutoHideGroup": return new AutoHideGroup();
				default: return null;
			}
		}
	}

	public class FloatingPaneWindow : Window
	{
	}

	public static class LayoutItemsHelper
	{
		public static DockLayoutManager GetDockLayoutManager(DependencyObject obj)
		{
			return DockLayoutManager.GetDockLayoutManager(obj);
		}
	}

	/// <summary>Tells whether an item's header lies on a screen.</summary>
	public static class ScreenBoundsChecker
	{
		public static bool IsDockItemHeaderOnScreen(DependencyObject item, Rect bounds)
		{
			Rect screen = new Rect(SystemParameters.VirtualScreenLeft, SystemParameters.VirtualScreenTop, SystemParameters.VirtualScreenWidth, SystemParameters.VirtualScreenHeight);
			return screen.IntersectsWith(new Rect(bounds.X, bounds.Y, Math.Max(bounds.Width, 1), Math.Min(Math.Max(bounds.Height, 1), 24)));
		}
	}
}

namespace DevExpress.Xpf.Docking.Platform
{
	using DevExpress.Xpf.Docking;

	/// <summary>Fits a floating window's bounds to the screen.</summary>
	public static class WindowHelper
	{
		public static Rect GetMaximizeBounds(DependencyObject owner, Rect bounds)
		{
			return new Rect(SystemParameters.WorkArea.TopLeft, SystemParameters.WorkArea.Size);
		}

		public static Rect CheckScreenBounds(DependencyObject owner, Rect bounds)
		{
			Rect screen = SystemParameters.WorkArea;
			double width = Math.Min(bounds.Width, screen.Width);
			double height = Math.Min(bounds.Height, screen.Height);
			double x = Math.Max(screen.Left, Math.Min(bounds.X, screen.Right - width));
			double y = Math.Max(screen.Top, Math.Min(bounds.Y, screen.Bottom - height));
			return new Rect(x, y, width, height);
		}
	}

}

namespace DevExpress.Xpf.Layout.Core
{
	public enum DockType
	{
		None,
		Left,
		Top,
		Right,
		Bottom,
		Fill
	}
}

namespace DevExpress.Xpf.Docking.Base
{
	using DevExpress.Xpf.Docking;
	using DevExpress.Xpf.Layout.Core;

	public class ItemContextMenu : DevExpress.Xpf.Bars.PopupMenu
	{
	}

	public enum ClosedPanelsBarVisibility
	{
		Default,
		Auto,
		Manual,
		Never
	}

	public enum DockOperation
	{
		Dock,
		Float,
		Close,
		Hide,
		Restore,
		Move,
		Resize
	}

	public enum DockHint
	{
		AutoHideLeft,
		AutoHideTop,
		AutoHideRight,
		AutoHideBottom,
		Center,
		SideLeft,
		SideTop,
		SideRight,
		SideBottom
	}

	public delegate void DockItemActivatedEventHandler(object sender, DockItemActivatedEventArgs e);

	public delegate void DockItemCancelEventHandler(object sender, ItemCancelEventArgs e);

	public delegate void DockItemClosedEventHandler(object sender, DockItemClosedEventArgs e);

	public delegate void DockItemDockingEventHandler(object sender, DockItemDockingEventArgs e);

	public delegate void DockItemExpandedEventHandler(object sender, DockItemExpandedEventArgs e);

	public delegate void DockOperationStartingEventHandler(object sender, DockOperationStartingEventArgs e);

	public delegate void ShowingDockHintsEventHandler(object sender, ShowingDockHintsEventArgs e);

	public delegate void ShowingMenuEventHandler(object sender, ShowingMenuEventArgs e);

	public class ItemEventArgs : RoutedEventArgs
	{
		public ItemEventArgs(RoutedEvent routedEvent, BaseLayoutItem item)
			: base(routedEvent)
		{
			Item = item;
		}

		public BaseLayoutItem Item { get; private set; }
	}

	public class ItemCancelEventArgs : ItemEventArgs
	{
		public ItemCancelEventArgs(RoutedEvent routedEvent, BaseLayoutItem item)
			: base(routedEvent, item)
		{
		}

		public bool Cancel { get; set; }
	}

	public class DockItemActivatedEventArgs : ItemEventArgs
	{
		public DockItemActivatedEventArgs(BaseLayoutItem item)
			: base(DockLayoutManager.DockItemActivatedEvent, item)
		{
		}
	}

	public class DockItemClosedEventArgs : ItemEventArgs
	{
		public DockItemClosedEventArgs(BaseLayoutItem item)
			: base(DockLayoutManager.DockItemClosedEvent, item)
		{
		}
	}

	public class DockItemExpandedEventArgs : ItemEventArgs
	{
		public DockItemExpandedEventArgs(BaseLayoutItem item)
			: base(DockLayoutManager.DockItemExpandedEvent, item)
		{
		}
	}

	public class DockItemDockingEventArgs : ItemCancelEventArgs
	{
		public DockItemDockingEventArgs(RoutedEvent routedEvent, BaseLayoutItem item, BaseLayoutItem dockTarget, DockType dockType)
			: base(routedEvent, item)
		{
			DockTarget = dockTarget;
			DockType = dockType;
		}

		public BaseLayoutItem DockTarget { get; private set; }

		public DockType DockType { get; private set; }
	}

	public class DockOperationStartingEventArgs : ItemCancelEventArgs
	{
		public DockOperationStartingEventArgs(BaseLayoutItem item, DockOperation dockOperation)
			: base(DockLayoutManager.DockOperationStartingEvent, item)
		{
			DockOperation = dockOperation;
		}

		public DockOperation DockOperation { get; private set; }
	}

	public class ShowingDockHintsEventArgs : RoutedEventArgs
	{
		private readonly HashSet<DockHint> _disabled = new HashSet<DockHint>();

		public ShowingDockHintsEventArgs(BaseLayoutItem draggingSource)
			: base(DockLayoutManager.ShowingDockHintsEvent)
		{
			DraggingSource = draggingSource;
		}

		public BaseLayoutItem DraggingSource { get; private set; }

		public void Disable(DockHint hint)
		{
			_disabled.Add(hint);
		}

		public bool IsDisabled(DockHint hint)
		{
			return _disabled.Contains(hint);
		}
	}

	public class ShowingMenuEventArgs : RoutedEventArgs
	{
		public ShowingMenuEventArgs(DependencyObject targetElement)
			: base(DockLayoutManager.ShowingMenuEvent)
		{
			TargetElement = targetElement;
			Menu = new ItemContextMenu();
			ActionList = new List<object>();
			Show = true;
		}

		public DependencyObject TargetElement { get; private set; }

		public DevExpress.Xpf.Bars.PopupMenu Menu { get; internal set; }

		public List<object> ActionList { get; }

		public bool Show { get; set; }
	}
}

namespace DevExpress.Xpf.Docking.VisualElements
{
	public class TabbedPaneItem : ContentControl
	{
	}

	public class GroupPane : ContentControl
	{
	}

	public class TemplatedCaptionControl : ContentControl
	{
	}
}
