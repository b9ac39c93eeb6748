/*
 * Builds the editor for a query expression's value whenever a column is picked in ColumnComboBox,
 * and places it in EditorControl. The selection handler tests the column's property type through a
 * chain of cases and builds a matching control: entity lookup, relative date picker, fixed-choice
 * combo box, time zone, country or culture selector, or a masked TextEdit. Nearly every editor
 * binds two-way to ExpressionValue, often through a converter that maps the stored value to what
 * the editor shows. Loaded handlers fill in a default when the bound value is still null, and
 * EditValueChanged handlers clamp some numeric input. For plain text editors, the mask, null
 * permission and upper limit come from a validation rule that is found on the descriptor or by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters;
using Length = Fenrario.Base.Measurement.Length;
using Speed = Fenrario.Base.Measurement.Speed;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using TimeZone = Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	public partial class QueryExpressionView
	{
		#region Public Members

		public QueryExpressionView()
		{
			// Creates the XAML-declared elements, including ColumnComboBox and EditorControl,
			// which the handlers below use.
			InitializeComponent();
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Replaces the value editor with one suited to the newly selected column. The type tests
		/// run in order and the first match wins, so an entity subclass or an exact type match
		/// takes precedence over the enum test and the final plain-text fallback. If the selection
		/// is not an EntityPropertyDescriptor, the editor area is left empty.
		/// </summary>
		private void ColumnComboBox_SelectionChanged(object sender, RoutedEventArgs e)
		{
			// Each branch below adds one editor, so clearing first leaves only the editor for the
			// current column.
			EditorControl.Items.Clear();

			var selectedColumn = ColumnComboBox.SelectedItem as EntityPropertyDescriptor;
			if (selectedColumn != null)
			{
                // IsSubclassOf is false for AggregateRootEntity itself, so only derived entity
                // types get the lookup control.
                if (selectedColumn.PropertyType.IsSubclassOf(typeof(AggregateRootEntity)))
                { 
                    var entityLookUpEditor = new EntityLookupControl(); 
                    entityLookUpEditor.EntityType = selectedColumn.PropertyType;
                    // The lookup is given this view's DataContext directly, and its SelectedValue
                    // binding resolves ExpressionValue against it.
                    entityLookUpEditor.DataContext = DataContext;
                    entityLookUpEditor.AllowsNoneSelection = true;
                    entityLookUpEditor.AllowNewItems = false;
                    EditorControl.Items.Add(entityLookUpEditor);
                    // The converter gets the column's entity type as its parameter, so it can
                    // translate between the stored value and the lookup's selected value for that
                    // specific entity type.
                    var baseCustomValueBinding = new Binding
                    {
                        Path = new PropertyPath("ExpressionValue"),
                        Mode = BindingMode.TwoWay,
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        Converter = new AggregateRootEntityToEntityKeyConverter(),
                        ConverterParameter = selectedColumn.PropertyType
                    };
                    entityLookUpEditor.SetBinding(EntityLookupControl.SelectedValueProperty, baseCustomValueBinding);
                }
                else if (selectedColumn.PropertyType == typeof(DateTime) || selectedColumn.PropertyType == typeof(DateTime?) ||
                         selectedColumn.PropertyType == typeof(IDate))
				{
                    // IDate columns get a date-only picker. The same flag, negated, becomes the
                    // converter parameter: true for DateTime columns and false for IDate columns.
                    bool propertyIsIDate = selectedColumn.PropertyType == typeof(IDate);
                    var datePicker = new RelativeDatePicker {DatesOnly = propertyIsIDate, ShowDefaults = false};
                    datePicker.Mask = selectedColumn.FormatExpression;
					datePicker.AddRelativeDate(RelativeDateTime.Today);
					datePicker.AddRelativeDate(RelativeDateTime.Yesterday);
					datePicker.AddRelativeDate(RelativeDateTime.Tomorrow);
					datePicker.AddRelativeDate(RelativeDateTime.ThisWeek);
					datePicker.AddRelativeDate(RelativeDateTime.LastWeek);
					datePicker.AddRelativeDate(RelativeDateTime.NextWeek);
					datePicker.AddRelativeDate(RelativeDateTime.ThisMonth);
					datePicker.AddRelativeDate(RelativeDateTime.LastMonth);
					datePicker.AddRelativeDate(RelativeDateTime.NextMonth);
					datePicker.AddRelativeDate(RelativeDateTime.ThisYear);
					datePicker.AddRelativeDate(RelativeDateTime.LastYear);

                    var dateTimeBinding = new Binding
                    {
                        Path = new PropertyPath("ExpressionValue"),
                        Mode = BindingMode.TwoWay,
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        Converter = new RelativeDateTimeToUTCConverter(),
                        ConverterParameter = !propertyIsIDate
                    };
                    datePicker.SetBinding(TextEdit.EditValueProperty, dateTimeBinding);

                    // This second binding targets Expression.CompareByDate rather than
                    // ExpressionValue, so the picker also writes whether the comparison is made by
                    // date.
                    var compareByDateBinding = new Binding { Path = new PropertyPath("Expression.CompareByDate"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
					datePicker.SetBinding(RelativeDatePicker.CompareByDateProperty, compareByDateBinding);
					EditorControl.Items.Add(datePicker);
				}

				else if (selectedColumn.PropertyType == typeof(bool) || selectedColumn.PropertyType == typeof(bool?))
				{
					// The combo box shows each Key and writes the matching Value. The caption
					// strings must differ from one another, because Dictionary.Add throws on a
					// duplicate key.
					var booleanSource = new Dictionary<string, bool?>();
					booleanSource.Add(ProjectResources.TrueCaption, true);
					booleanSource.Add(ProjectResources.FalseCaption, false);
					
					// Add Empty value for Nullable Columns
					if (selectedColumn.PropertyType == typeof(bool?))
					{
						// A null Value lets a nullable column be compared with an empty value;
						// non-nullable columns never offer this entry.
						booleanSource.Add(ProjectResources.Empty, null);
					}
					
					var booleanControl = new ComboBoxEdit
					{
						ItemsSource = booleanSource,
						AllowNullInput = selectedColumn.PropertyType == typeof(bool?),
						NullText = ProjectResources.Empty,
                        IsTextEditable = false,
                        DisplayMember = "Key",
						ValueMember = "Value"
					};

					// On load, a non-nullable column whose value is still null is set to true;
					// nullable columns stay empty.
					booleanControl.Loaded += BooleanComboBox_Loaded;

					var booleanBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
					booleanControl.SetBinding(TextEdit.EditValueProperty, booleanBinding);
					EditorControl.Items.Add(booleanControl);
				}
                #region quantities Field
                else if (selectedColumn.PropertyType == typeof(Field))
				{
                    // The captions come from BusinessUnitAliasTool, so the three Field choices
                    // appear under their alias names. Equal captions would make Add throw.
                    var booleanSource = new Dictionary<string, Field>();
                    booleanSource.Add(BusinessUnitAliasTool.Size1, Field.Size1);
                    booleanSource.Add(BusinessUnitAliasTool.Size2, Field.Size2);
                    booleanSource.Add(BusinessUnitAliasTool.Size3, Field.Size3);

                    var booleanControl = new ComboBoxEdit
                    {
                        ItemsSource = booleanSource,
                        IsTextEditable = false,
                        AllowNullInput = false,
                        DisplayMember = "Key",
                        ValueMember = "Value"
                    };

                    // On load, selects the first entry when no value is bound yet.
                    booleanControl.Loaded += QuantitiesComboBox_Loaded;

                    var booleanBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
                    booleanControl.SetBinding(TextEdit.EditValueProperty, booleanBinding);
                    EditorControl.Items.Add(booleanControl);
                }
                #endregion
                else if (selectedColumn.PropertyType == typeof(WorldTimeZone))
				{
				    // The default time zone comes from the current region, and international zones
				    // are listed only when the business unit allows them.
				    var tzControl = new TimeZoneControl
				    {
				        DefaultTimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone(), 
                        DisplayInternationalTimeZones = SingleRegionContext.Current.BusinessUnit.DisplayInternationalTimeZones
				    };

				    tzControl.Loaded += TimeZoneControl_Loaded;
				    // Two bindings share ExpressionValue. Text is two-way through a string
				    // converter and writes the value back; SelectedItem is one-way and only shows
				    // the matching base time zone item.
				    var valueBinding = new Binding {Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Converter = new WorldTimeZoneToStringConverter()};
					tzControl.SetBinding(TextEdit.TextProperty, valueBinding);

					var selectedItemBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Converter = new WorldTimeZoneToBaseWorldTimeZoneConverter() };
		            tzControl.SetBinding(LookUpEditBase.SelectedItemProperty, selectedItemBinding);

					EditorControl.Items.Add(tzControl);
				}
				else if (selectedColumn.PropertyType.IsEnum)
				{
                    // CreateEnumComboBox is generic and needs the enum type as T, which is known
                    // only at run time, so it is invoked by reflection. The method is named by a
                    // string, so renaming it would break this call.
                    GenericsHelper.InvokeGenericMethod(GetType(), "CreateEnumComboBox", this, selectedColumn.PropertyType, null);
				}
				else if (selectedColumn.PropertyType == typeof(TimeSpan) || selectedColumn.PropertyType == typeof(TimeSpan?))
				{
                    // Custom property descriptors use DurationToDateTimeConverter, while all
                    // others use DateTimeToTimeSpanConverter. Either way, SetupEditor gives a
                    // TimeSpan column a DateTime mask.
                    IValueConverter converter = null;
				    if (selectedColumn is CustomPropertyDescriptor)
						converter = new DurationToDateTimeConverter();
					else
                        converter = new DateTimeToTimeSpanConverter();
				    CreateNewTextEdit(selectedColumn, converter);
				}
				else if (selectedColumn.PropertyType == typeof(double) || 
                    selectedColumn.PropertyType == typeof(double?) ||
                    selectedColumn.PropertyType == typeof(QualityPairedSize))
                {
                    // QualityPairedSize is edited as a number through the same converter as
                    // double.
                    CreateNewTextEdit(selectedColumn, new DoubleToDecimalConverter());
                }
                else if (selectedColumn.PropertyType == typeof(Length))
				{
					CreateNewTextEdit(selectedColumn, new LengthToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof(LiquidVolume))
				{
					CreateNewTextEdit(selectedColumn, new LiquidVolumeToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof(Weight))
				{
					CreateNewTextEdit(selectedColumn, new WeightToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof(Speed))
				{
					CreateNewTextEdit(selectedColumn, new SpeedToIntegerConverter());
				}
				else if (selectedColumn.PropertyType == typeof(Distance))
				{
					CreateNewTextEdit(selectedColumn, new DistanceToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof(QualityPairedDistance))
				{
					// QualityPairedDistance reuses the plain Distance converter.
					CreateNewTextEdit(selectedColumn, new DistanceToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof(DistanceCost))
				{
					CreateNewTextEdit(selectedColumn, new DistanceCostToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof (Coordinate))
				{
					CreateNewTextEdit(selectedColumn, new CoordinateIntToDoubleConverter());
				}
				else if (selectedColumn.PropertyType == typeof (char) || selectedColumn.PropertyType == typeof(char?))
				{
                    CreateNewTextEdit(selectedColumn, new CharToStringConverter());
				}
                else if (selectedColumn.PropertyType == typeof (Country) || selectedColumn.PropertyType == typeof (ComparableList<Country>))
				{
					// A country list column also gets a single-country selector.
					CreateCountryComboBox();
				}
				else if (selectedColumn.PropertyType == typeof(System.Globalization.CultureInfo))
				{
					CreateCultureInfoComboBox();
				}
				else if (selectedColumn.PropertyType == typeof(ITimeOfDay))
				{
                    CreateNewTextEdit(selectedColumn, new StringToDateTimeConverter());
				}
				else
				{
					// Fallback with no converter. SetupEditor still chooses a mask type from the
					// property type; types it does not list keep the editor's default mask type.
					CreateNewTextEdit(selectedColumn, null);
				}
			}
		}

        /// <summary>
        /// Uses the first pair the dictionary enumerates as the default choice, but only when
        /// EditValue is null, so an existing value is never overwritten.
        /// </summary>
        private void QuantitiesComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var editor = sender as ComboBoxEdit;
            var source = editor.ItemsSource as Dictionary<string, Field>;

            if (editor.EditValue == null)
            {
                editor.SelectedItem = source.ElementAt(0);
            }
        }

        /// <summary>
        /// Defaults to the item equal to the region's default time zone. If none matches,
        /// FirstOrDefault returns null and nothing is selected.
        /// </summary>
        private void TimeZoneControl_Loaded(object sender, RoutedEventArgs e)
        {
            var editor = sender as TimeZoneControl;
            var source = editor.ItemsSource as List<TimeZone.WorldTimeZone>;
            if (editor.EditValue == null)
            {
	                editor.SelectedItem = source.FirstOrDefault(c => c == SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone());
            }
        }

		/// <summary>
		/// Preselects the business unit's default country by comparing ISO3Abbr codes; if no
		/// country matches, nothing is selected.
		/// </summary>
		private void CountryComboBox_Loaded(object sender, RoutedEventArgs e)
		{
			var editor = sender as ComboBoxEdit;
			var source = editor.ItemsSource as List<Country>;

			if (editor.EditValue == null)
			{
                editor.SelectedItem = source.FirstOrDefault(c => c.ISO3Abbr == SingleRegionContext.Current.BusinessUnit.DefaultCountry.ISO3Abbr);
			}
		}

		/// <summary>
		/// Preselects the culture whose Name equals the current thread's culture name, leaving the
		/// selection empty if the list has no such culture.
		/// </summary>
		private void CultureInfoComboBox_Loaded(object sender, RoutedEventArgs e)
		{
			var editor = sender as ComboBoxEdit;
			var source = editor.ItemsSource as List<System.Globalization.CultureInfo>;

			if (editor.EditValue == null)
			{
				editor.SelectedItem = source.FirstOrDefault(c => c.Name == System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			}
		}

		/// <summary>
		/// The type argument T comes from CreateEnumComboBox, so the cast to Dictionary&lt;string,
		/// T&gt; expects the source built there.
		/// </summary>
		private void EnumComboBox_Loaded<T>(object sender, RoutedEventArgs e)
		{
			var editor = sender as ComboBoxEdit;
			var source = editor.ItemsSource as Dictionary<string, T>;

			if (editor.EditValue == null)
			{
				editor.SelectedItem = source.ElementAt(0);
			}
		}

		/// <summary>
		/// Only non-nullable boolean editors get a default; a nullable one keeps null, which is
		/// shown as the Empty caption.
		/// </summary>
		private void BooleanComboBox_Loaded(object sender, RoutedEventArgs e)
		{
			var editor = sender as ComboBoxEdit;

			if (editor.EditValue == null && !editor.AllowNullInput)
				editor.EditValue = true;
		}

		/// <summary>
		/// Gives a default to editors that refuse null but have no value yet. Numeric masks get 0
		/// and DateTime masks get DateTime.MinValue; any other mask type leaves the value null.
		/// </summary>
		private void TextEdit_Loaded(object sender, RoutedEventArgs e)
		{
			var editor = sender as TextEdit;
			if (!editor.AllowNullInput && editor.EditValue == null)
			{
				if(editor.MaskType == MaskType.Numeric)
				{
					editor.EditValue = 0;
				}
				
				if(editor.MaskType == MaskType.DateTime)
				{
					editor.EditValue = DateTime.MinValue;
				}
			}
		}

		/// <summary>
		/// Keeps percent input between 0 and 100. For example, 150 becomes 100.00, and -5 or any
		/// text containing "-" becomes 0.00. Values already in range return early; after a clamp,
		/// focus moves to the next element and then back to this editor.
		/// </summary>
		private void PercentEditor_EditValueChanged(object sender, EditValueChangedEventArgs e)
		{
			var editor = sender as TextEdit;
			if (e.NewValue != null)
			{
				var value = Convert.ToDouble(e.NewValue);
				if (value > 100)
					editor.EditValue = 100.00;
				else if (value < 0 || e.NewValue.ToString().Contains("-"))
					editor.EditValue = 0.00;
				else
					return;
				editor.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
				editor.Focus();
			}
		}

		/// <summary>
		/// Works like the percent clamp but for integers, with an upper bound of maxValue. For
		/// example, with maxValue 999, entering 1500 sets 999 and entering -3 sets 0. It is
		/// attached only to int editors that have a positive limit.
		/// </summary>
		private void NumericTextEditor_EditValueChanged(object sender, EditValueChangedEventArgs e, int maxValue)
		{
			var editor = sender as TextEdit;
			if (e.NewValue != null)
			{
				var value = Convert.ToInt32(e.NewValue);
				if (value > maxValue)
					editor.EditValue = maxValue;
				else if (value < 0 || e.NewValue.ToString().Contains("-"))
					editor.EditValue = 0;
				else
					return;
				editor.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
				editor.Focus();
			}
		}

		/// <summary>
		/// With ValueMember set to ISO3Abbr, the bound ExpressionValue holds the country's ISO3Abbr
		/// value rather than the country object.
		/// </summary>
		private void CreateCountryComboBox()
		{
			var countrySelector = new CountrySelector()
			{
				ValueMember = "ISO3Abbr"
			};

			countrySelector.Loaded += CountryComboBox_Loaded;

			var selectedItemBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
			countrySelector.SetBinding(TextEdit.EditValueProperty, selectedItemBinding);

			EditorControl.Items.Add(countrySelector);
		}

		/// <summary>
		/// With ValueMember set to Name, ExpressionValue holds the culture's name string.
		/// </summary>
		private void CreateCultureInfoComboBox()
		{
			var cultureInfoSelector = new CultureSelector
			{
				ValueMember = "Name"
			};

			cultureInfoSelector.Loaded += CultureInfoComboBox_Loaded;
			
			var selectedItemBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
			cultureInfoSelector.SetBinding(TextEdit.EditValueProperty, selectedItemBinding);

			EditorControl.Items.Add(cultureInfoSelector);
		}


        /// <summary>
        /// Builds a combo box of enum members for type T. Null input is disallowed, and the Loaded
        /// handler picks the first entry when no value exists yet.
        /// </summary>
        private void CreateEnumComboBox<T>()
        {
            var itemsSource = EnumeratorTool.GetEnumeratorDictionary<T>(false);

            var enumControl = new ComboBoxEdit
            {
                ItemsSource = itemsSource,
                IsTextEditable = false,
                AllowNullInput = false,
                DisplayMember = "Key",
                ValueMember = "Value"
            };

            // The handler is closed over the same T, so its cast of ItemsSource matches the
            // dictionary built here.
            enumControl.Loaded += EnumComboBox_Loaded<T>;
      
            var selectedItemBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            enumControl.SetBinding(TextEdit.EditValueProperty, selectedItemBinding);

            EditorControl.Items.Add(enumControl);
        }

        /// <summary>
        /// Builds a masked TextEdit for the column. The validator, if one exists, supplies the
        /// mask, whether nulls are allowed, and a limit: MaxLength for string rules or MaxValue for
        /// integer rules. Without a validator, the editor has no mask, refuses null and has no
        /// limit.
        /// </summary>
        private void CreateNewTextEdit(EntityPropertyDescriptor selectedColumn, IValueConverter converter)
        {
            var textEditor = new TextEdit();
            string mask = null;
		    var allowNulls = false;
		    int? maxLimit = null;
            var validator = GetEntityPropertyDescriptorValidator(selectedColumn);
			if (validator != null)
			{
				mask = validator.Expression;
				allowNulls = validator.AllowNullValue;
				var stringValidator = validator as StringValidationRule;
				if (stringValidator != null)
					maxLimit = stringValidator.MaxLength;
				else
				{
					var integerValidator = validator as IntegerValidationRule;
					if (integerValidator != null)
						maxLimit = integerValidator.MaxValue;
				}
			}
            // Passes whether the column is a custom property, because custom string columns get
            // MaxLength instead of a Simple mask.
            SetupEditor(selectedColumn.PropertyType, textEditor, mask, allowNulls, selectedColumn is CustomPropertyDescriptor, maxLimit);
            var decimalBinding = new Binding { Path = new PropertyPath("ExpressionValue"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Converter = converter };
            textEditor.SetBinding(TextEdit.EditValueProperty, decimalBinding);
            EditorControl.Items.Add(textEditor);
            // Adds numeric-keypad plus and minus handling to every text editor built here.
            textEditor.KeyDown += TextEditorControl_KeyDown;
        }

        /// <summary>
        /// Turns the numeric-keypad Add and Subtract keys into PreviewTextInput events carrying "+"
        /// or "-", raised on the sender, so the editor receives them as typed text. The original
        /// KeyDown is marked handled only when such text was raised.
        /// </summary>
        private void TextEditorControl_KeyDown(object sender, KeyEventArgs e)
        {
            string textToAdd = null;
            var eventInterface = sender as IInputElement;
            switch (e.Key)
            {
                case Key.Add:
                    textToAdd = "+";
                    break;
                case Key.Subtract:
                    textToAdd = "-";
                    break;
            }
            if (textToAdd != null && eventInterface != null)
            {
                var args = new TextCompositionEventArgs(Keyboard.PrimaryDevice, new TextComposition(InputManager.Current, eventInterface, textToAdd))
                {
                    RoutedEvent = PreviewTextInputEvent
                };
                eventInterface.RaiseEvent(args);
                e.Handled = true;
            }
        }


		/// <summary>
		/// Finds the validation rule for a column. A custom descriptor gets its rule from
		/// CustomPropertyType, using the title and length. Otherwise the code looks for a public
		/// static field on ComponentType, including inherited ones, named after the property with
		/// dots removed plus "Validator"; for example, "Address.City" becomes AddressCityValidator.
		/// If that field exists but does not hold a BaseValidationRule, the result is null and
		/// descriptor.ValidationRule is not consulted.
		/// </summary>
		private BaseValidationRule GetEntityPropertyDescriptorValidator(EntityPropertyDescriptor descriptor)
		{
            if (descriptor is CustomPropertyDescriptor)
		    {
		        var custDescriptor = descriptor as CustomPropertyDescriptor;
                var title = descriptor.Title;
		        return custDescriptor.CustomPropertyType.GetValidationRule(title, custDescriptor.Length);
		    }
            var fieldName = descriptor.Name.Replace(".", "") + "Validator";

			var fieldInfo = descriptor.ComponentType.GetField(fieldName,
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static |
				System.Reflection.BindingFlags.FlattenHierarchy);

			if (fieldInfo != null)
			{
				// The argument is ignored for a static field, so this reads the field's static
				// value.
				var value = fieldInfo.GetValue(descriptor.ComponentType);

				if (value is BaseValidationRule)
					return value as BaseValidationRule;
			}
			else if (descriptor.ValidationRule != null)
				return descriptor.ValidationRule;

			return null;
		}

        /// <summary>
        /// Applies the mask, uses it as the display format, and sets the null permission. It then
        /// picks a mask type from the property type and attaches clamping handlers for int and
        /// IPercent columns. Types not listed keep the editor's mask type unchanged.
        /// </summary>
        private void SetupEditor(Type type, TextEdit editor, string mask, bool allowNullInput, bool isCustomProperty, int? maxLimit = null)
		{
			editor.MaskUseAsDisplayFormat = true;
			editor.Mask = mask;
			editor.AllowNullInput = allowNullInput;

			if (type == typeof(string) || type == typeof(ComparableList<string>))
			{
                if (isCustomProperty)
                {
                    editor.MaskType = MaskType.None;
                    // A missing limit becomes 0 through GetValueOrDefault.
                    editor.MaxLength = maxLimit.GetValueOrDefault();
                }
                else
                    editor.MaskType = MaskType.Simple;
			}
			else if (type == typeof(char) || type == typeof(char?))
			{
                editor.MaskType = MaskType.Simple;
			}
            else if (type == typeof(Locality))
            {
                editor.MaskType = MaskType.Simple;
            }
            else if (type == typeof(int) || type == typeof(int?))
			{
				editor.MaskType = MaskType.Numeric;

				if (maxLimit.HasValue && maxLimit.Value > 0)
					editor.EditValueChanged += (sender,e) => NumericTextEditor_EditValueChanged(sender,e,maxLimit.Value);
            }
            else if (type == typeof(long) || type == typeof(long?))
            {
                editor.MaskType = MaskType.Numeric;
            }
            else if (type == typeof(decimal) || type == typeof(decimal?))
            {
                editor.MaskType = MaskType.Numeric;
            }
            else if (type == typeof(double) || type == typeof(double?))
			{
				editor.MaskType = MaskType.Numeric;
			}
			else if (type == typeof(Weight))
			{
				editor.MaskType = MaskType.Numeric;
			}
            else if (type == typeof(Length))
            {
                editor.MaskType = MaskType.Numeric;
            }
            else if (type == typeof(Distance))
			{
				editor.MaskType = MaskType.Numeric;
			}
			else if (type == typeof(Speed))
			{
				editor.MaskType = MaskType.Numeric;
			}
			else if (type == typeof(QualityPairedDistance))
			{
				editor.MaskType = MaskType.Numeric;
			}
			else if (type == typeof(QualityPairedSize))
			{
				editor.MaskType = MaskType.Numeric;
			}
			else if (type == typeof(DistanceCost))
			{
				editor.MaskType = MaskType.Numeric;
			}
			else if (type == typeof (TimeSpan) || type == typeof (TimeSpan?))
			{
				editor.MaskType = MaskType.DateTime;
			}
			else if (type == typeof (ITimeOfDay))
			{
				editor.MaskType = MaskType.DateTime;
			}
			else if (type == typeof(Coordinate))
			{
				editor.MaskType = MaskType.Numeric;
			}
            else if (type == typeof(LiquidVolume))
            {
                editor.MaskType = MaskType.Numeric;
            }
            else if (type == typeof(IPercent))
			{
				editor.MaskType = MaskType.Numeric;
				editor.EditValueChanged += PercentEditor_EditValueChanged;
			}

			// Attached for every type, so null-refusing numeric and DateTime editors receive their
			// default when they load.
			editor.Loaded += TextEdit_Loaded;
		}

		#endregion
	}
}
