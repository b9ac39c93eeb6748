using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls {
	/// <summary>
	/// Interaction logic for HazmatClassificationsControl.xaml
	/// </summary>
	public partial class HazmatClassificationsControl : System.Windows.Controls.UserControl
	{
		
		/// <summary>
		/// The property used to allow or disallow toggling all checkboxes to false in a tri-state like fashion.
		/// </summary>
		public static readonly DependencyProperty AllowsNoneProperty = DependencyProperty.Register("AllowsNone", typeof(bool), typeof(HazmatClassificationsControl), new UIPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether to allow no hazmat class selection.
		/// </summary>
		public bool AllowsNone
		{
			// The registered default is true, so no selection is allowed unless a caller turns
			// this off.
			get { return (bool)GetValue(AllowsNoneProperty); }
			set { SetValue(AllowsNoneProperty, value); }
		}

		/// <summary>
		/// The property used to set the layout direction of this control (horizontal or vertical).
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(HazmatClassificationsControl), new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the control's orientation.
		/// </summary>
		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// The property used to determine whether this control is read-only
		/// </summary>
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets whether this control is read-only
		/// </summary>
		public bool IsReadOnly
		{
			// The registered default is false, so the control starts editable.
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 1 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class1CheckedProperty = DependencyProperty.Register("Class1Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 1 checked property.
		/// </summary>
		public Nullable<bool> Class1Checked
		{
			// Nullable, so null can be stored alongside true and false, as a tri-state checkbox
			// needs. The registered default is false, not null.
			get { return (Nullable<bool>)GetValue(Class1CheckedProperty); }
			set { SetValue(Class1CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 2 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class2CheckedProperty = DependencyProperty.Register("Class2Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 2 checked property.
		/// </summary>
		public Nullable<bool> Class2Checked
		{
			get { return (Nullable<bool>)GetValue(Class2CheckedProperty); }
			set { SetValue(Class2CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 3 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class3CheckedProperty = DependencyProperty.Register("Class3Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 3 checked property.
		/// </summary>
		public Nullable<bool> Class3Checked
		{
			get { return (Nullable<bool>)GetValue(Class3CheckedProperty); }
			set { SetValue(Class3CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 4 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class4CheckedProperty=DependencyProperty.Register("Class4Checked",typeof(Nullable<bool>),typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 4 checked property.
		/// </summary>
		public Nullable<bool> Class4Checked
		{
			get { return (Nullable<bool>)GetValue(Class4CheckedProperty); }
			set { SetValue(Class4CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 5 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class5CheckedProperty = DependencyProperty.Register("Class5Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 5 checked property.
		/// </summary>
		public Nullable<bool> Class5Checked
		{
			get { return (Nullable<bool>)GetValue(Class5CheckedProperty); }
			set { SetValue(Class5CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 6 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class6CheckedProperty = DependencyProperty.Register("Class6Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 6 checked property.
		/// </summary>
		public Nullable<bool> Class6Checked
		{
			get { return (Nullable<bool>)GetValue(Class6CheckedProperty); }
			set { SetValue(Class6CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 7 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class7CheckedProperty = DependencyProperty.Register("Class7Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 7 checked property.
		/// </summary>
		public Nullable<bool> Class7Checked
		{
			get { return (Nullable<bool>)GetValue(Class7CheckedProperty); }
			set { SetValue(Class7CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 8 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class8CheckedProperty = DependencyProperty.Register("Class8Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 8 checked property.
		/// </summary>
		public Nullable<bool> Class8Checked
		{
			get { return (Nullable<bool>)GetValue(Class8CheckedProperty); }
			set { SetValue(Class8CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to set the value of the Class 9 checkboxes.
		/// </summary>
		public static readonly DependencyProperty Class9CheckedProperty = DependencyProperty.Register("Class9Checked", typeof(Nullable<bool>), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the value of the Class 9 checked property.
		/// </summary>
		public Nullable<bool> Class9Checked
		{
			get { return (Nullable<bool>)GetValue(Class9CheckedProperty); }
			set { SetValue(Class9CheckedProperty, value); }
		}

		/// <summary>
		/// The property used to enable/disable tristate
		/// </summary>
		public static readonly DependencyProperty TriStateEnabledProperty = DependencyProperty.Register("TriStateEnabled", typeof(bool), typeof(HazmatClassificationsControl), new UIPropertyMetadata(false));

		/// <summary>
		/// Gets or sets whether tristate is enabled
		/// </summary>
		public bool TriStateEnabled
		{
			// The registered default is false, so tri-state stays off unless a caller enables it.
			get { return (bool)GetValue(TriStateEnabledProperty); }
			set { SetValue(TriStateEnabledProperty, value); }
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="HazmatClassificationsControl"/> class.
		/// </summary>
		public HazmatClassificationsControl()
		{
			InitializeComponent();
			// This is a local value, which outranks style setters in WPF precedence. A style
			// cannot change Orientation, but an attribute set in markup where the control is used
			// is applied after construction and wins.
			Orientation = Orientation.Vertical;
			// The handler is attached only after InitializeComponent, so a DataContext assigned to
			// the control itself inside its own XAML raises DataContextChanged before this
			// subscription and does not create the viewmodel bindings. DataContext is inherited,
			// so a viewmodel set on any ancestor also reaches this handler.
			DataContextChanged += HazmatClassificationsControl_DataContextChanged;
			this.Loaded += HazmatClassificationsControl_Loaded;
		}

		/// <summary>
		/// Sets the DataContext if the viewmodel is being used instead
		/// </summary>
		/// <param name="sender">From which this event originated</param>
		/// <param name="e">Additional arguments specific to this event</param>
		void HazmatClassificationsControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Bindings are created only for a HazmatClassificationsViewModel. When DataContext
			// becomes null or another type, bindings made for an earlier viewmodel stay in place
			// and keep pointing at that object.
			if (this.DataContext != null && this.DataContext is Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels.HazmatClassificationsViewModel)
			{
				Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels.HazmatClassificationsViewModel viewModel = this.DataContext as Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels.HazmatClassificationsViewModel;
				// These paths are plain strings, so renaming a viewmodel property is not caught at
				// compile time. A mismatched path makes the binding fail silently apart from trace
				// output, and the class stays at its default of false.
				CreateBinding("Class1Checked", HazmatClassificationsControl.Class1CheckedProperty, viewModel);
				CreateBinding("Class2Checked", HazmatClassificationsControl.Class2CheckedProperty, viewModel);
				CreateBinding("Class3Checked", HazmatClassificationsControl.Class3CheckedProperty, viewModel);
				CreateBinding("Class4Checked", HazmatClassificationsControl.Class4CheckedProperty, viewModel);
				CreateBinding("Class5Checked", HazmatClassificationsControl.Class5CheckedProperty, viewModel);
				CreateBinding("Class6Checked", HazmatClassificationsControl.Class6CheckedProperty, viewModel);
				CreateBinding("Class7Checked", HazmatClassificationsControl.Class7CheckedProperty, viewModel);
				CreateBinding("Class8Checked", HazmatClassificationsControl.Class8CheckedProperty, viewModel);
				CreateBinding("Class9Checked", HazmatClassificationsControl.Class9CheckedProperty, viewModel);
			}
		}

		/// <summary>
		/// Binds the propertyPath of the target dependency property from the viewmodel
		/// </summary>
		/// <param name="propertyPath">The path of the property in the viewmodel to bind to</param>
		/// <param name="dependencyProperty">The dependency property on this user control to bind to</param>
		/// <param name="viewModel">The viewmodel from which to pull the data</param>
		private void CreateBinding(string propertyPath, DependencyProperty dependencyProperty, Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels.HazmatClassificationsViewModel viewModel)
		{
			// Source is set explicitly, so the binding does not depend on DataContext resolution.
			// TwoWay with PropertyChanged pushes each checkbox change back to the viewmodel at
			// once, rather than waiting for focus to leave.
			Binding b = new Binding() { Source = viewModel, Path = new PropertyPath(propertyPath), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode=BindingMode.TwoWay };
			// SetBinding replaces whatever binding or local value the property held before. A
			// later viewmodel therefore takes over from an earlier one instead of adding to it.
			this.SetBinding(dependencyProperty, b);
		}

		/// <summary>
		/// Handles the Loaded event of the control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HazmatClassificationsControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
