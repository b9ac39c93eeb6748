/*
 * Prism region behavior that collapses its host control while the region has no active views and
 * makes it visible otherwise. Visibility is computed once when the behavior attaches and again on
 * every change to the region's active-views collection, so the host follows views being activated
 * or deactivated.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Regions.Behaviors;

namespace Fenrario.Apex.Client.WPF.Foundation.Behaviors
{
    public class RegionVisibilityBehavior : RegionBehavior, IHostAwareRegionBehavior
    {
        public const string BehaviorKey = "RegionVisibility";

        public DependencyObject HostControl { get; set; }

        protected override void OnAttach()
        {
            SetVisibility();
            Region.ActiveViews.CollectionChanged += ActiveViews_CollectionChanged;
        }

        private void ActiveViews_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetVisibility();
        }

        private void SetVisibility()
        {
            // HostControl must be a Control and must be set before attach; any other value makes
            // the cast yield null, and setting Visibility on it then throws.
            Control control = HostControl as Control;

            if (Region.ActiveViews.Count() == 0)
            {
                control.Visibility = Visibility.Collapsed;
            }
            else
            {
                control.Visibility = Visibility.Visible;
            }
        }
    }
}
