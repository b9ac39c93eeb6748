using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common contract for all analagous implementations of this interface to interact with a BarManager toolbar.
    /// </summary>
    public interface IApplicationToolbarItem
    {
        /// <summary>
        /// Gets or sets the hierarchy structure of children tole bar items under this item.
        /// If another tool bar item references this item in its Parent property, it will be automatically added to the hierarchy in the manifest.
        /// </summary>
        List<IApplicationToolbarItem> Children { get; set; }

        /// <summary>
        /// Gets or sets an object of type IApplicationCommandViewModel containing the view meta-data required to load and initialize the associated view.
        /// </summary>
        IApplicationCommandViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the identifier for the tool bar item.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the tool bar item begins a new icon group.
        /// </summary>
        bool StartsNewGroup { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the tool bar item will be visible to the user.
        /// </summary>
        bool Visible { get; set; }
    }
}
