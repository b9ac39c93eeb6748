using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for TrackBarWithLabels.xaml
    /// </summary>
    public partial class TrackBarWithLabels : UserControl
    {
        #region Properties

        /// <summary>
        /// Registered defaults are MinimumValue 0, MaximumValue 100, SmallStepValue 5,
        /// LargeStepValue 10 and TickFrequency 5. No coerce or validate callback is given, so these
        /// properties do not hold MinimumValue below MaximumValue or TrackBarValue inside that
        /// range.
        /// </summary>
        public static readonly DependencyProperty MinimumValueProperty =
            DependencyProperty.Register("MinimumValue", typeof(double), typeof(TrackBarWithLabels), new UIPropertyMetadata(default(double)));

        /// <summary>
        /// The trackbar's minimum value.
        /// </summary>
        public double MinimumValue
        {
            get { return (double) GetValue(MinimumValueProperty); }
            set { SetValue(MinimumValueProperty, value); }
        }

        public static readonly DependencyProperty MaximumValueProperty =
            DependencyProperty.Register("MaximumValue", typeof(double), typeof(TrackBarWithLabels), new UIPropertyMetadata(100.00));

        /// <summary>
        /// The trackbar's maximum value.
        /// </summary>
        public double MaximumValue
        {
            get { return (double) GetValue(MaximumValueProperty); }
            set { SetValue(MaximumValueProperty, value); }
        }

        public static readonly DependencyProperty TrackBarValueProperty =
            DependencyProperty.Register("TrackBarValue", typeof(double), typeof(TrackBarWithLabels), new UIPropertyMetadata(default(double)));

        /// <summary>
        /// The trackbar's value.
        /// </summary>
        public double TrackBarValue
        {
            get { return (double) GetValue(TrackBarValueProperty); }
            set { SetValue(TrackBarValueProperty, value); }
        }

        public static readonly DependencyProperty SmallStepValueProperty =
            DependencyProperty.Register("SmallStepValue", typeof(double), typeof(TrackBarWithLabels), new UIPropertyMetadata(5.00));

        /// <summary>
        /// The trackbar's small step value.
        /// </summary>
        public double SmallStepValue
        {
            get { return (double) GetValue(SmallStepValueProperty); }
            set { SetValue(SmallStepValueProperty, value); }
        }

        public static readonly DependencyProperty LargeStepValueProperty =
            DependencyProperty.Register("LargeStepValue", typeof(double), typeof(TrackBarWithLabels), new UIPropertyMetadata(10.00));

        /// <summary>
        /// The trackbar's large step value.
        /// </summary>
        public double LargeStepValue
        {
            get { return (double) GetValue(LargeStepValueProperty); }
            set { SetValue(LargeStepValueProperty, value); }
        }

        public static readonly DependencyProperty ShowMinMaxLabelsProperty =
            DependencyProperty.Register("ShowMinMaxLabels", typeof(bool), typeof(TrackBarWithLabels), new UIPropertyMetadata(true));

        /// <summary>
        /// Gets/sets whether or not to show the TrackBar's Min and Max labels. By default,
        /// the Min and Max labels are pulled from the MaximumValue
        /// and MinimumValue properties.
        /// </summary>
        public bool ShowMinMaxLabels
        {
            get { return (bool) GetValue(ShowMinMaxLabelsProperty); }
            set { SetValue(ShowMinMaxLabelsProperty, value); }
        }

        /// <summary>
        /// Registered without a default, so this stays null until the constructor binds it to
        /// TrackBarValue.
        /// </summary>
        public static readonly DependencyProperty TrackBarValueLabelProperty =
            DependencyProperty.Register("TrackBarValueLabel", typeof(string), typeof(TrackBarWithLabels));

        /// <summary>
        /// Gets/sets the label shown for the TrackBar's value. By default, this is
        /// pulled from the TrackBarValue property.
        /// </summary>
        public string TrackBarValueLabel
        {
            get { return (string) GetValue(TrackBarValueLabelProperty); }
            set { SetValue(TrackBarValueLabelProperty, value); }
        }

        /// <summary>
        /// TickFrequency is an int, while the range and step values are doubles.
        /// </summary>
        public static readonly DependencyProperty TickFrequencyProperty =
            DependencyProperty.Register("TickFrequency", typeof (int), typeof (TrackBarWithLabels), new UIPropertyMetadata(5));

        /// <summary>
        /// Gets/sets the ticks displayed on the trackbar.
        /// </summary>
        public int TickFrequency
        {
            get { return (int) GetValue(TickFrequencyProperty); }
            set { SetValue(TickFrequencyProperty, value); }
        }

        #endregion

        /// <summary>
        /// Initializes a new <see cref="TrackBarWithLabels"/> class.
        /// </summary>
        public TrackBarWithLabels()
        {
            InitializeComponent();

            // Hook up the trackbar number to the middle text block
            var valueTextBlockBinding = new Binding
                {
                    Path = new PropertyPath("TrackBarValue"),
                    Source = this
                };

            // The binding is one-way and converts the double to text, so 42.5 shows as "42.5". A
            // TrackBarValueLabel that a consumer sets locally, including in markup, is applied
            // after this constructor and replaces the binding. The label then no longer follows
            // TrackBarValue.
            SetBinding(TrackBarValueLabelProperty, valueTextBlockBinding);
        }

    }
}
