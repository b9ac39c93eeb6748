/*
 * Wraps one PurchasableFeaturesEx value for display with its localized name; Purchased is
 * recomputed from UserPermissions.Current on each read and raises no change notification.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class PurchasableFeatureViewModel
    {
        public PurchasableFeatureViewModel(PurchasableFeaturesEx function)
        {
            PurchasableFeature = function;
        }

        public PurchasableFeaturesEx PurchasableFeature { get; set; }

        public string LocalizedFeature
        {
            get { return PurchasableFeature.ToLocalizedString(); }
        }

        public bool Purchased
        {
            get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeature); }
        }
    }
}
