// Stands in for DevExpress (DevExpress.Xpf.Editors): the editors that the project uses. Each holds its value in
// EditValue and raises EditValueChanging/EditValueChanged when it changes; text editors edit through a WPF TextBox,
// popup editors open a WPF Popup, the check editor a CheckBox and the track bar a Slider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Xpf.Editors.EditStrategy;
using DevExpress.Xpf.Editors.Popups;

namespace DevExpress.Xpf.Editors
{
	public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

	public delegate void EditValueChangingEventHandler(object sender, EditValueChangingEventArgs e);

	public delegate void SpinEventHandler(object sender, SpinEventArgs e);

	public delegate void OpenPopupEventHandler(object sender, OpenPopupEventArgs e);

	public delegate void ClosePopupEventHandler(object sender, ClosePopupEventArgs e);

	public class EditValueChangedEventArgs : RoutedEventArgs
	{
		public EditValueChangedEventArgs(object oldValue, object newValue)
			: base(BaseEdit.EditValueChangedEvent)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; private set; }

		public object NewValue { get; private set; }
	}

	public class EditValueChangingEventArgs : EditValueChangedEventArgs
	{
		public EditValueChangingEventArgs(object oldValue, object newValue)
			: base(oldValue, newValue)
		{
			RoutedEvent = BaseEdit.EditValueChangingEvent;
		}

		public bool IsCancel { get; set; }
	}

	public class SpinEventArgs : RoutedEventArgs
	{
		public SpinEventArgs(bool isSpinUp)
			: base(TextEditBase.SpinEvent)
		{
			IsSpinUp = isSpinUp;
		}

		public bool IsSpinUp { get; private set; }
	}

	public class OpenPopupEventArgs : RoutedEventArgs
	{
		public OpenPopupEventArgs()
			: base(PopupBaseEdit.PopupOpeningEvent)
		{
		}

		public bool Cancel { get; set; }
	}

	public class ClosePopupEventArgs : RoutedEventArgs
	{
		public ClosePopupEventArgs(PopupCloseMode closeMode)
			: base(PopupBaseEdit.PopupClosedEvent)
		{
			CloseMode = closeMode;
		}

		public PopupCloseMode CloseMode { get; private set; }
	}

	public enum ContentDisplayMode
	{
		None,
		Value,
		Content
	}

	public enum MaskType
	{
		None,
		Simple,
		Regular,
		RegEx,
		Numeric,
		DateTime,
		DateTimeAdvancingCaret
	}

	public enum EditorPlacement
	{
		None,
		EditBox,
		Popup
	}

	public enum GlyphKind
	{
		None,
		User,
		Regular,
		Cancel,
		Apply,
		DropDown
	}

	public enum FilterCondition
	{
		Default,
		StartsWith,
		Contains,
		Equals
	}

	public enum PopupCloseMode
	{
		Normal,
		Cancel
	}

	/// <summary>The base of every editor: its value is EditValue; changes are announced by routed events.</summary>
	public class BaseEdit : ContentControl
	{
		public static readonly RoutedEvent EditValueChangedEvent = EventManager.RegisterRoutedEvent("EditValueChanged", RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(BaseEdit));
		public static readonly RoutedEvent EditValueChangingEvent = EventManager.RegisterRoutedEvent("EditValueChanging", RoutingStrategy.Bubble, typeof(EditValueChangingEventHandler), typeof(BaseEdit));
		public static readonly RoutedEvent EditorActivatedEvent = EventManager.RegisterRoutedEvent("EditorActivated", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(BaseEdit));
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged, CoerceEditValue));
		public static readonly DependencyProperty AllowNullInputProperty = Dp.Register<BaseEdit, bool>("AllowNullInput", true);
		public static readonly DependencyProperty NullTextProperty = Dp.Register<BaseEdit, string>("NullText");
		public static readonly DependencyProperty NullValueProperty = Dp.Register<BaseEdit, object>("NullValue");
		public static readonly DependencyProperty IsReadOnlyProperty = Dp.Register<BaseEdit, bool>("IsReadOnly");
		/// <summary>
		/// ShowEditorButtons is stored but never read in this stub, so editor buttons stay visible
		/// when it is false; DevExpress hides an editor's buttons in that case.
		/// </summary>
		public static readonly DependencyProperty ShowEditorButtonsProperty = Dp.Register<BaseEdit, bool>("ShowEditorButtons", true);
		public static readonly DependencyProperty DisplayFormatStringProperty = Dp.Register<BaseEdit, string>("DisplayFormatString");
		public static readonly DependencyProperty IsPrintingModeProperty = Dp.Attached<BaseEdit, bool>("IsPrintingMode");
		public static readonly DependencyProperty OwnerEditProperty = DependencyProperty.RegisterAttached("OwnerEdit", typeof(BaseEdit), typeof(BaseEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		private bool _cancelling;
		private EditStrategyBase _editStrategy;

		public BaseEdit()
		{
			SetOwnerEdit(this, this);
		}

		public event EditValueChangedEventHandler EditValueChanged
		{
			add { AddHandler(EditValueChangedEvent, value); }
			remove { RemoveHandler(EditValueChangedEvent, value); }
		}

		public event EditValueChangingEventHandler EditValueChanging
		{
			add { AddHandler(EditValueChangingEvent, value); }
			remove { RemoveHandler(EditValueChangingEvent, value); }
		}

		public event RoutedEventHandler EditorActivated
		{
			add { AddHandler(EditorActivatedEvent, value); }
			remove { RemoveHandler(EditorActivatedEvent, value); }
		}

		public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }

		public bool AllowNullInput { get { return (bool)GetValue(AllowNullInputProperty); } set { SetValue(AllowNullInputProperty, value); } }

		public string NullText { get { return (string)GetValue(NullTextProperty); } set { SetValue(NullTextProperty, value); } }

		public object NullValue { get { return GetValue(NullValueProperty); } set { SetValue(NullValueProperty, value); } }

		public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }

		public bool ShowEditorButtons { get { return (bool)GetValue(ShowEditorButtonsProperty); } set { SetValue(ShowEditorButtonsProperty, value); } }

		public string DisplayFormatString { get { return (string)GetValue(DisplayFormatStringProperty); } set { SetValue(DisplayFormatStringProperty, value); } }

		public IValueConverter DisplayTextConverter { get; set; }

		public bool HasValidationError { get; protected set; }

		public virtual string DisplayText
		{
			get
			{
				object value = EditValue;
				if (DisplayTextConverter != null)
					return Convert.ToString(DisplayTextConverter.Convert(value, typeof(string), null, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
				if (value == null)
					return NullText ?? string.Empty;
				if (!string.IsNullOrEmpty(DisplayFormatString))
					return string.Format(CultureInfo.CurrentCulture, DisplayFormatString.Contains("{") ? DisplayFormatString : "{0:" + DisplayFormatString + "}", value);
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			}
		}

		public EditStrategyBase EditStrategy
		{
			get { return _editStrategy ?? (_editStrategy = CreateEditStrategy()); }
		}

		public static bool GetIsPrintingMode(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsPrintingModeProperty);
		}

		public static void SetIsPrintingMode(DependencyObject obj, bool value)
		{
			obj.SetValue(IsPrintingModeProperty, value);
		}

		public static BaseEdit GetOwnerEdit(DependencyObject obj)
		{
			return (BaseEdit)obj.GetValue(OwnerEditProperty);
		}

		public static void SetOwnerEdit(DependencyObject obj, BaseEdit value)
		{
			obj.SetValue(OwnerEditProperty, value);
		}

		public virtual bool DoValidate()
		{
			HasValidationError = EditValue == null && !AllowNullInput;
			return !HasValidationError;
		}

		public void FocusEditCore()
		{
			Focus();
		}

		protected virtual EditStrategyBase CreateEditStrategy()
		{
			return new EditStrategyBase(this);
		}

		protected virtual void OnEditValueChanged(object oldValue, object newValue)
		{
		}

		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			if (e.NewFocus == this)
				RaiseEvent(new RoutedEventArgs(EditorActivatedEvent, this));
		}

		private static object CoerceEditValue(DependencyObject d, object value)
		{
			BaseEdit edit = (BaseEdit)d;
			if (edit._cancelling)
				return value;
			object oldValue = edit.EditValue;
			if (Equals(oldValue, value))
				return value;
			EditValueChangingEventArgs e = new EditValueChangingEventArgs(oldValue, value);
			edit.RaiseEvent(e);
			return e.IsCancel ? oldValue : value;
		}

		private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BaseEdit edit = (BaseEdit)d;
			edit.OnEditValueChanged(e.OldValue, e.NewValue);
			edit.RaiseEvent(new EditValueChangedEventArgs(e.OldValue, e.NewValue));
		}
	}

	/// <summary>An editor that edits its value as text in a WPF TextBox, next to its buttons.</summary>
	public class TextEditBase : BaseEdit
	{
		public static readonly RoutedEvent SpinEvent = EventManager.RegisterRoutedEvent("Spin", RoutingStrategy.Bubble, typeof(SpinEventHandler), typeof(TextEditBase));
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextEditBase), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));
		public static readonly DependencyProperty MaskProperty = Dp.Register<TextEditBase, string>("Mask", null, OnFormatChanged);
		public static readonly DependencyProperty MaskTypeProperty = Dp.Register<TextEditBase, MaskType>("MaskType", MaskType.None, OnFormatChanged);
		public static readonly DependencyProperty MaskUseAsDisplayFormatProperty = Dp.Register<TextEditBase, bool>("MaskUseAsDisplayFormat", false, OnFormatChanged);
		public static readonly DependencyProperty TextWrappingProperty = Dp.Register<TextEditBase, TextWrapping>("TextWrapping", TextWrapping.NoWrap);
		public static readonly DependencyProperty MaxLengthProperty = Dp.Register<TextEditBase, int>("MaxLength");
		public static readonly DependencyProperty CharacterCasingProperty = Dp.Register<TextEditBase, CharacterCasing>("CharacterCasing");
		public static readonly DependencyProperty BorderTemplateProperty = Dp.Register<TextEditBase, ControlTemplate>("BorderTemplate");

		private readonly TextBox _editCore = new TextBox();
		private bool _syncing;

		public TextEditBase()
		{
			_editCore.SetBinding(TextBox.TextProperty, new Binding("Text") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			_editCore.SetBinding(TextBox.IsReadOnlyProperty, new Binding("IsReadOnly") { Source = this });
			_editCore.SetBinding(TextBox.MaxLengthProperty, new Binding("MaxLength") { Source = this });
			_editCore.SetBinding(TextBox.CharacterCasingProperty, new Binding("CharacterCasing") { Source = this });
			_editCore.SetBinding(TextBox.TextWrappingProperty, new Binding("TextWrapping") { Source = this });
			EditorPanel = new DockPanel { LastChildFill = true };
			EditorPanel.Children.Add(_editCore);
			Content = EditorPanel;
			Focusable = false;
		}

		public event SpinEventHandler Spin
		{
			add { AddHandler(SpinEvent, value); }
			remove { RemoveHandler(SpinEvent, value); }
		}

		public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }

		public string Mask { get { return (string)GetValue(MaskProperty); } set { SetValue(MaskProperty, value); } }

		public MaskType MaskType { get { return (MaskType)GetValue(MaskTypeProperty); } set { SetValue(MaskTypeProperty, value); } }

		public bool MaskUseAsDisplayFormat { get { return (bool)GetValue(MaskUseAsDisplayFormatProperty); } set { SetValue(MaskUseAsDisplayFormatProperty, value); } }

		public CultureInfo MaskCulture { get; set; }

		public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }

		public int MaxLength { get { return (int)GetValue(MaxLengthProperty); } set { SetValue(MaxLengthProperty, value); } }

		public CharacterCasing CharacterCasing { get { return (CharacterCasing)GetValue(CharacterCasingProperty); } set { SetValue(CharacterCasingProperty, value); } }

		public ControlTemplate BorderTemplate { get { return (ControlTemplate)GetValue(BorderTemplateProperty); } set { SetValue(BorderTemplateProperty, value); } }

		public int SelectionStart { get { return _editCore.SelectionStart; } set { _editCore.SelectionStart = value; } }

		public int SelectionLength { get { return _editCore.SelectionLength; } set { _editCore.SelectionLength = value; } }

		public override string DisplayText
		{
			get { return EditValue == null ? base.DisplayText : FormatValue(EditValue); }
		}

		internal DockPanel EditorPanel { get; private set; }

		internal TextBox EditCore { get { return _editCore; } }

		internal CultureInfo Culture { get { return MaskCulture ?? CultureInfo.CurrentCulture; } }

		public void SelectAll()
		{
			_editCore.SelectAll();
		}

		public int GetCharacterIndexFromPoint(Point point, bool snapToText)
		{
			return _editCore.GetCharacterIndexFromPoint(TranslatePoint(point, _editCore), snapToText);
		}

		internal virtual string FormatValue(object value)
		{
			if (value == null)
				return string.Empty;
			string format = MaskUseAsDisplayFormat && !string.IsNullOrEmpty(Mask) && MaskType != MaskType.RegEx && MaskType != MaskType.Simple ? Mask : DisplayFormatString;
			IFormattable formattable = value as IFormattable;
			if (!string.IsNullOrEmpty(format) && formattable != null)
				return format.Contains("{") ? string.Format(Culture, format, value) : formattable.ToString(format, Culture);
			return Convert.ToString(value, Culture);
		}

		/// <summary>
		/// This stub does not enforce masks. The text box accepts any input, Numeric and DateTime
		/// text is only parsed, and a failed parse keeps the old value, whereas DevExpress limits
		/// typing to what the mask allows.
		/// </summary>
		internal virtual object ParseText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return AllowNullInput ? NullValue : EditValue;
			if (MaskType == MaskType.Numeric)
			{
				decimal number;
				if (decimal.TryParse(text, NumberStyles.Any, Culture, out number))
					return number;
				return EditValue;
			}
			if (MaskType == MaskType.DateTime || MaskType == MaskType.DateTimeAdvancingCaret)
			{
				DateTime date;
				if (DateTime.TryParse(text, Culture, DateTimeStyles.None, out date))
					return date;
				return EditValue;
			}
			return text;
		}

		protected override void OnEditValueChanged(object oldValue, object newValue)
		{
			base.OnEditValueChanged(oldValue, newValue);
			if (_syncing)
				return;
			_syncing = true;
			Text = FormatValue(newValue);
			_syncing = false;
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (e.Key == Key.Up || e.Key == Key.Down)
				RaiseEvent(new SpinEventArgs(e.Key == Key.Up));
		}

		private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextEditBase edit = (TextEditBase)d;
			if (edit._syncing)
				return;
			edit._syncing = true;
			edit.EditValue = edit.ParseText((string)e.NewValue);
			edit._syncing = false;
		}

		private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextEditBase edit = (TextEditBase)d;
			edit._syncing = true;
			edit.Text = edit.FormatValue(edit.EditValue);
			edit._syncing = false;
		}
	}

	public class TextEdit : TextEditBase
	{
	}

	/// <summary>
	/// Here this is a plain text editor that shows its text as typed, unlike the DevExpress
	/// password editor, which hides the characters.
	/// </summary>
	public class PasswordBoxEdit : TextEditBase
	{
	}

	public class ButtonInfoCollection : ObservableCollection<ButtonInfo>
	{
	}

	/// <summary>A button of a button editor.</summary>
	public class ButtonInfo : Button
	{
		public static readonly DependencyProperty GlyphKindProperty = Dp.Register<ButtonInfo, GlyphKind>("GlyphKind", GlyphKind.Regular);

		public GlyphKind GlyphKind { get { return (GlyphKind)GetValue(GlyphKindProperty); } set { SetValue(GlyphKindProperty, value); } }
	}

	/// <summary>A text editor with buttons on its right.</summary>
	public class ButtonEdit : TextEdit
	{
		public static readonly DependencyProperty AllowDefaultButtonProperty = Dp.Register<ButtonEdit, bool>("AllowDefaultButton", true);
		public static readonly DependencyProperty IsTextEditableProperty = Dp.Register<ButtonEdit, bool>("IsTextEditable", true, OnIsTextEditableChanged);
		/// <summary>
		/// NullValueButtonPlacement and ShowClearButton are stored but never read in this stub, so
		/// no clear button ever appears; in DevExpress, they add a button that clears the value.
		/// </summary>
		public static readonly DependencyProperty NullValueButtonPlacementProperty = Dp.Register<ButtonEdit, EditorPlacement?>("NullValueButtonPlacement");
		public static readonly DependencyProperty ShowClearButtonProperty = Dp.Register<ButtonEdit, bool>("ShowClearButton");

		private readonly StackPanel _buttonsPanel = new StackPanel { Orientation = Orientation.Horizontal };

		public ButtonEdit()
		{
			Buttons = new ButtonInfoCollection();
			Buttons.CollectionChanged += (sender, e) => RefreshButtons();
			DockPanel.SetDock(_buttonsPanel, Dock.Right);
			EditorPanel.Children.Insert(0, _buttonsPanel);
		}

		public ButtonInfoCollection Buttons { get; }

		public bool AllowDefaultButton { get { return (bool)GetValue(AllowDefaultButtonProperty); } set { SetValue(AllowDefaultButtonProperty, value); } }

		public bool IsTextEditable { get { return (bool)GetValue(IsTextEditableProperty); } set { SetValue(IsTextEditableProperty, value); } }

		public EditorPlacement? NullValueButtonPlacement { get { return (EditorPlacement?)GetValue(NullValueButtonPlacementProperty); } set { SetValue(NullValueButtonPlacementProperty, value); } }

		public bool ShowClearButton { get { return (bool)GetValue(ShowClearButtonProperty); } set { SetValue(ShowClearButtonProperty, value); } }

		public IList<ButtonInfo> RightButtons
		{
			get { return Buttons.ToList(); }
			set
			{
				Buttons.Clear();
				foreach (ButtonInfo button in value)
					Buttons.Add(button);
			}
		}

		internal StackPanel ButtonsPanel { get { return _buttonsPanel; } }

		private void RefreshButtons()
		{
			_buttonsPanel.Children.Clear();
			foreach (ButtonInfo button in Buttons)
			{
				Panel parent = button.Parent as Panel;
				if (parent != null)
					parent.Children.Remove(button);
				_buttonsPanel.Children.Add(button);
			}
		}

		private static void OnIsTextEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ButtonEdit edit = (ButtonEdit)d;
			edit.EditCore.IsReadOnly = !(bool)e.NewValue;
		}
	}

	/// <summary>A button editor whose default button opens a popup that shows PopupContentTemplate.</summary>
	public class PopupBaseEdit : ButtonEdit
	{
		public static readonly RoutedEvent PopupOpeningEvent = EventManager.RegisterRoutedEvent("PopupOpening", RoutingStrategy.Direct, typeof(OpenPopupEventHandler), typeof(PopupBaseEdit));
		public static readonly RoutedEvent PopupOpenedEvent = EventManager.RegisterRoutedEvent("PopupOpened", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(PopupBaseEdit));
		public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Direct, typeof(ClosePopupEventHandler), typeof(PopupBaseEdit));
		public static readonly DependencyProperty PopupContentTemplateProperty = Dp.Register<PopupBaseEdit, ControlTemplate>("PopupContentTemplate", null, OnPopupContentTemplateChanged);
		public static readonly DependencyProperty IsPopupOpenProperty = Dp.Register<PopupBaseEdit, bool>("IsPopupOpen");

		private readonly EditorPopupBase _popup;
		private readonly ContentControl _popupContent = new ContentControl();

		public PopupBaseEdit()
		{
			_popup = new EditorPopupBase { PlacementTarget = this, StaysOpen = false, Child = new Border { Child = _popupContent, Background = System.Windows.SystemColors.WindowBrush } };
			_popup.Closed += (sender, e) => OnPopupClosed(PopupCloseMode.Normal);
			_popup.IsKeyboardFocusWithinChanged += (sender, e) => OnPopupIsKeyboardFocusWithinChanged(_popup);
			SetOwnerEdit(_popupContent, this);
			Button dropDown = new Button { Content = "\u25BE" };
			dropDown.Click += (sender, e) => { if (IsPopupOpen) ClosePopup(); else ShowPopup(); };
			dropDown.SetBinding(VisibilityProperty, new Binding("AllowDefaultButton") { Source = this, Converter = new BooleanToVisibilityConverter() });
			DockPanel.SetDock(dropDown, Dock.Right);
			EditorPanel.Children.Insert(0, dropDown);
		}

		public event OpenPopupEventHandler PopupOpening
		{
			add { AddHandler(PopupOpeningEvent, value); }
			remove { RemoveHandler(PopupOpeningEvent, value); }
		}

		public event RoutedEventHandler PopupOpened
		{
			add { AddHandler(PopupOpenedEvent, value); }
			remove { RemoveHandler(PopupOpenedEvent, value); }
		}

		public event ClosePopupEventHandler PopupClosed
		{
			add { AddHandler(PopupClosedEvent, value); }
			remove { RemoveHandler(PopupClosedEvent, value); }
		}

		public ControlTemplate PopupContentTemplate { get { return (ControlTemplate)GetValue(PopupContentTemplateProperty); } set { SetValue(PopupContentTemplateProperty, value); } }

		public bool IsPopupOpen { get { return (bool)GetValue(IsPopupOpenProperty); } private set { SetValue(IsPopupOpenProperty, value); } }

		public EditorPopupBase Popup { get { return _popup; } }

		internal ContentControl PopupContent { get { return _popupContent; } }

		public void ShowPopup()
		{
			OpenPopupEventArgs e = new OpenPopupEventArgs();
			RaiseEvent(e);
			if (e.Cancel)
				return;
			_popup.IsOpen = true;
			IsPopupOpen = true;
			OnPopupOpenedInternal();
			RaiseEvent(new RoutedEventArgs(PopupOpenedEvent, this));
		}

		public void ClosePopup()
		{
			ClosePopup(PopupCloseMode.Normal);
		}

		public void ClosePopup(PopupCloseMode closeMode)
		{
			if (!IsPopupOpen)
				return;
			IsPopupOpen = false;
			_popup.IsOpen = false;
			OnPopupClosed(closeMode);
		}

		public virtual void Paste()
		{
			EditCore.Paste();
		}

		protected virtual void OnPopupOpenedInternal()
		{
		}

		protected virtual void OnPopupIsKeyboardFocusWithinChanged(EditorPopupBase popup)
		{
		}

		private void OnPopupClosed(PopupCloseMode closeMode)
		{
			bool wasOpen = IsPopupOpen || _popup.IsOpen;
			IsPopupOpen = false;
			if (wasOpen || closeMode == PopupCloseMode.Normal)
				RaiseEvent(new ClosePopupEventArgs(closeMode));
		}

		private static void OnPopupContentTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((PopupBaseEdit)d)._popupContent.Template = (ControlTemplate)e.NewValue;
		}
	}

	/// <summary>A popup editor that picks its value from its items in a list.</summary>
	public class ComboBoxEdit : PopupBaseEdit
	{
		public static readonly RoutedEvent SelectedIndexChangedEvent = EventManager.RegisterRoutedEvent("SelectedIndexChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ComboBoxEdit));
		public static readonly DependencyProperty ItemsSourceProperty = Dp.Register<ComboBoxEdit, IEnumerable>("ItemsSource");
		public static readonly DependencyProperty ItemTemplateProperty = Dp.Register<ComboBoxEdit, DataTemplate>("ItemTemplate");
		public static readonly DependencyProperty DisplayMemberProperty = Dp.Register<ComboBoxEdit, string>("DisplayMember");
		public static readonly DependencyProperty ValueMemberProperty = Dp.Register<ComboBoxEdit, string>("ValueMember");
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));
		public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// AutoComplete, IncrementalFiltering, FilterCondition and ShowAutoFilterRow are stored but
		/// never read in this stub, so typing neither completes nor filters the list as it does in
		/// DevExpress.
		/// </summary>
		public static readonly DependencyProperty AutoCompleteProperty = Dp.Register<ComboBoxEdit, bool>("AutoComplete");
		public static readonly DependencyProperty IncrementalFilteringProperty = Dp.Register<ComboBoxEdit, bool>("IncrementalFiltering");
		public static readonly DependencyProperty FilterConditionProperty = Dp.Register<ComboBoxEdit, FilterCondition>("FilterCondition");
		public static readonly DependencyProperty ShowAutoFilterRowProperty = Dp.Register<ComboBoxEdit, bool>("ShowAutoFilterRow");

		private readonly ListBox _list = new ListBox();
		private bool _selecting;

		public ComboBoxEdit()
		{
			SelectedItems = new ObservableCollection<object>();
			_list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ItemsSource") { Source = this });
			_list.SetBinding(ItemsControl.DisplayMemberPathProperty, new Binding("DisplayMember") { Source = this });
			_list.SetBinding(ItemsControl.ItemTemplateProperty, new Binding("ItemTemplate") { Source = this });
			_list.SetBinding(Selector.SelectedItemProperty, new Binding("SelectedItem") { Source = this, Mode = BindingMode.TwoWay });
			_list.SetBinding(Selector.SelectedIndexProperty, new Binding("SelectedIndex") { Source = this, Mode = BindingMode.TwoWay });
			_list.SelectionChanged += (sender, e) => { ClosePopup(); RaiseEvent(new RoutedEventArgs(SelectedIndexChangedEvent, this)); };
			PopupContent.Content = _list;
		}

		public event RoutedEventHandler SelectedIndexChanged
		{
			add { AddHandler(SelectedIndexChangedEvent, value); }
			remove { RemoveHandler(SelectedIndexChangedEvent, value); }
		}

		public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }

		public ItemCollection Items { get { return _list.Items; } }

		public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }

		public string DisplayMember { get { return (string)GetValue(DisplayMemberProperty); } set { SetValue(DisplayMemberProperty, value); } }

		public string ValueMember { get { return (string)GetValue(ValueMemberProperty); } set { SetValue(ValueMemberProperty, value); } }

		public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

		public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }

		public ObservableCollection<object> SelectedItems { get; }

		public bool AutoComplete { get { return (bool)GetValue(AutoCompleteProperty); } set { SetValue(AutoCompleteProperty, value); } }

		public bool IncrementalFiltering { get { return (bool)GetValue(IncrementalFilteringProperty); } set { SetValue(IncrementalFilteringProperty, value); } }

		public FilterCondition FilterCondition { get { return (FilterCondition)GetValue(FilterConditionProperty); } set { SetValue(FilterConditionProperty, value); } }

		public bool ShowAutoFilterRow { get { return (bool)GetValue(ShowAutoFilterRowProperty); } set { SetValue(ShowAutoFilterRowProperty, value); } }

		internal override string FormatValue(object value)
		{
			if (IsChecked && value is IEnumerable checkedItems)
				return string.Join(", ", checkedItems.Cast<object>().Select(i => Convert.ToString(GetMember(i, DisplayMember), Culture)));
			object item = SelectedItem ?? value;
			return GetMember(item, DisplayMember) is object display ? Convert.ToString(display, Culture) : base.FormatValue(value);
		}

		internal override object ParseText(string text)
		{
			return EditValue;
		}

		protected override void OnEditValueChanged(object oldValue, object newValue)
		{
			if (!_selecting)
			{
				_selecting = true;
				if (IsChecked)
					CheckItems(newValue as IEnumerable);
				else
					SelectedItem = _list.Items.Cast<object>().FirstOrDefault(i => Equals(GetMember(i, ValueMember), newValue));
				_selecting = false;
			}
			base.OnEditValueChanged(oldValue, newValue);
		}

		private static object GetMember(object item, string member)
		{
			if (item == null || string.IsNullOrEmpty(member))
				return item;
			System.ComponentModel.PropertyDescriptor property = System.ComponentModel.TypeDescriptor.GetProperties(item)[member];
			return property != null ? property.GetValue(item) : item;
		}

		private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ComboBoxEdit edit = (ComboBoxEdit)d;
			if (edit._selecting || edit.IsChecked)
				return;
			edit._selecting = true;
			edit.EditValue = GetMember(e.NewValue, edit.ValueMember);
			edit._selecting = false;
		}

		public static readonly DependencyProperty StyleSettingsProperty = Dp.Register<ComboBoxEdit, DependencyObject>("StyleSettings", null, OnStyleSettingsChanged);

		/// <summary>How the editor presents its items: CheckedComboBoxStyleSettings makes it a list of check boxes whose value is the list of ticked items.</summary>
		public DependencyObject StyleSettings { get { return (DependencyObject)GetValue(StyleSettingsProperty); } set { SetValue(StyleSettingsProperty, value); } }

		private bool IsChecked { get { return StyleSettings is CheckedComboBoxStyleSettings; } }

		private static void OnStyleSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ComboBoxEdit edit = (ComboBoxEdit)d;
			edit._list.SelectionMode = edit.IsChecked ? SelectionMode.Multiple : SelectionMode.Single;
			if (edit.IsChecked)
				edit._list.SelectionChanged += edit.OnCheckedItemsChanged;
		}

		private void OnCheckedItemsChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_selecting)
				return;
			_selecting = true;
			EditValue = _list.Items.Cast<object>().Where(i => _list.SelectedItems.Contains(i)).ToList();
			_selecting = false;
		}

		private void CheckItems(IEnumerable items)
		{
			List<object> values = items == null ? new List<object>() : items.Cast<object>().ToList();
			_list.SelectedItems.Clear();
			foreach (object item in _list.Items.Cast<object>().Where(i => values.Contains(i)))
				_list.SelectedItems.Add(item);
		}
	}

	/// <summary>The style of a combo box editor whose items are check boxes: its value is the list of the ticked items.</summary>
	public class CheckedComboBoxStyleSettings : DependencyObject
	{
	}

	/// <summary>A popup editor of a date, picked from a WPF Calendar.</summary>
	public class DateEdit : PopupBaseEdit
	{
		public static readonly DependencyProperty MinValueProperty = Dp.Register<DateEdit, DateTime?>("MinValue");
		public static readonly DependencyProperty MaxValueProperty = Dp.Register<DateEdit, DateTime?>("MaxValue");

		private readonly System.Windows.Controls.Calendar _calendar = new System.Windows.Controls.Calendar();

		public DateEdit()
		{
			MaskType = MaskType.DateTime;
			Mask = "d";
			MaskUseAsDisplayFormat = true;
			_calendar.SelectedDatesChanged += (sender, e) =>
			{
				if (_calendar.SelectedDate.HasValue && IsPopupOpen)
				{
					DateTime time = DateTime;
					EditValue = _calendar.SelectedDate.Value.Date + time.TimeOfDay;
					ClosePopup();
				}
			};
			PopupContent.Content = _calendar;
			PopupOpened += (sender, e) => _calendar.SelectedDate = EditValue as DateTime?;
		}

		public DateTime DateTime
		{
			get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
			set { EditValue = value; }
		}

		public DateTime? MinValue { get { return (DateTime?)GetValue(MinValueProperty); } set { SetValue(MinValueProperty, value); } }

		public DateTime? MaxValue { get { return (DateTime?)GetValue(MaxValueProperty); } set { SetValue(MaxValueProperty, value); } }

		public override bool DoValidate()
		{
			DateTime? value = EditValue as DateTime?;
			HasValidationError = (value == null && !AllowNullInput) || (value != null && ((MinValue != null && value < MinValue) || (MaxValue != null && value > MaxValue)));
			return !HasValidationError;
		}
	}

	/// <summary>A text editor of a number that the spin keys step up and down.</summary>
	public class SpinEdit : ButtonEdit
	{
		public static readonly DependencyProperty MinValueProperty = Dp.Register<SpinEdit, decimal?>("MinValue");
		public static readonly DependencyProperty MaxValueProperty = Dp.Register<SpinEdit, decimal?>("MaxValue");
		public static readonly DependencyProperty IncrementProperty = Dp.Register<SpinEdit, decimal>("Increment", 1m);

		/// <summary>
		/// This stub adds no spin buttons, so only the Up and Down keys spin the value; the
		/// DevExpress spin editor shows spin buttons.
		/// </summary>
		public SpinEdit()
		{
			MaskType = MaskType.Numeric;
			Spin += (sender, e) =>
			{
				if (!e.Handled)
					Value = Clamp(Value + (e.IsSpinUp ? Increment : -Increment));
			};
		}

		public decimal Value
		{
			get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.InvariantCulture); }
			set { EditValue = Clamp(value); }
		}

		public decimal? MinValue { get { return (decimal?)GetValue(MinValueProperty); } set { SetValue(MinValueProperty, value); } }

		public decimal? MaxValue { get { return (decimal?)GetValue(MaxValueProperty); } set { SetValue(MaxValueProperty, value); } }

		public decimal Increment { get { return (decimal)GetValue(IncrementProperty); } set { SetValue(IncrementProperty, value); } }

		public void Minimize()
		{
			if (MinValue.HasValue)
				Value = MinValue.Value;
		}

		public void Maximize()
		{
			if (MaxValue.HasValue)
				Value = MaxValue.Value;
		}

		private decimal Clamp(decimal value)
		{
			if (MinValue.HasValue && value < MinValue.Value)
				return MinValue.Value;
			if (MaxValue.HasValue && value > MaxValue.Value)
				return MaxValue.Value;
			return value;
		}
	}

	/// <summary>An editor of a check state, shown as a WPF CheckBox; EditValue follows IsChecked.</summary>
	public class CheckEdit : BaseEdit
	{
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsCheckedChanged));
		public static readonly DependencyProperty IsThreeStateProperty = Dp.Register<CheckEdit, bool>("IsThreeState");
		public static readonly DependencyProperty CommandProperty = Dp.Register<CheckEdit, ICommand>("Command");
		public static readonly DependencyProperty CommandParameterProperty = Dp.Register<CheckEdit, object>("CommandParameter");

		static CheckEdit()
		{
			FrameworkElementFactory box = new FrameworkElementFactory(typeof(CheckBox));
			box.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
			box.SetBinding(ToggleButton.IsThreeStateProperty, new Binding("IsThreeState") { RelativeSource = RelativeSource.TemplatedParent });
			box.SetBinding(ButtonBase.CommandProperty, new Binding("Command") { RelativeSource = RelativeSource.TemplatedParent });
			box.SetBinding(ButtonBase.CommandParameterProperty, new Binding("CommandParameter") { RelativeSource = RelativeSource.TemplatedParent });
			box.SetBinding(ContentControl.ContentProperty, new Binding("Content") { RelativeSource = RelativeSource.TemplatedParent });
			box.SetBinding(UIElement.IsEnabledProperty, new Binding("IsReadOnly") { RelativeSource = RelativeSource.TemplatedParent, Converter = new NotConverter() });
			TemplateProperty.OverrideMetadata(typeof(CheckEdit), new FrameworkPropertyMetadata(new ControlTemplate(typeof(CheckEdit)) { VisualTree = box }));
		}

		public CheckEdit()
		{
			EditValue = false;
		}

		public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }

		public bool IsThreeState { get { return (bool)GetValue(IsThreeStateProperty); } set { SetValue(IsThreeStateProperty, value); } }

		public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }

		public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

		protected override void OnEditValueChanged(object oldValue, object newValue)
		{
			base.OnEditValueChanged(oldValue, newValue);
			bool? isChecked = newValue as bool?;
			if (!Equals(IsChecked, isChecked))
				IsChecked = isChecked;
		}

		private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CheckEdit edit = (CheckEdit)d;
			if (!Equals(edit.EditValue, e.NewValue))
				edit.EditValue = e.NewValue;
		}

		private sealed class NotConverter : IValueConverter
		{
			public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				return !(value is bool && (bool)value);
			}

			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
			{
				return !(value is bool && (bool)value);
			}
		}
	}

	/// <summary>The selected range of a range track bar.</summary>
	public class TrackBarEditRange
	{
		public TrackBarEditRange()
		{
		}

		public TrackBarEditRange(double selectionStart, double selectionEnd)
		{
			SelectionStart = selectionStart;
			SelectionEnd = selectionEnd;
		}

		public double SelectionStart { get; set; }

		public double SelectionEnd { get; set; }
	}

	public class TrackBarStyleSettings : DependencyObject
	{
	}

	public class TrackBarRangeStyleSettings : TrackBarStyleSettings
	{
	}

	/// <summary>An editor of a number, or of a range when its style settings say so, shown as a WPF Slider.</summary>
	public class TrackBarEdit : BaseEdit
	{
		public static readonly DependencyProperty MinimumProperty = Dp.Register<TrackBarEdit, double>("Minimum");
		public static readonly DependencyProperty MaximumProperty = Dp.Register<TrackBarEdit, double>("Maximum", 10d);
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(TrackBarEdit), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));
		public static readonly DependencyProperty SmallStepProperty = Dp.Register<TrackBarEdit, double>("SmallStep", 1d);
		public static readonly DependencyProperty LargeStepProperty = Dp.Register<TrackBarEdit, double>("LargeStep", 5d);
		public static readonly DependencyProperty TickFrequencyProperty = Dp.Register<TrackBarEdit, double>("TickFrequency", 1d);
		public static readonly DependencyProperty SelectionStartProperty = Dp.Register<TrackBarEdit, double>("SelectionStart", 0d, OnRangeChanged);
		public static readonly DependencyProperty SelectionEndProperty = Dp.Register<TrackBarEdit, double>("SelectionEnd", 0d, OnRangeChanged);
		public static readonly DependencyProperty StyleSettingsProperty = Dp.Register<TrackBarEdit, TrackBarStyleSettings>("StyleSettings");

		/// <summary>
		/// A single WPF Slider serves both modes in this stub, so in range mode it still has one
		/// thumb and only displays SelectionStart to SelectionEnd; a DevExpress range track bar
		/// gives the user two thumbs to drag.
		/// </summary>
		public TrackBarEdit()
		{
			Slider slider = new Slider { IsSelectionRangeEnabled = true };
			slider.SetBinding(RangeBase.MinimumProperty, new Binding("Minimum") { Source = this });
			slider.SetBinding(RangeBase.MaximumProperty, new Binding("Maximum") { Source = this });
			slider.SetBinding(RangeBase.ValueProperty, new Binding("Value") { Source = this, Mode = BindingMode.TwoWay });
			slider.SetBinding(RangeBase.SmallChangeProperty, new Binding("SmallStep") { Source = this });
			slider.SetBinding(RangeBase.LargeChangeProperty, new Binding("LargeStep") { Source = this });
			slider.SetBinding(Slider.TickFrequencyProperty, new Binding("TickFrequency") { Source = this });
			slider.SetBinding(Slider.SelectionStartProperty, new Binding("SelectionStart") { Source = this });
			slider.SetBinding(Slider.SelectionEndProperty, new Binding("SelectionEnd") { Source = this });
			Content = slider;
		}

		public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }

		public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }

		public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

		public double SmallStep { get { return (double)GetValue(SmallStepProperty); } set { SetValue(SmallStepProperty, value); } }

		public double LargeStep { get { return (double)GetValue(LargeStepProperty); } set { SetValue(LargeStepProperty, value); } }

		public double TickFrequency { get { return (double)GetValue(TickFrequencyProperty); } set { SetValue(TickFrequencyProperty, value); } }

		public double SelectionStart { get { return (double)GetValue(SelectionStartProperty); } set { SetValue(SelectionStartProperty, value); } }

		public double SelectionEnd { get { return (double)GetValue(SelectionEndProperty); } set { SetValue(SelectionEndProperty, value); } }

		public TrackBarStyleSettings StyleSettings { get { return (TrackBarStyleSettings)GetValue(StyleSettingsProperty); } set { SetValue(StyleSettingsProperty, value); } }

		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TrackBarEdit edit = (TrackBarEdit)d;
			if (!(edit.StyleSettings is TrackBarRangeStyleSettings))
				edit.EditValue = e.NewValue;
		}

		private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TrackBarEdit edit = (TrackBarEdit)d;
			if (edit.StyleSettings is TrackBarRangeStyleSettings)
				edit.EditValue = new TrackBarEditRange(edit.SelectionStart, edit.SelectionEnd);
		}
	}

	/// <summary>An editor that looks its value up in a list; the project's lookup controls derive from it.</summary>
	public class LookUpEditBase : ComboBoxEdit
	{
	}
}

namespace DevExpress.Xpf.Editors.Popups
{
	public class EditorPopupBase : System.Windows.Controls.Primitives.Popup
	{
	}
}

namespace DevExpress.Xpf.Editors.EditStrategy
{
	/// <summary>How an editor turns input into its value; the text strategy keeps the editor's text box in step.</summary>
	public class EditStrategyBase
	{
		public EditStrategyBase(BaseEdit editor)
		{
			Editor = editor;
		}

		protected BaseEdit Editor { get; private set; }

		public virtual void Paste()
		{
			TextEditBase textEdit = Editor as TextEditBase;
			if (textEdit != null)
				textEdit.EditCore.Paste();
		}

		public virtual void PreviewMouseDown(MouseButtonEventArgs e)
		{
		}

		public virtual void PreviewMouseUp(MouseButtonEventArgs e)
		{
		}
	}

	public class TextEditStrategy : EditStrategyBase
	{
		public TextEditStrategy(TextEditBase editor)
			: base(editor)
		{
			editor.EditCore.PreviewMouseDown += (sender, e) => PreviewMouseDown(e);
			editor.EditCore.PreviewMouseUp += (sender, e) => PreviewMouseUp(e);
			EditBox = new EditBoxWrapper(editor);
		}

		protected EditBoxWrapper EditBox { get; private set; }

		protected bool SkipEditCoreDisplayTextUpdate(string displayText)
		{
			return ((TextEditBase)Editor).EditCore.Text == displayText;
		}

		protected virtual void UpdateEditCoreTextInternal(string displayText)
		{
			((TextEditBase)Editor).EditCore.Text = displayText;
		}
	}

	/// <summary>The text box part of a text editor, as its edit strategy sees it.</summary>
	public class EditBoxWrapper
	{
		private readonly TextEditBase _editor;

		internal EditBoxWrapper(TextEditBase editor)
		{
			_editor = editor;
		}

		public object EditValue
		{
			get { return _editor.EditCore.Text; }
			set { _editor.EditCore.Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
		}
	}
}

namespace DevExpress.Xpf.Editors.Popups.Calendar
{
	/// <summary>The calendar of a date editor; a day cell's button carries its date.</summary>
	public class DateEditCalendarBase : System.Windows.Controls.Calendar
	{
		public static readonly DependencyProperty DateTimeProperty = Dp.Attached<DateEditCalendarBase, DateTime?>("DateTime");

		public static DateTime? GetDateTime(DependencyObject obj)
		{
			return (DateTime?)obj.GetValue(DateTimeProperty);
		}

		public static void SetDateTime(DependencyObject obj, DateTime? value)
		{
			obj.SetValue(DateTimeProperty, value);
		}

		protected virtual void OnDayCellButtonClick(Button button)
		{
			DateTime? date = GetDateTime(button);
			if (date.HasValue)
				SelectedDate = date;
		}
	}

	public class DateEditCalendar : DateEditCalendarBase
	{
	}
}
