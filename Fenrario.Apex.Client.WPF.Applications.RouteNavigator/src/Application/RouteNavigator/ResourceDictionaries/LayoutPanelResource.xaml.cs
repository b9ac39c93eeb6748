/*
 * Adds a help button to a DevExpress LayoutPanel's control box when the panel loads and binds the
 * button to the panel's own Content. The Loaded handler passes the panel to AddHeaderHelpButton.
 * That method reuses a HeaderHelpButton found in ControlBoxContent or creates one with the panel
 * help tooltip. The new button is placed beside any existing control box element. Rebinding
 * happens on each run, so panels that load more than once keep one button.
 */
using DevExpress.Xpf.Docking;
using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Defines styling or behavior when loading the layout panel
    /// </summary>
    public partial class LayoutPanelResource : ResourceDictionary
    {
        /// <summary>
        /// Called when [layout panel loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void LayoutPanelLoaded(object sender, RoutedEventArgs e)
        {
            LayoutPanel layoutPanel = sender as LayoutPanel;

            AddHeaderHelpButton(layoutPanel);
        }

        /// <summary>
        /// Adds the header help button.
        /// </summary>
        /// <param name="layoutPanel">The layout panel.</param>
        private void AddHeaderHelpButton(LayoutPanel layoutPanel)
        {
            // The search starts from ControlBoxContent only, so a help button placed elsewhere in
            // the panel is not counted and a new one is added.
            HeaderHelpButton headerHelpButton = VisualTreeTool.FindVisualChild<HeaderHelpButton>(layoutPanel.ControlBoxContent as DependencyObject);

            if (headerHelpButton == null)
            {
                headerHelpButton = new HeaderHelpButton()
                {
                    ToolTip = ProjectResources.ShowHelpForThisPanel
                };
                UIElement currentContent = layoutPanel.ControlBoxContent as UIElement;

                // For example, a lone Button in the control box becomes a horizontal StackPanel of
                // that Button followed by the help button. A null or non-UIElement value is
                // replaced by the help button outright.
                if (currentContent != null)
                {
                    StackPanel stackPanel = currentContent as StackPanel;

                    if (stackPanel == null)
                    {
                        stackPanel = new StackPanel()
                        {
                            Orientation = Orientation.Horizontal
                        };
                        // The panel gives up its old element by taking the StackPanel first, and
                        // only then is that element added as the StackPanel's first child.
                        layoutPanel.ControlBoxContent = stackPanel;
                        stackPanel.Children.Add(currentContent);
                    }

                    stackPanel.Children.Add(headerHelpButton);
                }
                else
                {
                    layoutPanel.ControlBoxContent = headerHelpButton;
                }
            }

            // The path is Content rather than a selected item, because a layout panel shows a
            // single view.
            headerHelpButton.SetBinding(HeaderHelpButton.AssociatedContentViewProperty,
            new Binding()
            {
                Source = layoutPanel,
                Path = new PropertyPath("Content"),
            });
        }
    }
}
