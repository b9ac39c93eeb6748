/*
 * Displays a value as a bar between a minimum and a maximum. A change to CurrentValue fires a
 * callback that recomputes ValuePercentage as a fraction from 0 to 1, and the view can bind to
 * that fraction for the fill. Label and FillColor are plain bindable values. Only CurrentValue has
 * that callback, so changing MinValue or MaxValue alone leaves ValuePercentage at its earlier
 * value until CurrentValue changes.
 */
using System.Windows;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for BarGauge.xaml
    /// </summary>
    public partial class BarGauge
    {
        #region Fields

        public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register("Label", typeof(string), typeof(BarGauge), new UIPropertyMetadata(null));

        /// <summary>
        /// Lower bound, default 0; a CurrentValue at or below it maps to a fraction of 0.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(double), typeof(BarGauge), new UIPropertyMetadata(0.0));

        /// <summary>
        /// Upper bound, default 100; a CurrentValue at or above it maps to a fraction of 1.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(double), typeof(BarGauge), new UIPropertyMetadata(100.0));

        /// <summary>
        /// The only property registered with a change callback, so each change of CurrentValue
        /// recomputes ValuePercentage.
        /// </summary>
        public static readonly DependencyProperty CurrentValueProperty =
           DependencyProperty.Register("CurrentValue", typeof(double), typeof(BarGauge), new UIPropertyMetadata(0.0, OnCurrentValueChanged));

        /// <summary>
        /// Holds a fraction from 0 to 1 computed by UpdateValuePercentage, not a number out of 100.
        /// </summary>
        public static readonly DependencyProperty ValuePercentageProperty =
           DependencyProperty.Register("ValuePercentage", typeof(double), typeof(BarGauge), new UIPropertyMetadata(0.0));

        public static readonly DependencyProperty FillColorProperty =
            DependencyProperty.Register("FillColor", typeof(Color), typeof(BarGauge), new UIPropertyMetadata(Colors.Black));

        #endregion

        public BarGauge()
        {
            InitializeComponent();
        }

        #region Properties

        public string Label
        {
            get
            {
                return (string)GetValue(LabelProperty);
            }
            set
            {
                SetValue(LabelProperty, value);
            }
        }

            
        public double MinValue
        {
            get
            {
                return (double)GetValue(MinValueProperty);
            }
            set
            {
                SetValue(MinValueProperty, value);
            }
        }
        
        public double MaxValue
        {
            get
            {
                return (double)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }
        
        public double CurrentValue
        {
            get
            {
                return (double)GetValue(CurrentValueProperty);
            }
            set
            {
                SetValue(CurrentValueProperty, value);
            }
        }
        
        public double ValuePercentage
        {
            get
            {
                return (double)GetValue(ValuePercentageProperty);
            }
            set
            {
                SetValue(ValuePercentageProperty, value);
            }
        }

        public Color FillColor
        {
            get
            {
                return (Color)GetValue(FillColorProperty);
            }
            set
            {
                SetValue(FillColorProperty, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clamps CurrentValue into the range and scales it to a fraction. Example: MinValue 0,
        /// MaxValue 200 and CurrentValue 50 give (50 - 0) / (200 - 0) = 0.25, CurrentValue 250
        /// gives 1, and -5 gives 0.
        /// </summary>
        internal void UpdateValuePercentage()
        {
            var oldValuePercentage = ValuePercentage;
            double newValuePercentage = 0;

            // Both clamping branches are checked before the division, so when MinValue equals
            // MaxValue the division is never reached and no infinity or NaN results.
            if (CurrentValue <= MinValue)
            {
                newValuePercentage = 0;
            }
            else if (CurrentValue >= MaxValue)
            {
                newValuePercentage = 1;
            }
            else
            {
                newValuePercentage = (CurrentValue - MinValue) / (MaxValue - MinValue);
            }
            ValuePercentage = newValuePercentage;
            // Passes the old and new fraction to the element's property-change handling directly,
            // in addition to the SetValue above.
            OnPropertyChanged(new DependencyPropertyChangedEventArgs(
                BarGauge.ValuePercentageProperty,
                oldValuePercentage,
                newValuePercentage));
        }

        #endregion

        #region Callbacks
        /// <summary>
        /// WPF calls this with the gauge whose CurrentValue changed, and it forwards the call to
        /// that instance's UpdateValuePercentage.
        /// </summary>
        private static void OnCurrentValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BarGauge).UpdateValuePercentage();
        }
        #endregion
    }
}
