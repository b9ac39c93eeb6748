/*
 * Purchasable edit view for depot SKU resources whose enabled state can follow the current
 * business unit's line-item setting.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for DepotSKUResourcesEditView.xaml
    /// </summary>
    public partial class DepotSKUResourcesEditView : PurchasableView
    {
        public DepotSKUResourcesEditView()
        {     
            InitializeComponent();
            // When the feature check passes, IsEnabled is set to UseLineItems; otherwise it is
            // left as before.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.SKU | PurchasableFeaturesEx.SKUResources))
                IsEnabled = SingleRegionContext.Current.BusinessUnit.UseLineItems;
        }
    }
}
