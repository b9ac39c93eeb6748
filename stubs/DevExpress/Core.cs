// Stands in for DevExpress (DevExpress.Xpf.Core): the window, the tab control, theme names, tree helpers, the zero
// test of doubles and the layout serializer hooks that the project uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml.Linq;
using DevExpress.Xpf.Core.Serialization;

namespace DevExpress
{
	/// <summary>Registers the stand-in's dependency properties.</summary>
	internal static class Dp
	{
		public static DependencyProperty Register<TOwner, T>(string name, T defaultValue = default(T), PropertyChangedCallback changed = null)
		{
			return DependencyProperty.Register(name, typeof(T), typeof(TOwner), new FrameworkPropertyMetadata(defaultValue, changed));
		}

		public static DependencyProperty Attached<TOwner, T>(string name, T defaultValue = default(T), PropertyChangedCallback changed = null)
		{
			return DependencyProperty.RegisterAttached(name, typeof(T), typeof(TOwner), new FrameworkPropertyMetadata(defaultValue, changed));
		}
	}

	/// <summary>Writes and reads the layout of named elements: the values of the given properties, as XML.</summary>
	internal static class LayoutStore
	{
		public static void Save(Stream stream, IEnumerable<DependencyObject> elements, params DependencyProperty[] properties)
		{
			XElement root = new XElement("Layout");
			foreach (DependencyObject element in elements)
			{
				string name = DXSerializer.GetSerializationID(element) ?? (element.GetValue(FrameworkElement.NameProperty) as string);
				if (string.IsNullOrEmpty(name))
					continue;
				foreach (DependencyProperty property in properties.Where(p => p.OwnerType.IsInstanceOfType(element)))
				{
					if (!DXSerializer.Allows(element, property))
						continue;
					object value = element.GetValue(property);
					TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
					root.Add(new XElement("Property", new XAttribute("Element", name), new XAttribute("Name", property.Name),
						new XAttribute("Value", value == null ? string.Empty : converter.ConvertToInvariantString(value))));
				}
			}
			XDocument document = new XDocument(root);
			StreamWriter writer = new StreamWriter(stream);
			writer.Write(document.ToString());
			writer.Flush();
		}

		public static void Restore(Stream stream, IEnumerable<DependencyObject> elements)
		{
			XDocument document = XDocument.Load(stream);
			Dictionary<string, DependencyObject> byName = new Dictionary<string, DependencyObject>();
			foreach (DependencyObject element in elements)
			{
				string name = DXSerializer.GetSerializationID(element) ?? (element.GetValue(FrameworkElement.NameProperty) as string);
				if (!string.IsNullOrEmpty(name))
					byName[name] = element;
			}
			foreach (XElement item in document.Root.Elements("Property"))
			{
				DependencyObject element;
				if (!byName.TryGetValue((string)item.Attribute("Element"), out element))
					continue;
				DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromName((string)item.Attribute("Name"), element.GetType(), element.GetType());
				if (descriptor == null || !DXSerializer.Allows(element, descriptor.DependencyProperty))
					continue;
				string text = (string)item.Attribute("Value");
				object value = text.Length == 0 && !descriptor.PropertyType.IsValueType ? null : descriptor.Converter.ConvertFromInvariantString(text);
				element.SetValue(descriptor.DependencyProperty, value);
			}
		}
	}
}

namespace DevExpress.Xpf.Core
{
	public class DXWindow : Window
	{
		public DXWindow()
		{
			HeaderItems = new ObservableCollection<object>();
		}

		/// <summary>
		/// Items added here are kept but never displayed in this stub, unlike DevExpress, whose
		/// DXWindow shows them in its header.
		/// </summary>
		public ObservableCollection<object> HeaderItems { get; }

		public bool ShowIcon { get; set; }
	}

	public delegate void TabControlSelectionChangedEventHandler(object sender, TabControlSelectionChangedEventArgs e);

	public delegate void TabControlSelectionChangingEventHandler(object sender, TabControlSelectionChangingEventArgs e);

	/// <summary>A tab control whose SelectionChanging may cancel a change and whose SelectionChanged names the tabs.</summary>
	public class DXTabControl : TabControl
	{
		public static readonly new RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("DXSelectionChanged", RoutingStrategy.Direct, typeof(TabControlSelectionChangedEventHandler), typeof(DXTabControl));
		public static readonly RoutedEvent SelectionChangingEvent = EventManager.RegisterRoutedEvent("SelectionChanging", RoutingStrategy.Direct, typeof(TabControlSelectionChangingEventHandler), typeof(DXTabControl));
		public static readonly DependencyProperty ControlBoxRightTemplateProperty = Dp.Register<DXTabControl, DataTemplate>("ControlBoxRightTemplate");

		private bool _reverting;

		public new event TabControlSelectionChangedEventHandler SelectionChanged
		{
			add { AddHandler(SelectionChangedEvent, value); }
			remove { RemoveHandler(SelectionChangedEvent, value); }
		}

		public event TabControlSelectionChangingEventHandler SelectionChanging
		{
			add { AddHandler(SelectionChangingEvent, value); }
			remove { RemoveHandler(SelectionChangingEvent, value); }
		}

		public DataTemplate ControlBoxRightTemplate { get { return (DataTemplate)GetValue(ControlBoxRightTemplateProperty); } set { SetValue(ControlBoxRightTemplateProperty, value); } }

		public object SelectedItemContent
		{
			get
			{
				ContentControl item = SelectedItem as ContentControl;
				return item != null ? item.Content : SelectedContent;
			}
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			// SelectionChanging is raised here only after the base control has already moved the
			// selection, and a cancel moves it back, so the base SelectionChanged fires for both
			// moves; DevExpress raises SelectionChanging before the change takes place.
			if (_reverting || e.OriginalSource != this)
				return;
			object oldItem = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
			object newItem = e.AddedItems.Count > 0 ? e.AddedItems[0] : null;
			int oldIndex = oldItem == null ? -1 : Items.IndexOf(oldItem);
			TabControlSelectionChangingEventArgs changing = new TabControlSelectionChangingEventArgs(SelectionChangingEvent, oldIndex, SelectedIndex, oldItem, newItem);
			RaiseEvent(changing);
			if (changing.Cancel)
			{
				_reverting = true;
				SelectedIndex = oldIndex;
				_reverting = false;
				return;
			}
			RaiseEvent(new TabControlSelectionChangedEventArgs(SelectionChangedEvent, oldIndex, SelectedIndex, oldItem, newItem));
		}

		/// <summary>Hides the tab of the item; when it was selected, the first tab still shown is selected.</summary>
		public void HideTabItem(object item, bool raiseEvents)
		{
			UIElement tab = item as UIElement ?? ItemContainerGenerator.ContainerFromItem(item) as UIElement;
			if (tab == null)
				return;
			tab.Visibility = Visibility.Collapsed;
			if (SelectedItem == item)
				SelectedItem = Items.Cast<object>().FirstOrDefault(i => (i as UIElement ?? ItemContainerGenerator.ContainerFromItem(i) as UIElement)?.Visibility == Visibility.Visible);
		}
	}

	public class DXTabItem : TabItem
	{
	}

	public class TabControlSelectionChangedEventArgs : RoutedEventArgs
	{
		public TabControlSelectionChangedEventArgs(RoutedEvent routedEvent, int oldSelectedIndex, int newSelectedIndex, object oldSelectedItem, object newSelectedItem)
			: base(routedEvent)
		{
			OldSelectedIndex = oldSelectedIndex;
			NewSelectedIndex = newSelectedIndex;
			OldSelectedItem = oldSelectedItem;
			NewSelectedItem = newSelectedItem;
		}

		public int OldSelectedIndex { get; private set; }

		public int NewSelectedIndex { get; private set; }

		public object OldSelectedItem { get; private set; }

		public object NewSelectedItem { get; private set; }
	}

	public class TabControlSelectionChangingEventArgs : TabControlSelectionChangedEventArgs
	{
		public TabControlSelectionChangingEventArgs(RoutedEvent routedEvent, int oldSelectedIndex, int newSelectedIndex, object oldSelectedItem, object newSelectedItem)
			: base(routedEvent, oldSelectedIndex, newSelectedIndex, oldSelectedItem, newSelectedItem)
		{
		}

		public bool Cancel { get; set; }
	}

	public class CancelRoutedEventArgs : RoutedEventArgs
	{
		public CancelRoutedEventArgs(RoutedEvent routedEvent)
			: base(routedEvent)
		{
		}

		public bool Cancel { get; set; }
	}

	public delegate void CancelRoutedEventHandler(object sender, CancelRoutedEventArgs e);

	public enum BestFitMode
	{
		Default,
		AllRows,
		VisibleRows
	}

	/// <summary>Keeps the theme name it is given; the stand-in draws every element in plain WPF.</summary>
	public static class ThemeManager
	{
		public static readonly DependencyProperty ThemeNameProperty = Dp.Attached<DXWindow, string>("ThemeName", null);

		public static string GetThemeName(DependencyObject obj)
		{
			return (string)obj.GetValue(ThemeNameProperty);
		}

		public static void SetThemeName(DependencyObject obj, string value)
		{
			obj.SetValue(ThemeNameProperty, value);
		}
	}

	/// <summary>Keeps the application theme name it is given.</summary>
	public static class ApplicationThemeHelper
	{
		private static string _applicationThemeName = string.Empty;

		public static string ApplicationThemeName
		{
			get { return _applicationThemeName; }
			set { _applicationThemeName = value ?? string.Empty; }
		}
	}

	/// <summary>Gives the value set for true, false or null.</summary>
	public class BooleanToObjectConverter : IValueConverter
	{
		public object TrueValue { get; set; }

		public object FalseValue { get; set; }

		public object NullValue { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool)
				return (bool)value ? TrueValue : FalseValue;
			return NullValue;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (Equals(value, TrueValue))
				return true;
			if (Equals(value, FalseValue))
				return false;
			return null;
		}
	}
}

namespace DevExpress.Xpf.Core.Native
{
	public static class CollectionExtensions
	{
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			foreach (T item in items)
				collection.Add(item);
		}
	}

	public static class DoubleExtensions
	{
		// Sizes closer to zero than this are taken as zero.
		private const double _epsilon = 1e-10;

		public static bool IsZero(this double value)
		{
			return Math.Abs(value) < _epsilon;
		}
	}

	public static class LayoutHelper
	{
		public static FrameworkElement FindElementByName(FrameworkElement root, string name)
		{
			return VisualTreeEnumerator.Walk(root).OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);
		}

		public static T FindParentObject<T>(DependencyObject child) where T : class
		{
			for (DependencyObject current = child; current != null; current = GetParent(current))
			{
				T found = current as T;
				if (found != null)
					return found;
			}
			return null;
		}

		private static DependencyObject GetParent(DependencyObject obj)
		{
			DependencyObject parent = obj is Visual || obj is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(obj) : null;
			return parent ?? LogicalTreeHelper.GetParent(obj);
		}
	}

	public class ButtonChrome : ContentControl
	{
		public System.Windows.Controls.Primitives.ButtonBase Owner { get { return TemplatedParent as System.Windows.Controls.Primitives.ButtonBase; } }
	}

	/// <summary>Walks the visual tree below an element, depth first.</summary>
	public class VisualTreeEnumerator
	{
		private readonly IEnumerator<DependencyObject> _walk;

		public VisualTreeEnumerator(DependencyObject root)
		{
			_walk = Walk(root).GetEnumerator();
		}

		public DependencyObject Current { get { return _walk.Current; } }

		public bool MoveNext()
		{
			return _walk.MoveNext();
		}

		internal static IEnumerable<DependencyObject> Walk(DependencyObject root)
		{
			Stack<DependencyObject> stack = new Stack<DependencyObject>();
			stack.Push(root);
			while (stack.Count > 0)
			{
				DependencyObject current = stack.Pop();
				yield return current;
				if (!(current is Visual))
					continue;
				for (int i = VisualTreeHelper.GetChildrenCount(current) - 1; i >= 0; i--)
					stack.Push(VisualTreeHelper.GetChild(current, i));
			}
		}
	}
}

namespace DevExpress.Xpf.Core.Serialization
{
	public delegate void AllowPropertyEventHandler(object sender, AllowPropertyEventArgs e);

	public delegate void ResetPropertyEventHandler(object sender, ResetPropertyEventArgs e);

	public class AllowPropertyEventArgs : RoutedEventArgs
	{
		public AllowPropertyEventArgs(DependencyObject source, DependencyProperty property)
			: base(DXSerializer.AllowPropertyEvent, source)
		{
			DependencyProperty = property;
			Allow = true;
		}

		public DependencyProperty DependencyProperty { get; private set; }

		public bool Allow { get; set; }
	}

	public enum ResetPropertyMode
	{
		None,
		Default,
		Skip
	}

	public class ResetPropertyEventArgs : RoutedEventArgs
	{
		public ResetPropertyEventArgs(DependencyObject source, DependencyProperty property)
			: base(DXSerializer.ResetPropertyEvent, source)
		{
			DependencyProperty = property;
		}

		public DependencyProperty DependencyProperty { get; private set; }

		public ResetPropertyMode ResetPropertyMode { get; set; }
	}

	/// <summary>The layout serializer's events and the id under which an element's layout is stored.</summary>
	public static class DXSerializer
	{
		public static readonly RoutedEvent AllowPropertyEvent = EventManager.RegisterRoutedEvent("AllowProperty", RoutingStrategy.Direct, typeof(AllowPropertyEventHandler), typeof(DXSerializer));
		public static readonly RoutedEvent ResetPropertyEvent = EventManager.RegisterRoutedEvent("ResetProperty", RoutingStrategy.Direct, typeof(ResetPropertyEventHandler), typeof(DXSerializer));
		public static readonly DependencyProperty SerializationIDProperty = Dp.Attached<FrameworkElement, string>("SerializationID", null);

		public static string GetSerializationID(DependencyObject obj)
		{
			return (string)obj.GetValue(SerializationIDProperty);
		}

		public static void SetSerializationID(DependencyObject obj, string value)
		{
			obj.SetValue(SerializationIDProperty, value);
		}

		internal static bool Allows(DependencyObject element, DependencyProperty property)
		{
			AllowPropertyEventArgs e = new AllowPropertyEventArgs(element, property);
			UIElement uiElement = element as UIElement;
			ContentElement contentElement = element as ContentElement;
			if (uiElement != null)
				uiElement.RaiseEvent(e);
			else if (contentElement != null)
				contentElement.RaiseEvent(e);
			return e.Allow;
		}
	}

	public interface ISerializationController
	{
	}

	/// <summary>A run-time change of one property of one element, applied when asked.</summary>
	public class RuntimePropertyCustomization
	{
		private readonly DependencyObject _target;

		public RuntimePropertyCustomization(DependencyObject target)
		{
			_target = target;
		}

		public string PropertyName { get; set; }

		public object NewValue { get; set; }

		public bool Overwrite { get; set; }

		public void Apply(bool undo)
		{
			if (undo || _target == null || PropertyName == null)
				return;
			PropertyDescriptor property = TypeDescriptor.GetProperties(_target)[PropertyName];
			if (property != null && !property.IsReadOnly && (Overwrite || Equals(property.GetValue(_target), null)))
				property.SetValue(_target, NewValue);
		}
	}
}
