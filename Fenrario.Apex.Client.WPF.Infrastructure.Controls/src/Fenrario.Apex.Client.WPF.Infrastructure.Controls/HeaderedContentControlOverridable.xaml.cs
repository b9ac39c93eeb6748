using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using HeaderedContentControl = System.Windows.Controls.HeaderedContentControl;
using UserControl = System.Windows.Controls.UserControl;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
	/// <summary>
	/// Interaction logic for HeaderedContentControlOverridable.xaml
	/// </summary>
	public partial class HeaderedContentControlOverridable : HeaderedContentControl
	{
		/// <summary>
		/// The dependency property used to determine the viewmodel type
		/// </summary>
		public static readonly DependencyProperty ViewModelProperty=DependencyProperty.Register("ViewModel",typeof(Infrastructure.Controls.ViewModels.OverrideViewModel),typeof(HeaderedContentControlOverridable), new UIPropertyMetadata(Infrastructure.Controls.ViewModels.OverrideViewModel.NotOverridableViewModel));

		/// <summary>
		/// Gets or sets the viewmodel type
		/// </summary>
		public Infrastructure.Controls.ViewModels.OverrideViewModel ViewModel
		{
			get { return (Infrastructure.Controls.ViewModels.OverrideViewModel)GetValue(ViewModelProperty); }
			set { SetValue(ViewModelProperty, value); }
		}

		/// <summary>
		/// The dependency property used to determine whether the undo button is enabled
		/// </summary>
		public static readonly DependencyProperty IsUndoEnabledProperty = DependencyProperty.Register("IsUndoEnabled", typeof(bool), typeof(HeaderedContentControlOverridable), new System.Windows.UIPropertyMetadata(true));
		
		/// <summary>
		/// Gets or sets whether the undo button is enabled
		/// </summary>
		public bool IsUndoEnabled
		{
			get { return (bool)GetValue(IsUndoEnabledProperty); }
			set { SetValue(IsUndoEnabledProperty, value); }
		}
		
		/// <summary>
		/// Initialises a new instance of the <see cref="HeaderedContentControlOverridable"/> class.
		/// </summary>
		public HeaderedContentControlOverridable()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Determines whether the content is a UIElement 
		/// and binds IsUndoEnabled with the content's IsEnabled property
		/// </summary>
		private void BindUndoWithIsEnabled()
		{
			// The binding is made only once, so repeated Loaded events do not replace it. It is
			// one-way from the content's IsEnabled into IsUndoEnabled.
			if (this.Content is UIElement && GetBindingExpression(IsUndoEnabledProperty) == null)
			{
				Binding b = new Binding() { Source = this.Content, Path = new PropertyPath("IsEnabled"), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.OneWay };
				this.SetBinding(IsUndoEnabledProperty, b);
			}
		}

		/// <summary>
		/// Method called when the HeaderedContentControlOverridable is loaded to the visual tree.  
		/// This method checks and sets the according values for DateTime 
		/// and DateTimeTimeZone editing controls if they are set on the headered control.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">Event information about the event.</param>
		private void HeaderedContentControl_Loaded(object sender, RoutedEventArgs e)
		{
			BindUndoWithIsEnabled();
			HeaderedContentControl senderControl = (HeaderedContentControl)sender;
			bool required = false;
			object firstChild = null;

			//check for a panel in the control - break here for debugging purposes
			if (senderControl.Content is Panel)
			{
				// Only the first child of a panel is inspected. An empty panel gives null, and no
				// branch below matches.
				firstChild = (senderControl.Content as Panel).Children.Count > 0 ? (senderControl.Content as Panel).Children[0] : null;
			}
			else
			{
				firstChild = senderControl.Content;
			}

			// Computed before the type checks so both SetupDateTimeOptions calls get the same
			// inputs.
			bool dttzeSet = firstChild is DateTimeTimeZoneEditControl;
			string mask = firstChild is MultiDayTimeSpanEdit ? ((MultiDayTimeSpanEdit)firstChild).Mask : null;

			if (firstChild is Fenrario.Apex.Client.WPF.Foundation.Controls.PasswordControl)
			{
				Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule passwordValidator = ((Fenrario.Apex.Client.WPF.Foundation.Controls.PasswordControl)firstChild).Validator as Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule;
				if (passwordValidator != null && passwordValidator.Required)
				{
					required = passwordValidator.Required;
				}
			}
			else if (firstChild is TextBox)
			{
				System.Windows.Data.BindingExpression textBinding = ((TextBox)firstChild).GetBindingExpression(TextBox.TextProperty);
				if (textBinding != null)
				{
					// The first RequiredValidationRule found decides.
					foreach (ValidationRule validator in textBinding.ParentBinding.ValidationRules)
					{
						if (validator is Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule)
						{
							required = ((Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule)validator).Required;
							break;
						}
					}
				}
			}
			else if (firstChild is DevExpress.Xpf.Editors.ComboBoxEdit)
			{
				BindingExpression maskBinding = ((DevExpress.Xpf.Editors.ComboBoxEdit)firstChild).GetBindingExpression(DevExpress.Xpf.Editors.ComboBoxEdit.MaskProperty);
				// The Mask binding's source object is used as the rule when it is a
				// RequiredValidationRule.
				if (maskBinding != null && maskBinding.DataItem != null && maskBinding.DataItem is Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule)
				{
					required = ((Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule)maskBinding.DataItem).Required;
				}
			}
			else if (firstChild is DaysOfTheWeekControl)
			{
				// A control that does not allow an empty choice counts as required.
				required = !((DaysOfTheWeekControl)firstChild).AllowsNone;
			}
			else if (firstChild is DevExpress.Xpf.Editors.PopupBaseEdit)
			{
				// The property is found by name. If it is missing, required stays false. If it is
				// found, it must be a bool or the cast throws.
				System.Reflection.PropertyInfo allowsNone = firstChild.GetType().GetProperty("AllowsNoneSelection");
				if (allowsNone != null)
				{
					required = !((bool)allowsNone.GetValue(firstChild, null));
				}
			}
			else if (firstChild is Fenrario.Apex.Client.WPF.Foundation.Controls.FilePicker)
			{
				required = ((Fenrario.Apex.Client.WPF.Foundation.Controls.FilePicker)firstChild).IsFileSelectionRequired;
			}
			else if (firstChild is DevExpress.Xpf.Editors.TextEdit)
			{
				// This branch is reached only by TextEdit types not caught by the checks above. In
				// DevExpress, ComboBoxEdit and PopupBaseEdit derive from TextEdit, so those checks
				// must come first.
				BindingExpression maskBinding = ((DevExpress.Xpf.Editors.TextEdit)firstChild).GetBindingExpression(DevExpress.Xpf.Editors.TextEdit.MaskProperty);
				if (maskBinding != null && maskBinding.DataItem != null && maskBinding.DataItem is Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule)
				{
					required = ((Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule)maskBinding.DataItem).Required;
				}

				Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools.DateTimeControlsTool.SetupDateTimeOptions(senderControl, firstChild, dttzeSet, mask);
			}
			else if (firstChild is MultiDayTimeSpanEdit)
			{
				Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools.DateTimeControlsTool.SetupDateTimeOptions(senderControl, firstChild, dttzeSet, mask);
			}

			//Update the template to ensure the required entry indicator is present.
			senderControl.ApplyTemplate();
			// ApplyTemplate above builds the template's parts so FindName can find the indicator.
			// A template without it leaves the indicator unchanged.
			System.Windows.FrameworkElement requiredEntryElement = senderControl.Template.FindName("PART_RequiredEntryIndicator", senderControl) as FrameworkElement;
			if (requiredEntryElement != null)
			{
				requiredEntryElement.Visibility = required ? Visibility.Visible : Visibility.Collapsed;
			}
		}
	}
}
