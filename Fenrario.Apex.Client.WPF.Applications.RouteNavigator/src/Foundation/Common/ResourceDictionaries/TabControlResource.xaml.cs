/*
 * Adds a help button to a DevExpress DXTabControl's right control box and binds it to the selected
 * tab item's content. Unlike the docking panels, the button is not inserted as content. It is
 * produced by a sealed DataTemplate built in code and assigned to ControlBoxRightTemplate. On
 * later Loaded events the templated button is found in the tab control's visual tree and rebound.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using System.Windows;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Defines styling or behavior when loading the tab control
    /// </summary>
    public partial class DXTabControlResource : ResourceDictionary
    {
        /// <summary>
        /// Called when [tab control loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void TabControlLoaded(object sender, RoutedEventArgs e)
        {
            DXTabControl tabControl = sender as DXTabControl;

            AddHeaderHelpButton(tabControl);
        }

        /// <summary>
        /// Adds the header help button.
        /// </summary>
        /// <param name="tabControl">The tab control.</param>
        private void AddHeaderHelpButton(DXTabControl tabControl)
        {
            HeaderHelpButton headerHelpButton = VisualTreeTool.FindVisualChild<HeaderHelpButton>(tabControl);

            if (headerHelpButton == null)
            {
                // The factory describes a button for each use of the template, so the tooltip and
                // binding set on it apply to every button the template produces.
                FrameworkElementFactory headerHelpButtonFactory = new FrameworkElementFactory(typeof(HeaderHelpButton));
                headerHelpButtonFactory.SetValue(FrameworkElement.ToolTipProperty, ProjectResources.ShowHelpForTheSelectedTab);

                headerHelpButtonFactory.SetBinding(HeaderHelpButton.AssociatedContentViewProperty,
                new Binding()
                {
                    Source = tabControl,
                    Path = new PropertyPath("SelectedTabItem.Content"),
                });

                DataTemplate headerHelperDataTemplate = new DataTemplate()
                {
                    VisualTree = headerHelpButtonFactory
                };

                // Seal fixes the template before it is assigned, and ApplyTemplate then asks the
                // control to build its template now rather than waiting for a later layout pass.
                headerHelperDataTemplate.Seal();
                tabControl.ControlBoxRightTemplate = headerHelperDataTemplate;
                tabControl.ApplyTemplate();
            }

            // On a first run this is still null, because the templated button is not fetched back,
            // and the factory binding covers it. On a later run the lookup finds that button, and
            // this binding refreshes its link to the selected tab content.
            if (headerHelpButton != null)
            {
                headerHelpButton.SetBinding(HeaderHelpButton.AssociatedContentViewProperty,
                new Binding()
                {
                    Source = tabControl,
                    Path = new PropertyPath("SelectedTabItem.Content"),
                });
            }
        }
    }
}
