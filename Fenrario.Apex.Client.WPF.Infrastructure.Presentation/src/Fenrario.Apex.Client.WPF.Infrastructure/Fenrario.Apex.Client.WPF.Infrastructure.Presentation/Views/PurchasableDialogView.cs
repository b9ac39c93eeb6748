using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// A purchasable form that enables buying new features.
    /// </summary>
    public class PurchasableDialogView : BaseDialogView
    {
        /// <summary>
        /// Constructor overload.
        /// </summary>
        public PurchasableDialogView()
        {
            // Content is shown through this generated template, so setting ContentTemplate later
            // replaces the purchasable layout.
            ContentTemplate = PurchasableContentControl.CreatePurchasableContentDataTemplate(this, true, true);
        }

    }

}
