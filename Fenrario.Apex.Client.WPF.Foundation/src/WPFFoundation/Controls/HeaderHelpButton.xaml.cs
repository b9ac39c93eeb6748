/*
 * Shows a help button only while its assigned view contains an IHelpAware element that allows
 * help, and binds the button's Command to that element's ShowHelpCommand. Each change of
 * AssociatedContentView reruns the search: first in the view's visual tree, then in the visual
 * tree of its Content if the view is a ContentControl. When nothing suitable is found, the button
 * is collapsed and its Command binding is removed.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Shapes;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using HeaderHelpButtonResources = Fenrario.Apex.Client.WPF.Foundation.Controls.Resources.HeaderHelpButton;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for HeaderHelpButton.xaml
    /// </summary>
    public partial class HeaderHelpButton : Button
    {
        public static readonly DependencyProperty AssociatedContentViewProperty = DependencyProperty.Register("AssociatedContentView", typeof(DependencyObject), typeof(HeaderHelpButton), 
            new UIPropertyMetadata(null, new PropertyChangedCallback(AssociatedContentViewChanged)));
        /// <summary>
        /// The view in the managed region that the help button should show help for.
        /// </summary>
        public DependencyObject AssociatedContentView
        {
            get { return (DependencyObject)GetValue(AssociatedContentViewProperty); }
            set { SetValue(AssociatedContentViewProperty, value); }
        }

        private static void AssociatedContentViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            HeaderHelpButton button = d as HeaderHelpButton;
            if (button == null)
                return;

            IHelpAware helpAwareElement = null;
            DependencyObject dependencyObject = e.NewValue as DependencyObject;
            if (dependencyObject != null)
            {
                helpAwareElement = VisualTreeTool.FindVisualChild<IHelpAware>(dependencyObject);
                if (helpAwareElement == null)
                {
                    // Fallback search: a ContentControl's Content is searched when the view's own
                    // visual tree yields no IHelpAware element.
                    ContentControl contentControl = dependencyObject as ContentControl;
                    if (contentControl != null)
                        helpAwareElement = VisualTreeTool.FindVisualChild<IHelpAware>(contentControl.Content as DependencyObject);
                }
            }
            // A null view, no IHelpAware element, or AllowHelp being false all hide the button.
            // Clearing the binding keeps a previous view's command from staying attached.
            if (helpAwareElement == null || !helpAwareElement.AllowHelp)
            {
                button.Visibility = Visibility.Collapsed;
                BindingOperations.ClearBinding(button, Button.CommandProperty);
            }
            else
            {
                button.Visibility = Visibility.Visible;
                // AllowHelp is read only here, so a later change to it takes effect only after
                // AssociatedContentView is set again.
                button.SetBinding(Button.CommandProperty, new Binding() { Source = helpAwareElement, Path = new PropertyPath("ShowHelpCommand") });
            }
        }

        public HeaderHelpButton()
        {
            // The tooltip is set after InitializeComponent, so it replaces any tooltip set in this
            // control's own XAML. A ToolTip set where the button is used is applied after
            // construction and takes precedence.
            InitializeComponent();
            
            // Apply our default tooltip from the resources file.
            this.ToolTip = HeaderHelpButtonResources.DefaultTooltip;
        }
    }
}
