using System.Linq;
using DevExpress.Utils;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.Common.Core.Models;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;
using RouteToolbarResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.RouteToolbar;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Presentation-layer implementation of the stop contextual menu toolbar.
    /// </summary>
    public class StopToolbar : EntityToolbar<Stop>
    {
        public StopToolbar()
        {
            // Users may add and remove buttons on this toolbar.
            AllowQuickCustomization = DefaultBoolean.True;
            Caption = ProjectResources.StopsTitle;
            Name = "StopToolbar";
        }

        #region Control implementation

        /// <summary>
        /// Implementation of the initialization of the control elements.
        /// </summary>
        protected override void InitializeControl()
        {
            base.InitializeControl();

            CreateAndAddBarButton("SequenceStopsByCostBarButton", ProjectResources.SequenceStopsByCostTooltip,
                RouteToolbarResources.SequenceByCostImage, null, "SequenceStopsByCost");

            CreateAndAddBarButton("SequenceStopsByTimeWindowBarButton", ProjectResources.SequenceStopsByTimeWindowTooltip,
                RouteToolbarResources.SequenceByServiceWindowImage, null, "SequenceStopsByTimeWindow");
        }

        #endregion Control implementation

        /// <summary>
        /// Shows and hides the buttons of this toolbar as the same-named buttons of the given toolbar are shown.
        /// </summary>
        public void UpdateButtonVisibilityFromToolbar(StopToolbar sourceToolbar)
        {
            // Links are matched by their item's Name. Links without an item are skipped, and links
            // here with no same-named source keep their current visibility.
            foreach (var sourceLink in sourceToolbar.ItemLinks.OfType<BarItemLink>().Where(l => l.Item != null))
            {
                // If several links share a name, only the first one is updated.
                var link = ItemLinks.OfType<BarItemLink>().FirstOrDefault(l => l.Item != null && l.Item.Name == sourceLink.Item.Name);
                if (link != null)
                {
                    link.IsVisible = sourceLink.IsVisible;
                }
            }
        }
    }
}
