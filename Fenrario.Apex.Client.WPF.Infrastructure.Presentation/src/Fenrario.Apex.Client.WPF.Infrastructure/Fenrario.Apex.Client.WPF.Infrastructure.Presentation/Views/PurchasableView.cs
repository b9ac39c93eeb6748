using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// A purchasable form that enables buying new features.
    /// </summary>
    public class PurchasableView : BaseView
    {
        /// <summary>
        /// Constructor overload.
        /// </summary>
        public PurchasableView()
        {
            // Same template as PurchasableDialogView, built for a plain BaseView instead of a
            // dialog.
            ContentTemplate = PurchasableContentControl.CreatePurchasableContentDataTemplate(this, true, true);
        }

    }

}
