using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
	/// <summary>
	/// An Menu item that is used to display within the Menu
	/// </summary>
    public class ApplicationMenuItem : IApplicationMenuItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationMenuItem"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public ApplicationMenuItem(IApplicationCommandViewModel viewModel)
        {
			ViewModel = viewModel;
			Children = new List<IApplicationMenuItem>();
			// Menu items start visible. StartsNewGroup and ItemKeyGesture stay at their defaults
			// until set.
			Visible = true;
        }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        /// <value>The children.</value>
        public List<IApplicationMenuItem> Children { get; set; }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public IApplicationCommandViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the identifier of this menu item
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// gets or sets the key gesture which was described in the .config.
        /// KeyGesture is used for performance issue a window receives the key event 
        /// even before the control does and matches it with the gesture here and if it 
        /// matches it immediately trigger the command and doesn't wait for the control to 
        /// send the key event and trigger the command.
        /// </summary>
        public KeyGesture ItemKeyGesture { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ToolbarItem Starts a new group.
        /// </summary>
        public bool StartsNewGroup { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [visible].
        /// </summary>
        public bool  Visible { get; set; }

		/// <summary>
		/// Equality rests on Identifier alone, so items with different view models, children or
		/// gestures but the same Identifier are equal. Any IApplicationMenuItem implementation can
		/// match, not only this class.
		/// </summary>
		public override bool Equals(object obj)
        {
            var other = obj as IApplicationMenuItem;
            
            if (other == null)
                return false;

            // Uses ordinal, case-sensitive string equality. Two items whose Identifier is null
            // compare equal.
            return (this.Identifier == other.Identifier);
        }

		/// <summary>
		/// Must stay consistent with Equals: only Identifier is hashed, and every item with a null
		/// Identifier hashes to 0.
		/// </summary>
		public override int GetHashCode()
        {
            if (this.Identifier != null)
                return this.Identifier.GetHashCode();
            return 0;
        }
    }
}
