/*
 * Plain property bag bundling a list of context menu items, a default item, a placement flag and a
 * menu-items view model, with no logic of its own.
 */
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
	public class DragDropActions
	{
		public List<Interfaces.IContextMenuItem> ContextMenuItems { get; set; }
		public Interfaces.IContextMenuItem DefaultMenuItem { get; set; }
		public bool PlacementAllowed { get; set; }
		public Interfaces.IContextMenuItemsViewModel ContextMenuItemsViewModel { get; set; }
	}
}
