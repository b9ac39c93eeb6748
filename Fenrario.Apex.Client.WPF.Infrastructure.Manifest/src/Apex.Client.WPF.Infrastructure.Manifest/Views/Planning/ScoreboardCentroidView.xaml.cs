/*
 * Exposes a bindable ShowCentroid flag that is true while the pointer is over the add-centroid
 * button and false once it leaves, so XAML can preview the centroid on hover.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for ScoreboardCentroidView.xaml
    /// </summary>
    public partial class ScoreboardCentroidView : UserControl
    {
        public ScoreboardCentroidView()
        {
            InitializeComponent();
        }

        private void AddCentroidButtonMouseEnterHandler(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ShowCentroid = true;
        }
        
        private void AddCentroidButtonMouseLeaveHandler(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ShowCentroid = false;
        }

        public bool ShowCentroid
        {
            get => (bool)GetValue(ShowCentroidProperty);
            set => SetValue(ShowCentroidProperty, value);
        }

        /// <summary>
        /// The property is registered without metadata, so it starts as false and has no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty ShowCentroidProperty
            = DependencyProperty.Register(nameof(ShowCentroid), typeof(bool), typeof(ScoreboardCentroidView));
    }
}
