/*
 * When a separator loads, this finds a Panel in its visual tree and sets that panel's margin to
 * zero; nothing changes when no panel is found.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    public partial class MenuItemSeparator
    {
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var panel = VisualTreeTool.FindVisualChild<Panel>(sender as Separator);
            if (panel != null)
                panel.Margin = new Thickness();
        }
    }
}
