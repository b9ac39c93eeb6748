using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common contract for Control item objects to be added to the Application Command Manager's ApplicationBarControl.
    /// </summary>
    public interface IApplicationBarControlItem
    {
        /// <summary>
        /// Gets or sets the identifier for the menu item.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the item's display text.
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// Gets or sets the tooltip text.
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// Gets or sets the type of the control to be added to the ApplicationBarControl.
        /// </summary>
        Type ControlItemType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ApplicationBarControlItem can be hidden.
        /// </summary>
        bool AllowHide { get; set; }

        /// <summary>
        /// Gets or sets the PurchasableFeatureEx enum representing an additional purchasable feature that isnt associated with any particular PurchasableModule.
        /// </summary>
        PurchasableFeaturesEx? PurchasableFeature { get; set; }
    }
}
