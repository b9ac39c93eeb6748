/*
 * Event handlers for the rule's resource dictionary templates. Releasing Delete in a list box runs
 * the distance-locations view model's RemoveSelectedLocation command when it is allowed. Selecting
 * a tab resizes the enclosing DXWindow: it widens the window for a trouble-code view model with
 * advanced configuration switched on, and otherwise caps the width at a narrower value.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    public partial class ResourceExceptionRuleExResourceDictionary
    {
		public ResourceExceptionRuleExResourceDictionary()
		{
			InitializeComponent();
		}

		void ListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				// The view model comes from the sender's DataContext; any other type makes the key
				// press a no-op.
				var vm = (sender as FrameworkElement).DataContext as ResourceExceptionRuleExDistanceLocationsFunctionViewModel;
			    if (vm != null
			        && vm.RemoveSelectedLocation.CanExecute(null))
			    {
			        vm.RemoveSelectedLocation.Execute(null);
			    }
			}
		}

        private void OnTabSelected(object sender, RoutedEventArgs e)
        {
            var tabItem = sender as TabItem;
             if (tabItem != null)
             {
                 // Nothing is resized when the tab is not hosted inside a DXWindow.
                 var dxWindow = LayoutHelper.FindParentObject<DXWindow>(tabItem);
                 if (dxWindow != null)
                 {
                     var datacontext = tabItem.DataContext as ResourceExceptionRuleExDiagnosticTroubleCodeViewModel;
                     if (datacontext != null && datacontext.UseAdvancedConfiguration)
                     {
                         // Advanced mode turns off sizing to content and sets a fixed width of
                         // 1130.
                         dxWindow.SizeToContent = SizeToContent.Manual;
                         dxWindow.Width = 1130;
                     }
                     else
                     {
                         // Otherwise the width only shrinks: a window at 1130 drops to 540, while
                         // one at 500 stays at 500, and SizeToContent is left unchanged.
                         if (dxWindow.Width > 540)
                         {
                             dxWindow.Width = 540;
                         }
                     }
                 }
             }
        }
	}
}
