/*
 * Code-behind for a user control that exposes three minimum/maximum pairs of nullable doubles as
 * dependency properties so they can take part in WPF data binding. Each value starts as null
 * through its registered metadata default. The CLR properties only read and write the dependency
 * property store. A shared static validation rule is set to accept null values, and a focus
 * handler selects the whole text of a DevExpress TextEdit once it gains focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Validation;
using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Controls
{
    /// <summary>
    /// Interaction logic for QuantitiesRangeControl.xaml
    /// </summary>
    public partial class QuantitiesRangeControl : UserControl
    {
        #region Dependency Properties

        /// <summary>
        /// One instance shared by every control; it is public and not readonly, so a change to it
        /// from anywhere affects all users. It is created with AllowNullValue set to true, in line
        /// with the nullable range values.
        /// </summary>
        public static QuantitiesValidationRule AttributesQuantityRangeValidator = new QuantitiesValidationRule { AllowNullValue = true };

        /// <summary>
        /// The <see cref="DependencyProperty"/> for the <see cref="MinimumSize1"/> property.
        /// </summary>
        public static readonly DependencyProperty MinimumSize1Property = DependencyProperty.Register(
            "MinimumSize1",
            typeof(double?),
            typeof(QuantitiesRangeControl),
            new UIPropertyMetadata(null)
        );
        /// <summary>
        /// The <see cref="DependencyProperty"/> for the <see cref="MaximumSize1"/> property.
        /// </summary>
        public static readonly DependencyProperty MaximumSize1Property = DependencyProperty.Register(
            "MaximumSize1",
            typeof(double?),
            typeof(QuantitiesRangeControl),
            new UIPropertyMetadata(null)
        );
        /// <summary>
        /// The <see cref="DependencyProperty"/> for the <see cref="MinimumSize2"/> property.
        /// </summary>
        public static readonly DependencyProperty MinimumSize2Property = DependencyProperty.Register(
            "MinimumSize2",
            typeof(double?),
            typeof(QuantitiesRangeControl),
            new UIPropertyMetadata(null)
        );
        /// <summary>
        /// The <see cref="DependencyProperty"/> for the <see cref="MaximumSize2"/> property.
        /// </summary>
        public static readonly DependencyProperty MaximumSize2Property = DependencyProperty.Register(
            "MaximumSize2",
            typeof(double?),
            typeof(QuantitiesRangeControl),
            new UIPropertyMetadata(null)
        );
        /// <summary>
        /// The <see cref="DependencyProperty"/> for the <see cref="MinimumSize3"/> property.
        /// </summary>
        public static readonly DependencyProperty MinimumSize3Property = DependencyProperty.Register(
            "MinimumSize3",
            typeof(double?),
            typeof(QuantitiesRangeControl),
            new UIPropertyMetadata(null)
        );
        /// <summary>
        /// The <see cref="DependencyProperty"/> for the <see cref="MaximumSize3"/> property.
        /// </summary>
        public static readonly DependencyProperty MaximumSize3Property = DependencyProperty.Register(
            "MaximumSize3",
            typeof(double?),
            typeof(QuantitiesRangeControl),
            new UIPropertyMetadata(null)
        );
        #endregion // Dependency Properties.

        /// <summary>
        /// InitializeComponent loads the control's XAML; the dependency properties need no further
        /// setup because their defaults come from the registered metadata.
        /// </summary>
        public QuantitiesRangeControl()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Reads and writes go straight to the dependency property store, so bindings and styles
        /// see the same value. Any value is stored without a check here, including null or a
        /// minimum above its maximum.
        /// </summary>
        public double? MinimumSize1
        {
            get { return (double?)GetValue(MinimumSize1Property); }
            set { SetValue(MinimumSize1Property, value); }
        }

        /// <summary>
        /// Upper bound paired with MinimumSize1; it is null until set.
        /// </summary>
        public double? MaximumSize1
        {
            get { return (double?)GetValue(MaximumSize1Property); }
            set { SetValue(MaximumSize1Property, value); }
        }

        /// <summary>
        /// The second and third pairs follow the same pattern as the first.
        /// </summary>
        public double? MinimumSize2
        {
            get { return (double?)GetValue(MinimumSize2Property); }
            set { SetValue(MinimumSize2Property, value); }
        }

        public double? MaximumSize2
        {
            get { return (double?)GetValue(MaximumSize2Property); }
            set { SetValue(MaximumSize2Property, value); }
        }

        public double? MinimumSize3
        {
            get { return (double?)GetValue(MinimumSize3Property); }
            set { SetValue(MinimumSize3Property, value); }
        }

        public double? MaximumSize3
        {
            get { return (double?)GetValue(MaximumSize3Property); }
            set { SetValue(MaximumSize3Property, value); }
        }

        #endregion Public Properties


        #region Event Handlers

        /// <summary>
        /// Anything other than a TextEdit raising this event is ignored by the type check below.
        /// </summary>
        private void QuantityEdit_GotFocus(object sender, RoutedEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor != null)
            {
                // Queues SelectAll on the dispatcher instead of calling it now, so it runs after
                // the current focus and input handling finishes; otherwise a mouse click that
                // focused the editor could place the caret and clear the selection.
                this.Dispatcher.BeginInvoke(editor.SelectAll);
            }
        }
        #endregion Event Handlers

    }
}
