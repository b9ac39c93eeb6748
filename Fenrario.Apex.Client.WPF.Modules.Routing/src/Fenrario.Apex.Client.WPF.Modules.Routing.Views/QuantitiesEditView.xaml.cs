/*
 * QuantitiesEditView is a code-behind UserControl that only exposes two dependency properties,
 * Header and HideSizeLabels, for its XAML to bind to. It has no logic beyond InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class QuantitiesEditView : UserControl
    {
        #region - construction -

        public QuantitiesEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region - properties -

        public new FrameworkElement Header
        {
            get { return (FrameworkElement) GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// The registered name "Header" must match the CLR property for XAML binding to work. The
        /// default is null, so no header element is shown until one is assigned.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty
            = DependencyProperty.Register("Header", typeof (FrameworkElement), typeof (QuantitiesEditView), new UIPropertyMetadata(null));

        public bool HideSizeLabels
        {
            // The unboxing cast is only safe because the registration below gives a non-null bool
            // default.
            get { return (bool)GetValue(HideSizeLabelsProperty); }
            set { SetValue(HideSizeLabelsProperty, value); }
        }

        /// <summary>
        /// The default is true, so size labels stay hidden unless a user of the control sets false.
        /// </summary>
        public static readonly DependencyProperty HideSizeLabelsProperty =
            DependencyProperty.Register("HideSizeLabels", typeof (bool), typeof (QuantitiesEditView), new UIPropertyMetadata(true));

        #endregion
    }
}
