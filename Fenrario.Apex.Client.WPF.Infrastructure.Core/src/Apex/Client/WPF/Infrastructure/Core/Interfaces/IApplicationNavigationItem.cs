using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
	/// <summary>
	/// Defines and represents a common contract for all analogous implementations of this interface 
	/// to interact with a Navigator, specifically the NavigatorItem.
	/// </summary>
	public interface IApplicationNavigationItem
	{
		/// <summary>
		/// Gets or sets the hierarchy structure of children menu items under this item.
		/// If another menu items references this item in its Parent property, it will 
		/// be automatically added to the hierarchy in the manifest.
		/// </summary>
		List<IApplicationNavigationItem> Children { get; set; }

		/// <summary>
		/// Gets or sets an object of type IApplicationCommandViewModel containing the command data
		/// for the navigation item.
		/// </summary>
		IApplicationCommandViewModel ViewModel { get; set; }

		/// <summary>
		/// Gets or sets the identifier for the navigation item.
		/// </summary>
		string Identifier { get; set; }
	}
}
