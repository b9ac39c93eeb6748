/*
 * Adapts the shared pass-attribute editor for assign-days (strategic) passes by changing its tab
 * list in the constructor. It inserts a routing-goals tab, removes three inherited tabs, and
 * appends two daily override tabs. It also forces some purchasable controls on the general and
 * time-window tabs to be shown once the view has loaded.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public class AssignDaysPassAttributesEditView : PassAttributesEditView
    {
        /// <summary>
        /// Created in the constructor and kept so other code in the assembly can reach the added
        /// tabs.
        /// </summary>
        internal AssignDaysPassAttributeRoutingGoalsTab StrategicRoutingGoalsTab;
        internal AssignDaysPassAttributeDailyTimeOverridesTab StrategicDailyTimeOverridesTab;
        internal AssignDaysPassAttributeDailyLoadOverridesTab StrategicDailyLoadOverridesTab;
        

        public AssignDaysPassAttributesEditView()
        {
            // Insert the Strategic Goals tab before the Time Windows tab
            var insertIndex = TabControl.Items.IndexOf(TimeWindowsTab);
            // The index is taken before any tab is removed, so the goals tab lands directly ahead
            // of Time Windows. This relies on TimeWindowsTab being in the inherited collection.
            StrategicRoutingGoalsTab = new AssignDaysPassAttributeRoutingGoalsTab();
            TabControl.Items.Insert(insertIndex, StrategicRoutingGoalsTab);

            // Remove Tabs not relevant to Strategic Pass Attributes
            TabControl.Items.Remove(ResourcesTab);
            // These removals come after the insert, so they cannot shift the index used above.
            TabControl.Items.Remove(FiltersTab);
            TabControl.Items.Remove(MultiDayRoutingTab);

            // Append the Strategic Overrides tabs
            StrategicDailyTimeOverridesTab = new AssignDaysPassAttributeDailyTimeOverridesTab();
            // Add appends to the end, so the time overrides tab comes before the load overrides
            // tab added next.
            TabControl.Items.Add(StrategicDailyTimeOverridesTab);

            StrategicDailyLoadOverridesTab = new AssignDaysPassAttributeDailyLoadOverridesTab();
            TabControl.Items.Add(StrategicDailyLoadOverridesTab);

            // Force the purchasable options to be visible
            Loaded += (sender, args) =>
            {
                // Done in a Loaded handler rather than in the constructor. WPF can raise Loaded
                // more than once, so this can run again each time the view re-enters the tree.
                GeneralTab.View.PurchasableControlMaxStops.ForceVisibility();
                TimeWindowsTab.View.PurchasableContentControlWaitToMakeTimeWindows.ForceVisibility();
                TimeWindowsTab.View.PurchasableControlMakeAllTimeWindows.ForceVisibility();
            };
        }

        public StrategicPassAttributesViewModel ViewModel
        {
            get
            {
                // Returns null when DataContext is null or of another type. The setter stores any
                // value unchecked.
                return DataContext as StrategicPassAttributesViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
