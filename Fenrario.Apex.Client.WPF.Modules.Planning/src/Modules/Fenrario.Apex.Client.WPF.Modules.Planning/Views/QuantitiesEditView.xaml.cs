using System.Windows;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for QuantitiesEditView.xaml
    /// </summary>
    public partial class QuantitiesEditView
    {
        /// <summary>
        /// Defaults to null, so no header element is supplied unless a caller sets one.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
              DependencyProperty.Register("Header", typeof(FrameworkElement), typeof(QuantitiesEditView), new UIPropertyMetadata(null));
        
        /// <summary>
        /// Defaults to true, so size labels stay hidden unless a binding or caller sets this to
        /// false.
        /// </summary>
        public static readonly DependencyProperty HideSizeLabelsProperty = DependencyProperty.Register("HideSizeLabels", typeof(bool), typeof(QuantitiesEditView), new UIPropertyMetadata(true));

        /// <summary>
        /// Initializes a new instance of the <see cref="QuantitiesEditView"/> class.
        /// </summary>
        public QuantitiesEditView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the header dependency property
        /// </summary>
        public FrameworkElement Header
        {
            get { return (FrameworkElement)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Hide Size Labels dependency property
        /// </summary>
        public bool HideSizeLabels
        {
            get { return (bool)this.GetValue(HideSizeLabelsProperty); }
            set { this.SetValue(HideSizeLabelsProperty, value); }
        }
    }
}
