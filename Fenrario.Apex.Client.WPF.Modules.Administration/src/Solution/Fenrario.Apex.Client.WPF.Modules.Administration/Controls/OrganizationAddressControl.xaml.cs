/*
 * Hosts an address editor whose dependency properties drive its layout and validation cues, and
 * pushes the requirement and nullability flags into an OrganizationAddressViewModel found in
 * DataContext. One static callback is shared by several property registrations. It recomputes the
 * derived properties: whether the required bars show, the widths of the second and third columns,
 * where the null button sits, and the caption of the first address line. The flags reach the view
 * model by two routes. The CLR setters copy them whenever a view model is present, and the
 * DataContextChanged handler copies all three again whenever a new data context arrives.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Controls
{
	/// <summary>
	/// Interaction logic for OrganizationAddressControl.xaml
	/// </summary>
	public partial class OrganizationAddressControl : UserControl
	{
		public OrganizationAddressControl()
		{
			InitializeComponent();
			// Subscribing here means that every later change of data context copies the current
			// IsNullable and requirement flags into the new view model. Without it, the view model
			// would keep its own defaults.
			DataContextChanged += OrganizationAddressControl_DataContextChanged;
		}

		public bool IsAddressLine2Editable
		{
			get { return (bool)GetValue(IsAddressLine2EditableProperty); }
			set { SetValue(IsAddressLine2EditableProperty, value); }
		}

		public string Address1Caption
		{
			get { return (string)GetValue(Address1CaptionProperty); }
			set { SetValue(Address1CaptionProperty, value); }
		}

		public bool IsNullable
		{
			get { return (bool)GetValue(IsNullableProperty); }
			// WPF bindings, styles and XAML attributes call SetValue directly and skip this
			// wrapper. The view model copy below therefore runs only when code assigns the
			// property. In all other cases the DataContextChanged handler is what keeps the view
			// model in sync.
			set
			{
				SetValue(IsNullableProperty, value);
				if (ViewModel != null)
				{
					ViewModel.IsNullable = value;
				}
			}
		}

		public bool IsFullAddressRequired
		{
			get { return (bool)GetValue(IsFullAddressRequiredProperty); }
			set
			{
				SetValue(IsFullAddressRequiredProperty, value);
				if (ViewModel != null)
				{
					ViewModel.IsFullAddressRequired = value;
				}
			}
		}

		public bool IsAbbreviatedAddressRequired
		{
			get { return (bool)GetValue(IsAbbreviatedAddressRequiredProperty); }
			set
			{
				SetValue(IsAbbreviatedAddressRequiredProperty, value);
				if (ViewModel != null)
				{
					ViewModel.IsAbbreviatedAddressRequired = value;
				}
			}
		}

		public EditorPlacement NullButtonPlacement
		{
			get { return (EditorPlacement)GetValue(NullButtonPlacementProperty); }
			set { SetValue(NullButtonPlacementProperty, value); }
		}

		public bool IsEditable
		{
			get { return (bool)GetValue(IsEditableProperty); }
			set { SetValue(IsEditableProperty, value); }
		}

		public string GroupTitle
		{
			get { return (string)GetValue(GroupTitleProperty); }
			set { SetValue(GroupTitleProperty, value); }
		}

		public bool IsFullRequiredBarShown
		{
			get { return (bool)GetValue(IsFullRequiredBarShownProperty); }
			set { SetValue(IsFullRequiredBarShownProperty, value); }
		}

		public bool IsAbbreviatedRequiredBarShown
		{
			get { return (bool)GetValue(IsAbbreviatedRequiredBarShownProperty); }
			set { SetValue(IsAbbreviatedRequiredBarShownProperty, value); }
		}

		public double ColumnSpan1Width
		{
			get { return (double)GetValue(ColumnSpan1WidthProperty); }
			set { SetValue(ColumnSpan1WidthProperty, value); }
		}

		public double ColumnSpan2Width
		{
			get { return (double)GetValue(ColumnSpan2WidthProperty); }
			set { SetValue(ColumnSpan2WidthProperty, value); }
		}

		public double ColumnSpan3Width
		{
			get { return (double)GetValue(ColumnSpan3WidthProperty); }
			set { SetValue(ColumnSpan3WidthProperty, value); }
		}

		/// <summary>
		/// Yields null whenever DataContext is missing or is some other type, so every push to the
		/// view model is skipped until a matching view model is attached.
		/// </summary>
		private OrganizationAddressViewModel ViewModel { get { return DataContext as OrganizationAddressViewModel; } }

		public static readonly DependencyProperty IsAddressLine2EditableProperty =
			DependencyProperty.Register(
				"IsAddressLine2Editable",
				typeof( bool ),
				typeof( OrganizationAddressControl ),
				new UIPropertyMetadata( true, PropertyChangedCallback ) );

		/// <summary>
		/// The default caption is read from the resources once, when the property is registered.
		/// </summary>
		public static readonly DependencyProperty Address1CaptionProperty =
			DependencyProperty.Register(
				"Address1Caption",
				typeof( string ),
				typeof( OrganizationAddressControl ),
				new UIPropertyMetadata( ProjectResources.Address1Caption ) );

		public static readonly DependencyProperty IsNullableProperty =
			DependencyProperty.Register(
				"IsNullable",
				typeof(bool),
				typeof(OrganizationAddressControl),
				new UIPropertyMetadata(false, PropertyChangedCallback));

		public static readonly DependencyProperty IsFullAddressRequiredProperty =
			DependencyProperty.Register(
				"IsFullAddressRequired",
				typeof(bool),
				typeof(OrganizationAddressControl),
				new UIPropertyMetadata(false, PropertyChangedCallback));

		public static readonly DependencyProperty IsAbbreviatedAddressRequiredProperty =
			DependencyProperty.Register(
				"IsAbbreviatedAddressRequired",
				typeof(bool),
				typeof(OrganizationAddressControl),
				new UIPropertyMetadata(false, PropertyChangedCallback));

		public static readonly DependencyProperty NullButtonPlacementProperty =
			DependencyProperty.Register(
				"NullButtonPlacement",
				typeof(EditorPlacement),
				typeof(OrganizationAddressControl),
				new UIPropertyMetadata(EditorPlacement.None));


		public static readonly DependencyProperty IsEditableProperty =
			DependencyProperty.Register(
				"IsEditable",
				typeof(bool),
				typeof(OrganizationAddressControl),
				new UIPropertyMetadata(true, PropertyChangedCallback));

		public static readonly DependencyProperty GroupTitleProperty =
			 DependencyProperty.Register(
				 "GroupTitle",
				 typeof(string),
				 typeof(OrganizationAddressControl),
				 new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty IsFullRequiredBarShownProperty =
			 DependencyProperty.Register(
				 "IsFullRequiredBarShown",
				 typeof(bool),
				 typeof(OrganizationAddressControl),
				 new UIPropertyMetadata(false));

		public static readonly DependencyProperty IsAbbreviatedRequiredBarShownProperty =
			 DependencyProperty.Register(
				 "IsAbbreviatedRequiredBarShown",
				 typeof(bool),
				 typeof(OrganizationAddressControl),
				 new UIPropertyMetadata(false));

		/// <summary>
		/// The defaults keep the ratio 1:2:3 that the callback maintains. Only this width has a
		/// callback, so ColumnSpan2Width and ColumnSpan3Width follow it but never drive it.
		/// </summary>
		public static readonly DependencyProperty ColumnSpan1WidthProperty =
			 DependencyProperty.Register(
				 "ColumnSpan1Width",
				 typeof(double),
				 typeof(OrganizationAddressControl),
				 new UIPropertyMetadata(defaultValue: 100.0, propertyChangedCallback: PropertyChangedCallback));

		public static readonly DependencyProperty ColumnSpan2WidthProperty =
			 DependencyProperty.Register(
				 "ColumnSpan2Width",
				 typeof(double),
				 typeof(OrganizationAddressControl),
				 new UIPropertyMetadata(defaultValue: 200.0));

		public static readonly DependencyProperty ColumnSpan3WidthProperty =
			 DependencyProperty.Register(
				 "ColumnSpan3Width",
				 typeof(double),
				 typeof(OrganizationAddressControl),
				 new UIPropertyMetadata(defaultValue: 300.0));

		/// <summary>
		/// Receives changes from IsAddressLine2Editable, IsNullable, both requirement flags,
		/// IsEditable and ColumnSpan1Width. The properties it writes are registered without this
		/// callback, so its writes do not re-enter it. WPF does not raise the callback for default
		/// values, so the derived properties keep their own registered defaults until a source
		/// property actually changes.
		/// </summary>
		private static void PropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
		{
			var obj = (OrganizationAddressControl)dependencyObject;

			if (args.Property == IsEditableProperty ||
				args.Property == IsFullAddressRequiredProperty ||
				args.Property == IsAbbreviatedAddressRequiredProperty)
			{
				// Example: IsEditable true, full not required and abbreviated required gives a
				// hidden full bar and a shown abbreviated bar. Requiring the full address implies
				// the abbreviated one, and a read-only control (IsEditable false) shows neither
				// bar.
				obj.IsFullRequiredBarShown = obj.IsEditable && obj.IsFullAddressRequired;
				obj.IsAbbreviatedRequiredBarShown = obj.IsEditable && (obj.IsFullAddressRequired || obj.IsAbbreviatedAddressRequired);
			}

			if (args.Property == ColumnSpan1WidthProperty)
			{
				// Example: a ColumnSpan1Width of 120 sets the other columns to 240 and 360.
				obj.ColumnSpan2Width = obj.ColumnSpan1Width * 2;
				obj.ColumnSpan3Width = obj.ColumnSpan1Width * 3;
			}

			if (args.Property == IsNullableProperty)
			{
				obj.NullButtonPlacement = obj.IsNullable ? EditorPlacement.EditBox : EditorPlacement.None;
			}

			if (args.Property == IsAddressLine2EditableProperty)
			{
				// The new value is read from args rather than from the property. True keeps the
				// line-1 caption; false switches to the plain address caption.
				obj.Address1Caption = ((bool)(args.NewValue)) ? ProjectResources.Address1Caption : ProjectResources.AddressCaption;
			}
		}

		private void OrganizationAddressControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// A view model of another type, or a null data context, is skipped. The flags are
			// copied once a matching one is attached.
			if (ViewModel != null)
			{
				ViewModel.IsNullable = IsNullable;
				ViewModel.IsAbbreviatedAddressRequired = IsAbbreviatedAddressRequired;
				ViewModel.IsFullAddressRequired = IsFullAddressRequired;
			}
		}
	}
}
