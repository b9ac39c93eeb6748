namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    using System.Windows;
    using DevExpress.Xpf.Core;
    using Fenrario.Apex.Client.WPF.Foundation.Controls;
    using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;


    /// <summary>
    /// Resource Dictionary contain the Style for Window
    /// </summary>
    public partial class WindowResource : ResourceDictionary
    {
        #region Methods

        /// <summary>
        /// Method for SizeToContent feature of the WPF window.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arg</param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            Window window = sender as Window;
            if (window.Content.GetType().IsSubclassOf(typeof(FrameworkElement)))
            {
                FrameworkElement contentFrameworkElement = window.Content as FrameworkElement;
                // Only a minimum declared by the content is carried over to the window.
                if (contentFrameworkElement.MinWidth > 0)
                {
                    // The difference between the window's and the content's actual width is the
                    // chrome around the content, so the content's minimum still fits. For example,
                    // a window 800 wide with content 780 wide and a content MinWidth of 600 gets a
                    // window MinWidth of 620.
                    double widthDifference = window.ActualWidth - contentFrameworkElement.ActualWidth;
                    window.MinWidth = contentFrameworkElement.MinWidth + widthDifference;
                }
                if (contentFrameworkElement.MinHeight > 0)
                {
                    double heightDifference = window.ActualHeight - contentFrameworkElement.ActualHeight;
                    window.MinHeight = contentFrameworkElement.MinHeight + heightDifference;
                }
            }

            // Only a DXWindow has the HeaderItems where the help button is placed.
            DXWindow dxWindow = window as DXWindow;
            if (dxWindow != null)
            {
              AddHeaderHelpButton(dxWindow);
            }
        }

        /// <summary>
        /// Adds button for opening the build-in WPF help at top-right corner of a window.
        /// </summary>
        /// <param name="window">window where help will be hooked</param>
        private void AddHeaderHelpButton(DevExpress.Xpf.Core.DXWindow window)
        {
            var button = new HeaderHelpButton { ToolTip = ProjectResources.ShowHelpForThisWindow };
            window.HeaderItems.Add(button);
            // Binding to Content rather than copying it lets the help button follow content that
            // is replaced later.
            button.SetBinding(
                HeaderHelpButton.AssociatedContentViewProperty, 
                new System.Windows.Data.Binding { Source = window, Path = new PropertyPath("Content") });
        }
        #endregion
    }
}
