using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
	/// <summary>
	/// An navigation item that is used to display within the menu navigation bar.
	/// </summary>
    public class ApplicationNavigationItem : IApplicationNavigationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationNavigationItem"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public ApplicationNavigationItem(IApplicationCommandViewModel viewModel)
        {
			ViewModel = viewModel;
			// Children starts empty rather than null, so callers can add to it directly.
			Children = new List<IApplicationNavigationItem>();
        }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        /// <value>The children.</value>
        public List<IApplicationNavigationItem> Children { get; set; }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public IApplicationCommandViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the identifier of this navigation item
        /// </summary>
        public string Identifier { get; set; }

		/// <summary>
		/// As with menu items, only Identifier decides equality, against any
		/// IApplicationNavigationItem. Items with null Identifiers compare equal.
		/// </summary>
		public override bool Equals(object obj)
        {
            var other = obj as IApplicationNavigationItem;
            
            if (other == null)
                return false;

            return (this.Identifier == other.Identifier);
        }

		/// <summary>
		/// Kept in step with Equals, so a null Identifier hashes to 0.
		/// </summary>
		public override int GetHashCode()
        {
            if (this.Identifier != null)
                return this.Identifier.GetHashCode();
            return 0;
        }

    }
}
