/*
 * Code-behind for the routing rules options view. After loading its markup, the constructor calls
 * ForceVisibility on four purchasable-content controls when the user has planning permission. The
 * view also exposes a column span computed from the main grid's column count and the purchased
 * features.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    /// <summary>
    /// Interaction logic for RoutingRulesOptionsEditView.xaml
    /// </summary>
    public partial class RoutingRulesOptionsEditView : BaseView
    {
        public RoutingRulesOptionsEditView()
        {
            InitializeComponent();
            // Without planning permission the four controls keep the state their markup gives
            // them.
            if (UserPermissions.HasPlanning)
            {
                PurchasableContentControlStopLimits.ForceVisibility();
                PurchasableContentControlEquipmentRestrictions.ForceVisibility();
                PurchasableContentControlPriorityStops.ForceVisibility();
                PurchasableContentControlMeetTimeWindows.ForceVisibility();
            }
        }

        public RoutingRulesOptionsViewModel ViewModel
        {
            get { return DataContext as RoutingRulesOptionsViewModel; }
            set { DataContext = value; }
        }

        public int NonPurchasedColumnSpan
        {
            get
            {
                // With four grid columns the span is 3 when live tracking is not purchased and 4
                // when it is.
                if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.TrackingLive))
                {
                    return MainGrid.ColumnDefinitions.Count - 1;
                }
                else
                {
                    return MainGrid.ColumnDefinitions.Count;
                }
            }
        }
    }
}
