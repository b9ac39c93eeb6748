/*
 * Sets up a DevExpress DocumentPanel when it loads. When its content derives from
 * BaseManifestView, the panel's caption image is bound to HeaderImageSource on that view's view
 * model. A help button is then added to the control box, bound to the panel's Content. The
 * button's visibility is tied to IsTabPage through an inverting converter. The help button here
 * has no tooltip, and its binding is reapplied on each Loaded event, so an existing button is
 * reused rather than duplicated.
 */
using DevExpress.Xpf.Docking;
using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Defines styling or behavior when loading the document panel
    /// </summary>
    public partial class DocumentPanelResource: ResourceDictionary
    {
        /// <summary>
        /// Called when [document panel loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DocumentPanelLoaded(object sender, RoutedEventArgs e)
        {
            DocumentPanel documentPanel = sender as DocumentPanel;
            // Panels with no content get neither the caption image binding nor the help button.
            if (documentPanel == null || documentPanel.Content == null)
            {
                return;
            }

            // IsSubclassOf is false for BaseManifestView itself, so only derived view types get
            // the caption image binding.
            if (documentPanel.Content.GetType().IsSubclassOf(typeof(BaseManifestView)))
            {
                BaseManifestView manifestView = documentPanel.Content as BaseManifestView;
                if (manifestView != null)
                {
                    // The caption image tracks HeaderImageSource on the view's DataContext, read
                    // as a BaseManifestViewModel, so changes made there update the panel header.
                    BaseManifestViewModel viewModel = manifestView.DataContext as BaseManifestViewModel;

                    documentPanel.SetBinding(BaseLayoutItem.CaptionImageProperty,
                    new Binding()
                    {
                        Source = viewModel,
                        Path = new PropertyPath("HeaderImageSource"),
                    });  
                }
            }

            AddHeaderHelpButton(documentPanel);
        }

        /// <summary>
        /// Adds the header help button.
        /// </summary>
        /// <param name="documentPanel">The document panel.</param>
        private void AddHeaderHelpButton(DocumentPanel documentPanel)
        {
            HeaderHelpButton headerHelpButton = VisualTreeTool.FindVisualChild<HeaderHelpButton>(documentPanel.ControlBoxContent as DependencyObject);
            
            // The existing control box element is kept. A StackPanel gets the button appended,
            // another UIElement is wrapped with the button in a horizontal StackPanel, and null or
            // a non-UIElement is replaced by the button.
            if (headerHelpButton == null)
            {
                headerHelpButton = new HeaderHelpButton();
                UIElement currentContent = documentPanel.ControlBoxContent as UIElement;

                if (currentContent != null)
                {
                    StackPanel stackPanel = currentContent as StackPanel;

                    if (stackPanel == null)
                    {
                        stackPanel = new StackPanel()
                        {
                            Orientation = Orientation.Horizontal
                        };
                        // The StackPanel is put into the slot before currentContent is added, so
                        // that element has left its old parent first.
                        documentPanel.ControlBoxContent = stackPanel;
                        stackPanel.Children.Add(currentContent);
                    }

                    stackPanel.Children.Add(headerHelpButton);
                }
                else
                {
                    documentPanel.ControlBoxContent = headerHelpButton;
                }
            }

            headerHelpButton.SetBinding(HeaderHelpButton.AssociatedContentViewProperty,
            new Binding()
            {
                Source = documentPanel,
                Path = new PropertyPath("Content"),
            });

            // Visibility is rebound together with the view, so whether the button shows follows
            // IsTabPage whenever the panel's docking state changes.
            headerHelpButton.SetBinding(UIElement.VisibilityProperty,
            new Binding()
            {
                Source = documentPanel,
                Path = new PropertyPath("IsTabPage"),
                Converter = new BooleanToInvertedVisibilityConverter()
            });
        }
    }
}
