/*
 * Extends the shared pass-attribute editor for daily passes by inserting two tabs into the
 * inherited tab list. No inherited tabs are removed.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public class DailyPassAttributesEditView : PassAttributesEditView
    {
        internal DailyPassAttributesRoutingGoalsTab DailyRoutingGoalsTab;
        internal DailyPassAttributesRouteTemplateSetsTab RouteTemplatesTab;

        public DailyPassAttributesEditView()
        {
            // Insert the Daily Goals tab before Time Windows
            DailyRoutingGoalsTab = new DailyPassAttributesRoutingGoalsTab();
            var insertIndex = TabControl.Items.IndexOf(TimeWindowsTab);
            // With the goals tab inserted at Time Windows' old index, Time Windows and every tab
            // after it move right by one.
            TabControl.Items.Insert(insertIndex, DailyRoutingGoalsTab);

            // Insert Route Template Sets tab before the Reloads tab
            insertIndex = TabControl.Items.IndexOf(ReloadsTab);
            // The Reloads index was read after the first insert, so it already counts the goals
            // tab. The template-sets tab therefore lands just before Reloads.
            RouteTemplatesTab = new DailyPassAttributesRouteTemplateSetsTab();
            TabControl.Items.Insert(insertIndex, RouteTemplatesTab);
        }

        public DailyPassAttributesViewModel ViewModel
        {
            get
            {
                // Null when DataContext is not a DailyPassAttributesViewModel.
                return DataContext as DailyPassAttributesViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
