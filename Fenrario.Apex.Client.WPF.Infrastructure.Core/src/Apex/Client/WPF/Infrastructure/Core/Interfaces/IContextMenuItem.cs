using System;
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common contract for all ContextMenuItem objects.
    /// </summary>
    public interface IContextMenuItem
    {
        /// <summary>
        /// The identifier of the IContextMenuItem.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        /// The ICommand object associated with this IContextMenuItem.
        /// </summary>
        ICommand Command { get; set; }

        /// <summary>
        /// Gets or sets an object that specifies a parameter for the Command.
        /// </summary>
        object CommandParameter { get; set; }

        /// <summary>
        /// The title of the IContextMenuItem that is displayed to the user.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// The tooltip text of the IContextMenuItem.
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// Indicates whether this ContextMenuItem starts a new group.
        /// </summary>
        bool StartsNewGroup { get; set; }

        /// <summary>
        /// Indicates whether this ContextMenuItem is hidden.
        /// </summary>
        bool IsHidden { get; set; }

        /// <summary>
        /// Gets or sets the sub items of this context menu item.
        /// </summary>
        List<IContextMenuItem> SubItems { get; set; }

        /// <summary>
        /// Method to determine if this IContextMenuItem can be executed.
        /// </summary>
        /// <returns>true if the IContextMenuItem can be executed, false otherwise.</returns>
        bool CanExecute();

        /// <summary>
        /// Method to execute the ICommand associated with this IContextMenuItem.
        /// </summary>
        void Execute();

        /// <summary>
        /// Gets or sets the required purchase feature.
        /// </summary>
        PurchasableFeaturesEx? RequiredPurchaseFeature { get; set; }

        /// <summary>
        /// Gets or sets the required purchase module.
        /// </summary>
        PurchasableModules? RequiredPurchaseModule { get; set; }

        /// <summary>
        /// Gets whether the user has purchased the module.
        /// </summary>
        bool Purchased { get; }

        /// <summary>
        /// Gets or sets whether the context menu item's switch feature is on or off.
        /// </summary>
        bool IsCheckable { get; set; }

        /// <summary>
        /// Gets or sets an action to take when the context menu item gets focus.
        /// </summary>
        Action OnGotFocus { get; set; }
    }
}
