/*
 * Edits one target value whose editor and input mask follow the selected TargetType. TargetTypes
 * remembers a value for each target type. When TargetType changes, OnTargetTypeChanged stores the
 * text box's current value under the old type, restores the new type's stored value into
 * TargetValue, and switches the editor. ServiceTime shows the multi-day time-span editor;
 * NumberOfStops, StopDuration and None use the integer mask; every other type uses the quantity
 * mask. The static validators supply those mask expressions and are shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	/// <summary>
	/// Interaction logic for PrimaryCriteriaControl.xaml
	/// </summary>
	public partial class PrimaryCriteriaControl : UserControl
	{
		public IValueConverter PrimaryCriteriaConverter { get; set; }

		public static QuantitiesValidationRule QuantityRangeValidator = new QuantitiesValidationRule { AllowNullValue = false };
		/// <summary>
		/// Range 0 to Int32.MaxValue; its Expression becomes the text box mask in SetupIntegerMask.
		/// </summary>
		public static IntegerValidationRule IntegerRangeValidator = new IntegerValidationRule
						{
							MaxValue = Int32.MaxValue,
							MinValue = 0
						};

		public static TimeSpanValidationRule TimeSpanValidator = new TimeSpanValidationRule
		{
			AllowNullValue = false,
			AllowZeroTime = true
		};
 
		/// <summary>
		/// Typed as object because it holds either a number or a TimeSpan, depending on the target
		/// type; the default is the double 0.00.
		/// </summary>
		public static readonly DependencyProperty TargetValueProperty =
   DependencyProperty.Register(
   "TargetValue",
   typeof(object),
   typeof(Views.PrimaryCriteriaControl),
   new PropertyMetadata(0.00)
   );

		/// <summary>
		/// Defaults to None, so the change callback does not run until a different type is set.
		/// </summary>
		public static readonly DependencyProperty TargetTypeProperty =
	DependencyProperty.Register("TargetType", typeof(CalculateCreateTerritoriesTargetsParameters.TargetType), typeof(Views.PrimaryCriteriaControl),
	new UIPropertyMetadata(CalculateCreateTerritoriesTargetsParameters.TargetType.None, OnTargetTypeChanged));

		public PrimaryCriteriaControl()
		{
			// Seeds every enum value with a zero: TimeSpan.Zero for ServiceTime and int 0 for the
			// others. That lets OnTargetTypeChanged index any old or new type without a missing
			// key. The dictionary is built before InitializeComponent, so it already exists if the
			// markup sets TargetType.
			TargetTypes = new Dictionary<CalculateCreateTerritoriesTargetsParameters.TargetType, object>();
			foreach (CalculateCreateTerritoriesTargetsParameters.TargetType targetType in Enum.GetValues(typeof(CalculateCreateTerritoriesTargetsParameters.TargetType)))
			{
				if (targetType == CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime)
				{
					TargetTypes.Add(targetType, TimeSpan.Zero);
				}
				else
				{
					TargetTypes.Add(targetType, 0);
				}
			}
			
			InitializeComponent();

			// Matches the default TargetType of None, which OnTargetTypeChanged also maps to the
			// integer mask.
			SetupIntegerMask();

			Padding = new Thickness(5, 5, 5, 5);
			// The multi-day editor gets its fixed mask and width once here; switching types only
			// changes which editor is visible.
			TargetValueMultiDayTimeSpanEdit.Mask = "HHHH:mm";
			TargetValueMultiDayTimeSpanEdit.SetWidth(75);
		}

		private void SetupTimeSpanMask()
		{
			TargetValueTextBox.Visibility = Visibility.Collapsed;
			TargetValueMultiDayTimeSpanEdit.Visibility = Visibility.Visible;

			TargetValueTextBox.Mask = null;
			TargetValueTextBox.MaskType = DevExpress.Xpf.Editors.MaskType.None;
		}

		private void SetupIntegerMask()
		{ 
			TargetValueTextBox.Visibility = Visibility.Visible;
			TargetValueMultiDayTimeSpanEdit.Visibility = Visibility.Collapsed;

			TargetValueTextBox.Mask = IntegerRangeValidator.Expression;
			TargetValueTextBox.MaskType = DevExpress.Xpf.Editors.MaskType.Numeric;
		}

		private void SetupDefaultMask()
		{
			TargetValueTextBox.Visibility = Visibility.Visible;
			TargetValueMultiDayTimeSpanEdit.Visibility = Visibility.Collapsed;

			TargetValueTextBox.Mask = QuantityRangeValidator.Expression;
			TargetValueTextBox.MaskType = DevExpress.Xpf.Editors.MaskType.Numeric;
		}

		public object TargetValue
		{
			get { return GetValue(TargetValueProperty); }
			set { SetValue(TargetValueProperty, value); }
		}

		public Dictionary<CalculateCreateTerritoriesTargetsParameters.TargetType, object> TargetTypes
		{
			get;
			set;
		}

		public CalculateCreateTerritoriesTargetsParameters.TargetType TargetType
		{
			get { return (CalculateCreateTerritoriesTargetsParameters.TargetType)GetValue(TargetTypeProperty); }
			set { SetValue(TargetTypeProperty, value); }
		}

		private static void OnTargetTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var primaryCriteriaControl = (Views.PrimaryCriteriaControl)sender;
			var oldValue = (CalculateCreateTerritoriesTargetsParameters.TargetType)e.OldValue;
			var newValue = (CalculateCreateTerritoriesTargetsParameters.TargetType)e.NewValue;

			// Saved before switching, so returning to a type later restores what was entered.
			// Example: with 12 under NumberOfStops, switching to ServiceTime stores 12 and shows
			// the seeded TimeSpan.Zero, and switching back sets TargetValue to 12 again.
			primaryCriteriaControl.TargetTypes[oldValue] = primaryCriteriaControl.TargetValueTextBox.EditValue;

			if (newValue == CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime)
			{
				primaryCriteriaControl.SetupTimeSpanMask();
				primaryCriteriaControl.TargetValue = primaryCriteriaControl.TargetTypes[newValue];
			}
			else if(newValue == CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfStops ||
				newValue == CalculateCreateTerritoriesTargetsParameters.TargetType.StopDuration ||
				newValue == CalculateCreateTerritoriesTargetsParameters.TargetType.None)
			{
				primaryCriteriaControl.TargetValue = primaryCriteriaControl.TargetTypes[newValue];
				primaryCriteriaControl.SetupIntegerMask();
			}
			else
			{
				primaryCriteriaControl.TargetValue = primaryCriteriaControl.TargetTypes[newValue];
				primaryCriteriaControl.SetupDefaultMask();
			}
		}
	}
}
