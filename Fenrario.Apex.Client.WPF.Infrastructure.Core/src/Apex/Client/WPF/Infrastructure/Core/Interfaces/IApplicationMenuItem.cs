using System.Collections.Generic;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common contract for all analagous implementations of this interface to interact with a <see cref="DevExpress.Xpf.Bars.BarManager"/> hierarchy.
    /// </summary>
    public interface IApplicationMenuItem
    {
        /// <summary>
        /// Gets or sets the hierarchy structure of children menu items under this item.
        /// If another menu items references this item in its Parent property, it will be automatically added to the hierarchy in the manifest.
        /// </summary>
        List<IApplicationMenuItem> Children { get; set; }

        /// <summary>
        /// Gets or sets an object of type IApplicationCommandViewModel containing the command data for the menu item.
        /// </summary>
        IApplicationCommandViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the identifier for the menu item.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the hot key for the menu item.
        /// </summary>
        KeyGesture ItemKeyGesture { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the menu item begins a new icon group.
        /// </summary>
        bool StartsNewGroup { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the menu item will be visible to the user.
        /// </summary>
        bool Visible { get; set; }
    }
}
