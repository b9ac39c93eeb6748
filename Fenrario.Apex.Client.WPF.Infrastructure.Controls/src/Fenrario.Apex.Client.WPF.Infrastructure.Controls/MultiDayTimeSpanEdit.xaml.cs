using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
	public partial class MultiDayTimeSpanEdit : UserControl
	{
		public static readonly DependencyProperty TimeSpanProperty = DependencyProperty.Register("TimeSpan", typeof(TimeSpan?), typeof(MultiDayTimeSpanEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public static readonly DependencyProperty MaskAllowNullInputProperty = DependencyProperty.Register("MaskAllowNullInput", typeof(bool), typeof(MultiDayTimeSpanEdit), new UIPropertyMetadata(false));
		public static readonly DependencyProperty AllowNegativeInputProperty = DependencyProperty.Register("AllowNegativeInput", typeof(bool), typeof(MultiDayTimeSpanEdit), new UIPropertyMetadata(false));
		public static readonly DependencyProperty NullTextProperty = DependencyProperty.Register("NullText", typeof(string), typeof(MultiDayTimeSpanEdit), new UIPropertyMetadata(""));

		/// <summary>
		/// Wires textEdit to this control's properties in code. Each binding uses Source = this, so
		/// none of them depends on the DataContext.
		/// </summary>
		public MultiDayTimeSpanEdit()
		{
			InitializeComponent();
			// This points textEdit's own relative bindings at this control instead of an inherited
			// DataContext.
			textEdit.DataContext = this;
			// Set up data bindings programmatically so we can expose properties for them
			var editValueBinding = new Binding("TimeSpan")
			{
				Source = this,
				Converter = new TimeSpanToIntegerConverter(),
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			// The rest of this class treats EditValue as hours * 100 + minutes. For example, 1230
			// means 12 h 30 min, and 12530 means 125 h 30 min.
			textEdit.SetBinding(BaseEdit.EditValueProperty, editValueBinding);
			var allowNullInputBinding = new Binding("MaskAllowNullInput")
			{
				Source = this,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			textEdit.SetBinding(BaseEdit.AllowNullInputProperty, allowNullInputBinding);
			var nullTextBinding = new Binding("NullText")
			{
				Source = this,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			textEdit.SetBinding(BaseEdit.NullTextProperty, nullTextBinding);

			// The control's own PreviewKeyDown tunnels first. When it sets Handled, the textEdit
			// subscription is not invoked for the same key. Unhandled keys, such as ones with
			// Shift, reach PrevKeyDown twice.
			textEdit.PreviewKeyDown += PrevKeyDown;
			PreviewKeyDown += PrevKeyDown;
			PreviewMouseUp += PrevMouseUp;
			GotFocus += HoursMinutesEdit_GotFocus;

			// While _doneTyping is true, the next digit starts a field afresh instead of appending
			// to it.
			_doneTyping = true;
			_justGotFocus = false;
			// The Mask setter rebuilds textEdit.Mask, so this must follow InitializeComponent.
			// textEdit.Mask is rebuilt only when Mask changes, so AllowNegativeInput must already
			// hold its final value when Mask is assigned.
			Mask = "HH:mm"; // Some default mask that we'll hopefully not see all that much, since it is error-prone.
		}

		/// <summary>
		/// The TimeSpan selected in the control. Bind to this.
		/// </summary>
		public TimeSpan? TimeSpan
		{
			get { return (TimeSpan?)GetValue(TimeSpanProperty); }
			set { SetValue(TimeSpanProperty, value); }
		}
		public bool MaskAllowNullInput
		{
			get { return (bool)GetValue(MaskAllowNullInputProperty); }
			set { SetValue(MaskAllowNullInputProperty, value); }
		}
		public bool AllowNegativeInput
		{
			get { return (bool)GetValue(AllowNegativeInputProperty); }
			set { SetValue(AllowNegativeInputProperty, value); }
		}
		public string NullText
		{
			get { return (string)GetValue(NullTextProperty); }
			set { SetValue(NullTextProperty, value); }
		}
		private int _hours, _minutes;
		private bool _doneTyping;
		private bool _justGotFocus;
		/// <summary>
		/// The hours field always starts at index 0, and the minutes field is always two
		/// characters.
		/// </summary>
		private const int _hoursSelectionStart = 0, _minutesSelectionLength = 2;
		private int _hoursSelectionLength, _minutesSelectionStart;
		private string _mask;

		/// <summary>
		/// A string specifying where the Hours (H) and Minutes (m) should be positioned in the text box.
		/// Set this to a non-semantic string if you don't want the user to input times using a
		/// 24-hour clock. For example, use something like "HH" if you want the user to input times as
		/// 1-hour, 0.5-hour, 0.25-hour multiples. The Hours can be 3 digits (or more) if so desired.
		/// The numbers must be in decreasing precedence from left to right. That is to say, the hours
		/// must be on the left of the minutes, and the top-level digits must be on the left within
		/// the hours or minutes text.
		/// </summary>
		public string Mask
		{
			get 
			{ 
				return _mask; 
			}
			set
			{
				if (_mask != value)
				{
					_mask = value;
					// H and m both become digit placeholders. For example, "HH:mm" becomes
					// "00:00", with ";" appended when AllowNegativeInput is false.
					textEdit.Mask = AllowNegativeInput ? _mask.Replace("H", "0").Replace("m", "0") : _mask.Replace("H", "0").Replace("m", "0") + ";";
					// The hours field width is the count of H. For example, "HHH:mm" gives 3.
					_hoursSelectionLength = _mask.Count(c => c == 'H');
					// Minutes begin just after the colon, so "HH:mm" gives 3. With no colon,
					// IndexOf returns -1 and the start becomes 0.
					_minutesSelectionStart = _mask.IndexOf(":", StringComparison.Ordinal) + 1;
				}
			}
		}

		public void SetWidth(double width)
		{
			textEdit.Width = width;
		}
		private void PrevKeyDown(object sender, KeyEventArgs e)
		{
			// Fix up null text for MaskAllowNullInput
			bool allSelected = textEdit.SelectionLength == Mask.Length;
			// This reads the keyboard state rather than e.Key. It is reused below to clear a
			// single field.
			bool deleting = e.KeyboardDevice.IsKeyDown(Key.Back) || e.KeyboardDevice.IsKeyDown(Key.Delete);
			// When everything is selected and nulls are allowed, Back or Delete shows NullText
			// instead of a zero value.
			if (allSelected && deleting && MaskAllowNullInput)
			{
				_hours = 0; _minutes = 0;
				textEdit.EditValue = NullText;
				e.Handled = true;
				return;
			}
			// Handle key input to dates properly
			int ss = textEdit.SelectionStart;
			// The caret counts as being in hours anywhere from 0 up to the hours width. With width
			// 2, that is positions 0 to 2.
			bool hoursSelected = ss <= _hoursSelectionLength;
			// A selection from 0 that is longer than the hours field covers both fields, as it
			// does after SelectAll on focus.
			bool allHoursSelected = (ss == 0) && (textEdit.SelectionLength > _hoursSelectionLength);
			int tempTspan = (textEdit.EditValue is Int32) ? (int)textEdit.EditValue : 0; // Editor won't return Int32 when it is between valid values
			// Decodes the stored value. For example, 1230 gives 12 and 30, and 5 gives 0 and 5.
			_hours = tempTspan / 100;
			_minutes = tempTspan % 100;
			// Don't handle these - defer to standard handling
			if ((e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightShift)) ||
				(e.KeyboardDevice.IsKeyDown(Key.LeftCtrl) || e.KeyboardDevice.IsKeyDown(Key.RightCtrl)) ||
				(e.KeyboardDevice.IsKeyDown(Key.LeftAlt) || e.KeyboardDevice.IsKeyDown(Key.RightAlt)))
				return;
			// Key values are contiguous within each digit row, so e.Key - startkey yields the
			// digit.
			if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
			{
				// Numeric keys
				Key startkey = Key.D0;
				if (e.Key >= Key.NumPad0) startkey = Key.NumPad0;
				// First check for number typing
				if (allHoursSelected)
				{
					// Typing over a full selection starts a new value: the hours take the digit
					// and the minutes reset.
					_hours = e.Key - startkey;
					_minutes = 0;
					_doneTyping = false;
				}
				else if (_doneTyping)
				{
					if (hoursSelected)
					{
						_hours = e.Key - startkey;
						_doneTyping = false;
					}
					else
					{
						_minutes = e.Key - startkey;
						// A first minute digit above 5 cannot take a second digit without reaching
						// 60 or more. For example, 7 becomes 07 and typing finishes.
						_doneTyping = (_minutes > 5);
					}
				}
				else
				{
					if (hoursSelected)
					{
						_hours *= 10;
						_hours += e.Key - startkey;
						// Appending past the field width restarts with the new digit. With width
						// 2, hours 12 followed by 3 gives 123, which is at least 100, so the hours
						// become 3.
						if (_hours >= Math.Pow(10.0, _hoursSelectionLength))
							_hours = e.Key - startkey;
						// Leading zeros do not count toward the width. With width 2, typing 1 then
						// 2 finishes at 12, but typing 0 then 5 leaves 5 and typing continues.
						if ((_hours > 0) && (_hours.ToString().Length == _hoursSelectionLength))
							_doneTyping = true;
					}
					else
					{
						_minutes *= 10;
						_minutes += e.Key - startkey;
						// The first minute digit was 5 or less, so any second digit keeps the
						// minutes at 59 or below.
						_doneTyping = true;
					}
				}
				DisplayNumber();
				// Just did a number key, so advance selection
				if (hoursSelected && !_doneTyping)
					SelectHours();
				else
					SelectMinutes();
				e.Handled = true;
				return;
			}
			if (e.Key == Key.Right)
			{
				_doneTyping = true;
				SelectMinutes();
				e.Handled = true;
				return;
			}
			if (e.Key == Key.Left)
			{
				_doneTyping = true;
				SelectHours();
				e.Handled = true;
				return;
			}
			// Back or Delete zeroes only the field under the caret, or both fields when both are
			// selected.
			if (deleting)
			{
				if (allHoursSelected)
				{
					_hours = 0; _minutes = 0;
				}
				else if (hoursSelected)
					_hours = 0;
				else
					_minutes = 0;
				_doneTyping = true;
				DisplayNumber();
				if (hoursSelected)
					SelectHours();
				else
					SelectMinutes();
				e.Handled = true;
				return;
			}
			// Block minus
			if (e.Key == Key.OemMinus)
			{
				e.Handled = true;
				return;
			}
			// Up and Down are left unhandled for the editor. Here they only end typing and rewrite
			// the value from the fields decoded above.
			if (e.Key == Key.Down || e.Key == Key.Up)
			{
				_doneTyping = true;
				DisplayNumber();
			}
		}
		private void DisplayNumber()
		{
			// Hours take at least two digits and minutes exactly two. For example, 5 h 7 min gives
			// "0507", parsed to 507. A "-" prefix is possible only when AllowNegativeInput is
			// true.
			string number = AllowNegativeInput ? string.Format("{0}{1:##00}{2:00}", (_hours < 0 || _minutes < 0) ? "-" : "", Math.Abs(_hours), Math.Abs(_minutes)) : string.Format("{0:##00}{1:00}", Math.Abs(_hours), Math.Abs(_minutes));
			int tspan = int.Parse(number);
			textEdit.EditValue = tspan;
		}
		private void PrevMouseUp(object sender, MouseButtonEventArgs e)
		{ 
			// While this is not strictly correct for mouse usage, the use case I'm actually targeting is typing values only;
			// so therefore when anyone actually does click on the button this should still be relatively intuitive to use.
			if (textEdit.SelectionLength == Mask.Length)
				return;
			// Swallows the first mouse-up after focus so the SelectAll queued in GotFocus is not
			// replaced by a field selection.
			if (_justGotFocus)
			{
				_justGotFocus = false;
				return;
			}
			// A click left of the minutes start selects hours; anything else selects minutes.
			if (textEdit.GetCharacterIndexFromPoint(e.GetPosition(textEdit), true) < _minutesSelectionStart)
				SelectHours();
			else
				SelectMinutes();
			_doneTyping = true;
		}
		private void SelectHours()
		{
			textEdit.SelectionStart = _hoursSelectionStart;
			textEdit.SelectionLength = _hoursSelectionLength;
		}
		private void SelectMinutes()
		{
			textEdit.LockSelectionUpdates = true;
			textEdit.SelectionStart = _minutesSelectionStart;
			textEdit.SelectionLength = _minutesSelectionLength;
			textEdit.LockSelectionUpdates = false;
		}

		// Select all the text when the editor got focus, using a dispatcher to ensure it happens after default behavior (which moves the cursor to the mouse position)
		private void HoursMinutesEdit_GotFocus(object sender, RoutedEventArgs e)
		{
			Dispatcher.BeginInvoke(new Action(() => { textEdit.SelectAll(); }));
			// Seems to still have problems with single click-to-edit behavior, so we'll specifically ignore that mouse up later
			_justGotFocus = true; 
			_doneTyping = true;
		}
	}
}
