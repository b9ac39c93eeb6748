/*
 * Holds three size values and a nullable flag as dependency properties, each size paired with an
 * alias and a validator expression. Defaults for the aliases, validator expressions and override
 * view model are read from shared static sources when the type initializes. Once the DataContext
 * becomes a NullableQuantitiesViewModel, the DataContextChanged handler binds Size1, Size2, Size3
 * and IsIndeterminate two-way to it. CheckedUncheckedHandler turns tri-state mode off after the
 * first check or uncheck.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class NullableQuantitiesControl
    {
        #region Declarations
        /// <summary>
        /// Nullable so it can hold an undetermined third state besides true and false. The
        /// DataContext handler binds it to the view model's QuantitiesEnabled.
        /// </summary>
        public static readonly DependencyProperty IsIndeterminateProperty =
            DependencyProperty.Register("IsIndeterminate", typeof(bool?), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(Orientation.Horizontal));

        public static readonly DependencyProperty QuantitiesTitleProperty =
            DependencyProperty.Register("QuantitiesTitle", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Starts false. CheckedUncheckedHandler only ever turns it off and never on.
        /// </summary>
        public static readonly DependencyProperty TriStateEnabledProperty =
            DependencyProperty.Register("TriStateEnabled", typeof(bool), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(false));

        /// <summary>
        /// The default is cast to double because WPF checks a metadata default against the
        /// registered type and throws when given an int 0.
        /// </summary>
        public static readonly DependencyProperty Size1Property =
            DependencyProperty.Register("Size1", typeof(double), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata((double)0));

        public static readonly DependencyProperty Size2Property =
            DependencyProperty.Register("Size2", typeof(double), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata((double)0));

        public static readonly DependencyProperty Size3Property =
            DependencyProperty.Register("Size3", typeof(double), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata((double)0));

        /// <summary>
        /// The default is read from Quantities.Size1Validator.Expression once, when these static
        /// fields initialize, so later changes to that value do not reach the default. The same
        /// holds for the other validator and alias defaults below.
        /// </summary>
        public static readonly DependencyProperty Size1ValidatorExpressionProperty =
            DependencyProperty.Register("Size1ValidatorExpression", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(Quantities.Size1Validator.Expression));

        public static readonly DependencyProperty Size2ValidatorExpressionProperty =
            DependencyProperty.Register("Size2ValidatorExpression", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(Quantities.Size2Validator.Expression));

        public static readonly DependencyProperty Size3ValidatorExpressionProperty =
            DependencyProperty.Register("Size3ValidatorExpression", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(Quantities.Size3Validator.Expression));

        public static readonly DependencyProperty Size1AliasProperty =
            DependencyProperty.Register("Size1Alias", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(BusinessUnitAliasTool.Size1));

        public static readonly DependencyProperty Size2AliasProperty =
            DependencyProperty.Register("Size2Alias", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(BusinessUnitAliasTool.Size2));

        public static readonly DependencyProperty Size3AliasProperty =
            DependencyProperty.Register("Size3Alias", typeof(string), typeof(NullableQuantitiesControl),
                                        new UIPropertyMetadata(BusinessUnitAliasTool.Size3));

        /// <summary>
        /// The default instance is one object, the same for every control that has no value of its
        /// own for this property.
        /// </summary>
        public static readonly DependencyProperty OverrideViewModelProperty =
            DependencyProperty.Register(
                "OverrideViewModel", 
                typeof(OverrideViewModel), 
                typeof(NullableQuantitiesControl),
                new UIPropertyMetadata(OverrideViewModel.NotOverridableViewModel));

        #endregion

        #region Constructor

        /// <summary>
        /// Subscribes after InitializeComponent, so the first DataContext assignment, including one
        /// inherited from a parent element, creates the view-model bindings.
        /// </summary>
        public NullableQuantitiesControl()
        {
            InitializeComponent();
            this.DataContextChanged += NullableQuantitiesControl_DataContextChanged;
        }

        #endregion Constructor

        #region Properties

        public bool? IsIndeterminate
        {
            get { return (bool?)GetValue(IsIndeterminateProperty); }
            set { SetValue(IsIndeterminateProperty, value); }
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public string QuantitiesTitle
        {
            get { return (string)GetValue(QuantitiesTitleProperty); }
            set { SetValue(QuantitiesTitleProperty, value); }
        }

        public bool TriStateEnabled
        {
            get { return (bool)GetValue(TriStateEnabledProperty); }
            set { SetValue(TriStateEnabledProperty, value); }
        }

        public double Size1
        {
            get { return (double)GetValue(Size1Property); }
            set { SetValue(Size1Property, value); }
        }

        public double Size2
        {
            get { return (double)GetValue(Size2Property); }
            set { SetValue(Size2Property, value); }
        }

        public double Size3
        {
            get { return (double)GetValue(Size3Property); }
            set { SetValue(Size3Property, value); }
        }

        public string Size1ValidatorExpression
        {
            get { return (string)GetValue(Size1ValidatorExpressionProperty); }
            set { SetValue(Size1ValidatorExpressionProperty, value); }
        }

        public string Size2ValidatorExpression
        {
            get { return (string)GetValue(Size2ValidatorExpressionProperty); }
            set { SetValue(Size2ValidatorExpressionProperty, value); }
        }

        public string Size3ValidatorExpression
        {
            get { return (string)GetValue(Size3ValidatorExpressionProperty); }
            set { SetValue(Size3ValidatorExpressionProperty, value); }
        }

        public string Size1Alias
        {
            get { return (string)GetValue(Size1AliasProperty); }
            set { SetValue(Size1AliasProperty, value); }
        }

        public string Size2Alias
        {
            get { return (string)GetValue(Size2AliasProperty); }
            set { SetValue(Size2AliasProperty, value); }
        }

        public string Size3Alias
        {
            get { return (string)GetValue(Size3AliasProperty); }
            set { SetValue(Size3AliasProperty, value); }
        }

        public OverrideViewModel OverrideViewModel
        {
            get { return (OverrideViewModel)GetValue(OverrideViewModelProperty); }
            set { SetValue(OverrideViewModelProperty, value); }
        }

        #endregion Properties

        /// <summary>
        /// Nothing in this class sets TriStateEnabled back to true, so after the first check or
        /// uncheck the control stays two-state. The guard skips the write when it is already false.
        /// </summary>
        private void CheckedUncheckedHandler(object sender, RoutedEventArgs e)
        {
            //Once one user interacts with the checkbox, we want to disable the TriState and act with the checkbox as normal
            if (TriStateEnabled)
            {
                TriStateEnabled = false;
            }
        }

        /// <summary>
        /// Binds the given dependency property on this control to propertyPath on the view model.
        /// Source is set explicitly, so the binding does not follow later DataContext changes.
        /// TwoWay with the PropertyChanged trigger writes each change on the control back to the
        /// view model immediately instead of on focus loss.
        /// </summary>
        private void CreateBindingFromViewModel(string propertyPath, DependencyProperty dependencyProperty, NullableQuantitiesViewModel viewModel)
        {
            Binding theBinding = new Binding
            {
                Source = viewModel,
                Path = new PropertyPath(propertyPath),
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Mode = BindingMode.TwoWay
            };

            // SetBinding replaces any binding or local value already on that property, so a later
            // view-model DataContext rebinds these properties to the new view model.
            this.SetBinding(dependencyProperty, theBinding);
        }

        /// <summary>
        /// Any other DataContext, null included, leaves the properties as they are, so bindings
        /// made for an earlier view model stay attached to it.
        /// </summary>
        private void NullableQuantitiesControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            //We now can now only rely on the binding to gett the values from the VM down to the control once the datacontext is set
            if (this.DataContext != null && this.DataContext is NullableQuantitiesViewModel)
            {
                // Example: setting DataContext to a view model whose Size1 is 2.5 makes Size1 here
                // read 2.5, and setting Size1 on the control to 4 writes 4 back to the view model.
                NullableQuantitiesViewModel viewModel = this.DataContext as NullableQuantitiesViewModel;
                CreateBindingFromViewModel("Size1", Size1Property, viewModel);
                CreateBindingFromViewModel("Size2", Size2Property, viewModel);
                CreateBindingFromViewModel("Size3", Size3Property, viewModel);
                // The view model's QuantitiesEnabled drives IsIndeterminate, and changes made on
                // the control flow back to it.
                CreateBindingFromViewModel("QuantitiesEnabled", IsIndeterminateProperty, viewModel);
            }
        }
    }
}
