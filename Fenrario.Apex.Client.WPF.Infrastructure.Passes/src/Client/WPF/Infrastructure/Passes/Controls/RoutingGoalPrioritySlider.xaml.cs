/*
 * Code-behind for a user control that exposes a single double, RoutingGoalFactor, as a dependency
 * property for binding.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Controls
{
    /// <summary>
    /// Interaction logic for RoutingGoalPrioritySlider.xaml
    /// </summary>
    public partial class RoutingGoalPrioritySlider : UserControl
    {
        /// <summary>
        /// The default must be the double 0.0 and not the int 0, because WPF rejects a default
        /// whose type differs from the registered double.
        /// </summary>
        public static readonly DependencyProperty RoutingGoalFactorProperty = DependencyProperty.Register("RoutingGoalFactor", 
            typeof(double), 
            typeof(RoutingGoalPrioritySlider),
            new PropertyMetadata(0.0));

        public RoutingGoalPrioritySlider()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter unboxes the stored double, which is 0.0 before any set.
        /// </summary>
        public double RoutingGoalFactor
        {
            get
            {
                return (double)GetValue(RoutingGoalFactorProperty);
            }
            set
            {
                SetValue(RoutingGoalFactorProperty, value);
            }
        }
    }
}
