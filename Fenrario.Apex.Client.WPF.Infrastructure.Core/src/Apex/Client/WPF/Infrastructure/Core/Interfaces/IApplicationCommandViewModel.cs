using System.Drawing;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common ways for all analagous implementations of this interface to offer to interact with the user.
    /// </summary>
    public interface IApplicationCommandViewModel
    {
        /// <summary>
        /// Gets or sets the menu item title to display.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or sets the menu item description to display.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the command to execute when menu item is clicked.
        /// </summary>
        ICommand Command { get; set; }

        /// <summary>
        /// Gets or sets the command to execute when attempting to purchase the associated module.
        /// </summary>
        ICommand PurchaseCommand { get; set; }

        /// <summary>
        /// Gets or sets the menu item icon to display.
        /// </summary>
        Bitmap Icon { get; set; }

        /// <summary>
        /// Gets a value indicating whether the command is purchased.
        /// </summary>
        bool Purchased { get; }

        /// <summary>
        /// Gets or sets a value indicating that the view should restrict access and display a user confirmation message to purchase relevant users before loading the view.
        /// </summary>
        bool ShowPurchaseRequiredMessage { get; set; }

        /// <summary>
        /// Gets or sets the PurchasableFeature as specified by its PurchasableFeatureEx enum type value.
        /// </summary>
        PurchasableFeaturesEx? PurchasableFeature { get; set; }

        /// <summary>
        /// Gets or sets the PurchasableModule as specified by its PurchasableModules enum type value.
        /// </summary>
        PurchasableModules? PurchasableModule { get; set; }
    }
}
