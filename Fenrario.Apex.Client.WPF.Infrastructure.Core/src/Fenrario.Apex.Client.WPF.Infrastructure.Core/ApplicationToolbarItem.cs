using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
	/// <summary>
	/// An Toolbar item that is used to display within the toolbar
	/// </summary>
    public class ApplicationToolbarItem : IApplicationToolbarItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationToolbarItem"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public ApplicationToolbarItem(IApplicationCommandViewModel viewModel)
        {
			ViewModel = viewModel;
			Children = new List<IApplicationToolbarItem>();
			// Toolbar items start visible. StartsNewGroup stays false until set.
			Visible = true;
        }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        /// <value>The children.</value>
        public List<IApplicationToolbarItem> Children { get; set; }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public IApplicationCommandViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the identifier of this toolbar item
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ToolbarItem Starts a new group.
        /// </summary>
        public bool StartsNewGroup { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [visible].
        /// </summary>
        public bool Visible { get; set; }

		/// <summary>
		/// Identifier alone decides equality, against any IApplicationToolbarItem. Two toolbar
		/// items that share an Identifier are equal even if their view models or groups differ, and
		/// null Identifiers compare equal.
		/// </summary>
		public override bool Equals(object obj)
        {
            var other = obj as IApplicationToolbarItem;
            
            if (other == null)
                return false;

            return (this.Identifier == other.Identifier);
        }

		/// <summary>
		/// Matches Equals by hashing only Identifier. A null Identifier gives 0.
		/// </summary>
		public override int GetHashCode()
        {
            if (this.Identifier != null)
                return this.Identifier.GetHashCode();
            return 0;
        }
    }
}
