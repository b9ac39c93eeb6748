/*
 * Replaces the inherited pass-attributes tab set with a reduced one for territory creation. The
 * constructor adds a territory routing-goals tab and removes six of the base tabs.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public class CreateTerritoriesPassAttributesEditView : PassAttributesEditView
    {
        public CreateTerritoriesPassAttributesEditView()
        {
            // The new tab is inserted at the position TimeWindowsTab holds. Its index must be read
            // before TimeWindowsTab is removed below, so the new tab lands where that tab was.
            StrategicRoutingGoalsTab = new CreateTerritoriesPassAttributeRoutingGoalsTab();
            var index = TabControl.Items.IndexOf(TimeWindowsTab);
            TabControl.Items.Insert(index, StrategicRoutingGoalsTab);
            TabControl.Items.Remove(GeneralTab);
            TabControl.Items.Remove(ReloadsTab);
            TabControl.Items.Remove(BreakTemplatesTab);
            TabControl.Items.Remove(MultiDayRoutingTab);
            TabControl.Items.Remove(TimeWindowsTab);
            TabControl.Items.Remove(FiltersTab);
        }

        #region ViewModel

        /// <summary>
        /// Returns null when DataContext holds any other type.
        /// </summary>
        public CreateTerritoriesPassAttributesViewModel ViewModel
        {
            get => DataContext as CreateTerritoriesPassAttributesViewModel;
            set => DataContext = value;
        }

        #endregion

        #region Controls
        /// <summary>
        /// Set only by the constructor, and kept so other code in the assembly can reach the tab.
        /// </summary>
        internal CreateTerritoriesPassAttributeRoutingGoalsTab StrategicRoutingGoalsTab { get; }

        #endregion
    }
}
