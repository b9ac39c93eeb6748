/*
 * Adds a help button to a DevExpress DocumentGroup's control box when the group loads and points
 * that button at the selected tab's content. The Loaded handler hands the group to
 * AddHeaderHelpButton. That method reuses a HeaderHelpButton already found in ControlBoxContent,
 * or creates one and merges it with whatever element is already there. The binding is set on every
 * run, so a repeated Loaded event rebinds the same button rather than adding a second one.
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
    /// Defines styling or behavior when loading the document group
    /// </summary>
    public partial class DocumentGroupResource : ResourceDictionary
    {
        /// <summary>
        /// Called when [document group loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DocumentGroupLoaded(object sender, RoutedEventArgs e)
        {
            DocumentGroup documentGroup = sender as DocumentGroup;

            AddHeaderHelpButton(documentGroup);
        }

        /// <summary>
        /// Adds the header help button.
        /// </summary>
        /// <param name="documentGroup">The document group.</param>
        private void AddHeaderHelpButton(DocumentGroup documentGroup)
        {
            HeaderHelpButton headerHelpButton = VisualTreeTool.FindVisualChild<HeaderHelpButton>(documentGroup.ControlBoxContent as DependencyObject);

            // A button is created only when the lookup finds none. If ControlBoxContent is null or
            // not a UIElement, the button replaces it. A single element such as a Button becomes a
            // horizontal StackPanel holding that element and then the help button. A StackPanel
            // that is already there just gets the button appended.
            if (headerHelpButton == null)
            {
                headerHelpButton = new HeaderHelpButton()
                {
                    ToolTip = ProjectResources.ShowHelpForTheSelectedTab
                };
                UIElement currentContent = documentGroup.ControlBoxContent as UIElement;

                if (currentContent != null)
                {
                    StackPanel stackPanel = currentContent as StackPanel;

                    if (stackPanel == null)
                    {
                        stackPanel = new StackPanel()
                        {
                            Orientation = Orientation.Horizontal
                        };
                        // The StackPanel takes the control box slot before currentContent is added
                        // to it, so the old element is released from that slot first, since a WPF
                        // element can have only one parent.
                        documentGroup.ControlBoxContent = stackPanel;
                        stackPanel.Children.Add(currentContent);
                    }

                    stackPanel.Children.Add(headerHelpButton);
                }
                else
                {
                    documentGroup.ControlBoxContent = headerHelpButton;
                }
            }

            // The path runs through SelectedItem, so the button's associated view follows
            // whichever tab is selected.
            headerHelpButton.SetBinding(HeaderHelpButton.AssociatedContentViewProperty,
            new Binding()
            {
                Source = documentGroup,
                Path = new PropertyPath("SelectedItem.Content"),
            });
        }
    }
}
