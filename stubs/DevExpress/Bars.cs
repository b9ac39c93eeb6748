// Stands in for DevExpress (DevExpress.Xpf.Bars): the bar manager, its bars, items and item links. The manager shows
// its bars as WPF tool bars above its content; a link shows its item as a button that raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Core.Serialization;

namespace DevExpress.Xpf.Bars
{
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : RoutedEventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; private set; }

		public BarItemLink Link { get; private set; }
	}

	public enum BarContainerType
	{
		None,
		Top,
		Bottom,
		Left,
		Right,
		Floating
	}

	public enum BarItemAlignment
	{
		Default,
		Near,
		Far
	}

	public enum BarItemAutoSizeMode
	{
		None,
		Fill
	}

	[ContentProperty("Child")]
	public class BarManager : ContentControl
	{
		public static readonly DependencyProperty CreateStandardLayoutProperty = Dp.Register<BarManager, bool>("CreateStandardLayout");
		public static readonly DependencyProperty BarManagerProperty = DependencyProperty.RegisterAttached("BarManager", typeof(BarManager), typeof(BarManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		private readonly ToolBarTray _topTray = new ToolBarTray();
		private readonly ToolBarTray _bottomTray = new ToolBarTray();
		private readonly ContentPresenter _child = new ContentPresenter();

		public BarManager()
		{
			Items = new BarItemCollection(this);
			Bars = new BarCollection(this);
			RuntimeCustomizations = new List<RuntimePropertyCustomization>();
			DockPanel.SetDock(_topTray, Dock.Top);
			DockPanel.SetDock(_bottomTray, Dock.Bottom);
			DockPanel panel = new DockPanel();
			panel.Children.Add(_topTray);
			panel.Children.Add(_bottomTray);
			panel.Children.Add(_child);
			Content = panel;
			SetBarManager(this, this);
		}

		public static bool CheckBarItemNames { get; set; }

		public bool CreateStandardLayout { get { return (bool)GetValue(CreateStandardLayoutProperty); } set { SetValue(CreateStandardLayoutProperty, value); } }

		public object Child { get { return _child.Content; } set { _child.Content = value; } }

		public BarItemCollection Items { get; }

		public BarCollection Bars { get; }

		public List<RuntimePropertyCustomization> RuntimeCustomizations { get; }

		public static BarManager GetBarManager(DependencyObject obj)
		{
			for (DependencyObject current = obj; current != null; current = LogicalTreeHelper.GetParent(current) ?? (current is Visual ? VisualTreeHelper.GetParent(current) : null))
			{
				BarManager manager = current as BarManager ?? current.GetValue(BarManagerProperty) as BarManager;
				if (manager != null)
					return manager;
			}
			return null;
		}

		public static void SetBarManager(DependencyObject obj, BarManager value)
		{
			obj.SetValue(BarManagerProperty, value);
		}

		public void SaveLayoutToStream(Stream stream)
		{
			LayoutStore.Save(stream, Bars.Cast<DependencyObject>().Concat(Bars.SelectMany(b => b.ItemLinks)), Bar.VisibleProperty, BarItemLinkBase.IsVisibleProperty);
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			LayoutStore.Restore(stream, Bars.Cast<DependencyObject>().Concat(Bars.SelectMany(b => b.ItemLinks)));
		}

		internal BarItem FindItem(string name)
		{
			return Items.FirstOrDefault(i => i.Name == name);
		}

		internal void Attach(DependencyObject child)
		{
			child.SetValue(BarManagerProperty, this);
			AddLogicalChild(child);
		}

		internal void RefreshBars()
		{
			_topTray.ToolBars.Clear();
			_bottomTray.ToolBars.Clear();
			foreach (Bar bar in Bars.Where(b => b.Visible))
			{
				// Only a status bar or a Bottom dock goes to the lower tray; Left, Right and
				// Floating bars land in the top tray in this stub, unlike DevExpress, which docks
				// them on those sides or floats them.
				bool bottom = bar.IsStatusBar || (bar.DockInfo != null && bar.DockInfo.ContainerType == BarContainerType.Bottom);
				(bottom ? _bottomTray : _topTray).ToolBars.Add(bar.CreateToolBar());
			}
		}
	}

	public class BarItemCollection : ObservableCollection<BarItem>
	{
		private readonly BarManager _manager;

		internal BarItemCollection(BarManager manager)
		{
			_manager = manager;
		}

		/// <summary>The item of that name, or null.</summary>
		public BarItem this[string name] => this.FirstOrDefault(item => item.Name == name);

		protected override void InsertItem(int index, BarItem item)
		{
			base.InsertItem(index, item);
			_manager.Attach(item);
		}
	}

	public class BarCollection : ObservableCollection<Bar>
	{
		private readonly BarManager _manager;

		internal BarCollection(BarManager manager)
		{
			_manager = manager;
		}

		protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (Bar bar in e.NewItems)
					_manager.Attach(bar);
			}
			base.OnCollectionChanged(e);
			_manager.RefreshBars();
		}
	}

	/// <summary>An element that holds item links.</summary>
	[ContentProperty("ItemLinks")]
	public class BarItemLinkHolderBase : FrameworkContentElement
	{
		public static readonly DependencyProperty VisibleProperty = Dp.Register<BarItemLinkHolderBase, bool>("Visible", true, OnVisibleChanged);

		public BarItemLinkHolderBase()
		{
			ItemLinks = new BarItemLinkCollection();
		}

		public bool Visible { get { return (bool)GetValue(VisibleProperty); } set { SetValue(VisibleProperty, value); } }

		public BarItemLinkCollection ItemLinks { get; }

		public BarItemLinkCollection Items { get { return ItemLinks; } }

		public BarManager Manager { get { return BarManager.GetBarManager(this); } }

		internal virtual void OnVisibleChanged()
		{
		}

		private static void OnVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BarItemLinkHolderBase)d).OnVisibleChanged();
		}
	}

	public class Bar : BarItemLinkHolderBase
	{
		public static readonly DependencyProperty CaptionProperty = Dp.Register<Bar, string>("Caption");
		public static readonly DependencyProperty IsMainMenuProperty = Dp.Register<Bar, bool>("IsMainMenu");
		public static readonly DependencyProperty IsStatusBarProperty = Dp.Register<Bar, bool>("IsStatusBar", false, OnLayoutChanged);
		public static readonly DependencyProperty AllowCustomizationMenuProperty = Dp.Register<Bar, bool>("AllowCustomizationMenu", true);
		public static readonly DependencyProperty DockInfoProperty = Dp.Register<Bar, BarDockInfo>("DockInfo", null, OnLayoutChanged);
		public static readonly DependencyProperty UseWholeRowProperty = Dp.Register<Bar, DefaultBoolean>("UseWholeRow", DefaultBoolean.Default);

		public Bar()
		{
			ItemLinks.CollectionChanged += (sender, e) => RefreshManager();
		}

		public string Caption { get { return (string)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }

		public bool IsMainMenu { get { return (bool)GetValue(IsMainMenuProperty); } set { SetValue(IsMainMenuProperty, value); } }

		public bool IsStatusBar { get { return (bool)GetValue(IsStatusBarProperty); } set { SetValue(IsStatusBarProperty, value); } }

		public bool AllowCustomizationMenu { get { return (bool)GetValue(AllowCustomizationMenuProperty); } set { SetValue(AllowCustomizationMenuProperty, value); } }

		public BarDockInfo DockInfo { get { return (BarDockInfo)GetValue(DockInfoProperty); } set { SetValue(DockInfoProperty, value); } }

		public DefaultBoolean UseWholeRow { get { return (DefaultBoolean)GetValue(UseWholeRowProperty); } set { SetValue(UseWholeRowProperty, value); } }

		public DefaultBoolean AllowHide { get; set; }

		public DefaultBoolean AllowQuickCustomization { get; set; }

		public bool AllowCollapse { get; set; }

		public bool AllowRename { get; set; }

		public bool ShowDragWidget { get; set; }

		internal override void OnVisibleChanged()
		{
			RefreshManager();
		}

		private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((Bar)d).RefreshManager();
		}

		private void RefreshManager()
		{
			BarManager manager = BarManager.GetBarManager(this);
			if (manager != null)
				manager.RefreshBars();
		}

		internal ToolBar CreateToolBar()
		{
			ToolBar toolBar = new ToolBar { Header = IsMainMenu ? null : Caption };
			foreach (BarItemLinkBase link in ItemLinks.Where(l => l.IsVisible))
				toolBar.Items.Add(link.CreateControl(this));
			return toolBar;
		}
	}

	public class BarDockInfo : DependencyObject
	{
		public static readonly DependencyProperty ContainerTypeProperty = Dp.Register<BarDockInfo, BarContainerType>("ContainerType", BarContainerType.Top);

		public BarContainerType ContainerType { get { return (BarContainerType)GetValue(ContainerTypeProperty); } set { SetValue(ContainerTypeProperty, value); } }
	}

	public class BarItem : FrameworkContentElement, ICommandSource
	{
		public static readonly DependencyProperty ContentProperty = Dp.Register<BarItem, object>("Content");
		public static readonly DependencyProperty ContentTemplateProperty = Dp.Register<BarItem, DataTemplate>("ContentTemplate");
		public static readonly DependencyProperty CommandProperty = Dp.Register<BarItem, ICommand>("Command");
		public static readonly DependencyProperty CommandParameterProperty = Dp.Register<BarItem, object>("CommandParameter");
		public static readonly DependencyProperty CommandTargetProperty = Dp.Register<BarItem, IInputElement>("CommandTarget");
		public static readonly DependencyProperty GlyphProperty = Dp.Register<BarItem, ImageSource>("Glyph");
		public static readonly DependencyProperty HintProperty = Dp.Register<BarItem, object>("Hint");
		public static readonly DependencyProperty IsVisibleProperty = Dp.Register<BarItem, bool>("IsVisible", true);
		public static readonly DependencyProperty KeyGestureProperty = Dp.Register<BarItem, KeyGesture>("KeyGesture");
		public static readonly DependencyProperty AlignmentProperty = Dp.Register<BarItem, BarItemAlignment>("Alignment");

		public BarItem()
		{
			DataContextChanged += OnDataContextChanged;
		}

		public event ItemClickEventHandler ItemClick;

		public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

		public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

		public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }

		public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

		public IInputElement CommandTarget { get { return (IInputElement)GetValue(CommandTargetProperty); } set { SetValue(CommandTargetProperty, value); } }

		public ImageSource Glyph { get { return (ImageSource)GetValue(GlyphProperty); } set { SetValue(GlyphProperty, value); } }

		public Dock GlyphAlignment { get; set; }

		public object Hint { get { return GetValue(HintProperty); } set { SetValue(HintProperty, value); } }

		public bool IsVisible { get { return (bool)GetValue(IsVisibleProperty); } set { SetValue(IsVisibleProperty, value); } }

		public KeyGesture KeyGesture { get { return (KeyGesture)GetValue(KeyGestureProperty); } set { SetValue(KeyGestureProperty, value); } }

		public BarItemAlignment Alignment { get { return (BarItemAlignment)GetValue(AlignmentProperty); } set { SetValue(AlignmentProperty, value); } }

		protected virtual void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
		}

		internal virtual FrameworkElement CreateControl(BarItemLink link)
		{
			Button button = new Button { ToolTip = Hint };
			button.Content = Glyph != null && Content == null ? (object)new Image { Source = Glyph } : Content;
			button.ContentTemplate = ContentTemplate;
			button.Click += (sender, e) => OnClick(link);
			return button;
		}

		internal void OnClick(BarItemLink link)
		{
			PerformClick(link);
			ICommand command = Command;
			if (command != null && command.CanExecute(CommandParameter))
				command.Execute(CommandParameter);
		}

		protected virtual void PerformClick(BarItemLink link)
		{
			ItemClickEventHandler handler = ItemClick;
			if (handler != null)
				handler(this, new ItemClickEventArgs(this, link));
		}
	}

	public class BarButtonItem : BarItem
	{
	}

	public class BarCheckItem : BarItem
	{
		public static readonly DependencyProperty IsCheckedProperty = Dp.Register<BarCheckItem, bool?>("IsChecked", false, OnIsCheckedChanged);

		public event ItemClickEventHandler CheckedChanged;

		public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }

		public int GroupIndex { get; set; }

		public bool AllowUncheckInGroup { get; set; }

		public bool CloseSubMenuOnClick { get; set; }

		private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCheckItem item = (BarCheckItem)d;
			ItemClickEventHandler handler = item.CheckedChanged;
			if (handler != null)
				handler(item, new ItemClickEventArgs(item, null));
		}

		internal override FrameworkElement CreateControl(BarItemLink link)
		{
			ToggleButton button = new ToggleButton { Content = Content, ToolTip = Hint };
			button.SetBinding(ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding("IsChecked") { Source = this, Mode = System.Windows.Data.BindingMode.TwoWay });
			button.Click += (sender, e) => OnClick(link);
			return button;
		}
	}

	public class BarStaticItem : BarItem
	{
		public static readonly DependencyProperty AutoSizeModeProperty = Dp.Register<BarStaticItem, BarItemAutoSizeMode>("AutoSizeMode");
		public static readonly DependencyProperty ShowBorderProperty = Dp.Register<BarStaticItem, bool>("ShowBorder", true);

		public BarItemAutoSizeMode AutoSizeMode { get { return (BarItemAutoSizeMode)GetValue(AutoSizeModeProperty); } set { SetValue(AutoSizeModeProperty, value); } }

		public bool ShowBorder { get { return (bool)GetValue(ShowBorderProperty); } set { SetValue(ShowBorderProperty, value); } }

		internal override FrameworkElement CreateControl(BarItemLink link)
		{
			ContentControl control = new ContentControl { Content = Content ?? DataContext, ContentTemplate = ContentTemplate, ToolTip = Hint };
			return control;
		}
	}

	public class BarSubItem : BarItem
	{
		public BarSubItem()
		{
			ItemLinks = new BarItemLinkCollection();
		}

		public BarItemLinkCollection ItemLinks { get; }

		internal override FrameworkElement CreateControl(BarItemLink link)
		{
			Menu menu = new Menu();
			MenuItem menuItem = new MenuItem { Header = Content, ToolTip = Hint };
			foreach (BarItemLinkBase subLink in ItemLinks.Where(l => l.IsVisible))
				menuItem.Items.Add(subLink.CreateControl(null));
			menu.Items.Add(menuItem);
			return menu;
		}
	}

	public class BarSplitButtonItem : BarButtonItem
	{
		public object PopupControl { get; set; }
	}

	public class ToolbarListItem : BarItem
	{
	}

	public class BarItemLinkBase : FrameworkContentElement
	{
		public static readonly DependencyProperty IsVisibleProperty = Dp.Register<BarItemLinkBase, bool>("IsVisible", true);

		public bool IsVisible { get { return (bool)GetValue(IsVisibleProperty); } set { SetValue(IsVisibleProperty, value); } }

		public virtual BarItem Item
		{
			get { return null; }
			set { }
		}

		internal virtual FrameworkElement CreateControl(Bar bar)
		{
			return new Separator();
		}
	}

	public class BarItemLinkSeparator : BarItemLinkBase
	{
	}

	public class BarItemLink : BarItemLinkBase
	{
		public static readonly DependencyProperty BarItemNameProperty = Dp.Register<BarItemLink, string>("BarItemName");

		private BarItem _item;

		public string BarItemName { get { return (string)GetValue(BarItemNameProperty); } set { SetValue(BarItemNameProperty, value); } }

		public override BarItem Item
		{
			get
			{
				if (_item == null && BarItemName != null)
				{
					BarManager manager = BarManager.GetBarManager(this);
					if (manager != null)
						_item = manager.FindItem(BarItemName);
				}
				return _item;
			}
			set { _item = value; }
		}

		public BarItemLinkControl LinkControl { get; private set; }

		internal override FrameworkElement CreateControl(Bar bar)
		{
			BarItem item = Item;
			LinkControl = new BarItemLinkControl { IsOnBar = bar != null };
			if (item != null)
			{
				LinkControl.Content = item.CreateControl(this);
				LinkControl.Visibility = item.IsVisible ? Visibility.Visible : Visibility.Collapsed;
			}
			return LinkControl;
		}
	}

	public class BarItemLinkControl : ContentControl
	{
		public bool IsOnBar { get; internal set; }
	}

	public class BarButtonItemLink : BarItemLink
	{
	}

	public class BarCheckItemLink : BarItemLink
	{
	}

	public class BarStaticItemLink : BarItemLink
	{
	}

	public class BarSubItemLink : BarItemLink
	{
	}

	public class BarSplitButtonItemLink : BarButtonItemLink
	{
	}

	public class BarItemLinkCollection : ObservableCollection<BarItemLinkBase>
	{
		public BarItemLink Add(BarItem item)
		{
			BarItemLink link = CreateLink(item);
			Add(link);
			return link;
		}

		public void Insert(int index, BarItem item)
		{
			Insert(index, CreateLink(item));
		}

		// The link of the item's kind, carrying the item's name, as the callers look links up by kind and name.
		private static BarItemLink CreateLink(BarItem item)
		{
			BarItemLink link = item is BarButtonItem ? new BarButtonItemLink() : item is BarStaticItem ? new BarStaticItemLink() : new BarItemLink();
			link.Item = item;
			link.BarItemName = item?.Name;
			return link;
		}

		public bool Contains(BarItem item)
		{
			return this.Any(l => l.Item == item);
		}

		public BarItemLinkBase Find(Predicate<BarItemLinkBase> match)
		{
			return this.FirstOrDefault(l => match(l));
		}

		public void ForEach(Action<BarItemLinkBase> action)
		{
			foreach (BarItemLinkBase link in this.ToList())
				action(link);
		}
	}

	public class PopupMenu : ContextMenu
	{
		public PopupMenu()
		{
			ItemLinks = new BarItemLinkCollection();
		}

		public event CancelEventHandler Opening;

		public BarItemLinkCollection ItemLinks { get; }

		public void ShowPopup(UIElement placementTarget)
		{
			CancelEventArgs e = new CancelEventArgs();
			CancelEventHandler handler = Opening;
			if (handler != null)
				handler(this, e);
			if (e.Cancel)
				return;
			Items.Clear();
			foreach (BarItemLinkBase link in ItemLinks.Where(l => l.IsVisible))
				Items.Add(link.CreateControl(null));
			PlacementTarget = placementTarget;
			IsOpen = true;
		}

		public void ClosePopup()
		{
			IsOpen = false;
		}

		public void RemoveItem(BarItem item)
		{
			foreach (BarItemLinkBase link in ItemLinks.Where(l => l.Item == item).ToList())
				ItemLinks.Remove(link);
		}

		public IEnumerable<BarItem> GetItems()
		{
			return ItemLinks.Select(l => l.Item).Where(i => i != null).ToList();
		}
	}

	public class RemoveBarItemAndLinkAction
	{
		public string ItemName { get; set; }
	}

	public class RemoveBarItemAction
	{
		public string ItemName { get; set; }
	}
}
