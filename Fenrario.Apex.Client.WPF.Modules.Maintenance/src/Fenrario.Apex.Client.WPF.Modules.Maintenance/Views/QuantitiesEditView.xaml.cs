/*
 * A plain user control for editing quantities. It exposes two dependency properties: a header
 * element, and a flag controlling whether size labels are hidden.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class QuantitiesEditView : UserControl
    {
        public QuantitiesEditView()
        {
            InitializeComponent();
        }

        public FrameworkElement Header
        {
            get { return (FrameworkElement)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        /// <summary>
        /// Registered with a default of null, so no header element is present until a consumer
        /// supplies one.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header",
            typeof(FrameworkElement),
            typeof(QuantitiesEditView),
            new UIPropertyMetadata(null));


        public bool HideSizeLabels
        {
            get { return (bool)GetValue(HideSizeLabelsProperty); }
            set { SetValue(HideSizeLabelsProperty, value); }
        }
        /// <summary>
        /// The default is true, so size labels stay hidden unless a consumer explicitly sets
        /// HideSizeLabels to false.
        /// </summary>
        public static readonly DependencyProperty HideSizeLabelsProperty = DependencyProperty.Register(
            "HideSizeLabels",
            typeof(bool),
            typeof(QuantitiesEditView),
            new UIPropertyMetadata(true));

    }
}
