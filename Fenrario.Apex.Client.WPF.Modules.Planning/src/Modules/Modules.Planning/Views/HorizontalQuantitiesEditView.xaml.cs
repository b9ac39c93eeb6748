/*
 * A user control for editing quantities laid out horizontally. It exposes dependency properties
 * for a header element, hiding size labels, read-only state, border visibility and the border
 * template. Apart from ShowBorder, whose change callback adjusts the control's margin, these
 * properties have no code behind them beyond storing their values.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for HorizontalQuantitiesEditView.xaml
    /// </summary>
    public partial class HorizontalQuantitiesEditView : UserControl
    {
        #region control properties setup (dependency properties) 
 
        #region Header
 
        /// <summary> 
        /// Identified the Header dependency property. 
        /// </summary> 
        public static readonly DependencyProperty HeaderProperty = 
            DependencyProperty.Register( 
                "Header", 
                typeof(FrameworkElement),
                typeof(HorizontalQuantitiesEditView), 
                new UIPropertyMetadata((PropertyChangedCallback)null));
 
        /// <summary> 
        /// Gets or sets the Header. 
        /// </summary> 
        public FrameworkElement Header 
        { 
            get 
            { 
                return (FrameworkElement)GetValue(HeaderProperty); 
            } 
            set 
            { 
                SetValue(HeaderProperty, value); 
            } 
        }

        #endregion

        #region HideSizeLabels
 
        /// <summary> 
        /// Identified the HideSizeLabels dependency property. 
        /// </summary> 
        public static readonly DependencyProperty HideSizeLabelsProperty = 
            DependencyProperty.Register( 
                "HideSizeLabels", 
                typeof(bool), 
                typeof(HorizontalQuantitiesEditView), 
                new UIPropertyMetadata(true)); 
 
        /// <summary> 
        /// Gets or sets the HideSizeLabels. 
        /// </summary> 
        public bool HideSizeLabels 
        { 
            // Defaults to true through the registered metadata, so size labels are hidden unless
            // the property is set to false.
            get 
            { 
                return (bool)GetValue(HideSizeLabelsProperty); 
            } 
            set 
            { 
                SetValue(HideSizeLabelsProperty, value); 
            } 
        }

        #endregion

        #region IsReadOnly

        /// <summary> 
        /// Identified the IsReadOnly dependency property. 
        /// </summary> 
        public static readonly DependencyProperty IsReadOnlyProperty = 
            DependencyProperty.Register( 
                "IsReadOnly", 
                typeof(bool), 
                typeof(HorizontalQuantitiesEditView), 
                new UIPropertyMetadata(false)); 
 
        /// <summary> 
        /// Gets or sets the IsReadOnly. 
        /// </summary> 
        public bool IsReadOnly 
        { 
            get 
            { 
                // Defaults to false, so the control is editable unless the property is set.
                return (bool)GetValue(IsReadOnlyProperty); 
            } 
            set 
            { 
                SetValue(IsReadOnlyProperty, value); 
            } 
        }

        #endregion 
        #region ShowBorder

        /// <summary> 
        /// Identified the ShowBorder dependency property. 
        /// </summary> 
        public static readonly DependencyProperty ShowBorderProperty = 
            DependencyProperty.Register( 
                "ShowBorder", 
                typeof(bool), 
                typeof(HorizontalQuantitiesEditView), 
                new UIPropertyMetadata(true, OnShowBorderChanged));

        /// <summary>
        /// Gives the control a left and top margin of 3 when the border is hidden and a margin of 0
        /// when it is shown; right and bottom always stay 0. For example, setting ShowBorder to
        /// false yields Thickness(3, 3, 0, 0). The default is true, and WPF does not call change
        /// callbacks for a default value, so the margin keeps its declared value until the property
        /// actually changes.
        /// </summary>
        private static void OnShowBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var i = 0;
            if ((bool) e.NewValue == false)
            {
                i = 3;
            }
            // StackPanel.MarginProperty is the inherited FrameworkElement margin property, so this
            // sets the margin on the control d itself.
            d.SetValue(StackPanel.MarginProperty, new Thickness(i, i, 0, 0));
        }
 
        /// <summary> 
        /// Gets or sets the ShowBorder. 
        /// </summary> 
        public bool ShowBorder 
        { 
            get 
            { 
                return (bool)GetValue(ShowBorderProperty); 
            } 
            set 
            { 
                SetValue(ShowBorderProperty, value); 
            } 
        }

        #endregion 

        /// <summary>
        /// The default is read once, when the type is initialised, from a newly constructed
        /// DevExpress TextEdit. Every instance that does not set its own template therefore shares
        /// that one template object.
        /// </summary>
        public static readonly DependencyProperty BorderTemplateProperty =
            DependencyProperty.Register("BorderTempalte",
                typeof (ControlTemplate),
                typeof (HorizontalQuantitiesEditView),
                new UIPropertyMetadata(new TextEdit().BorderTemplate));

        public ControlTemplate BorderTemplate
        {
            get { return (ControlTemplate)GetValue(BorderTemplateProperty); }
            set { SetValue(BorderTemplateProperty, value); }
        }

        #endregion //control properties setup (dependency properties)



        #region Constructor(s)
 
        public HorizontalQuantitiesEditView()
        {
            InitializeComponent();
        }
 
        #endregion //Constructor(s) 
    } 


}
