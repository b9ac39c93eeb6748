using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
	public static class TerritoryTool
	{
		/// <summary>
		/// The territories of a territory set as one list, in which a recurring order is found by its territory's index.
		/// A territory holds no territories of its own, so the list is the set's own.
		/// </summary>
		public static List<Territory> FlattenTerritoryList(List<Territory> territories)
		{
			// The same list instance is returned, not a copy, and null becomes a new empty list.
			return territories ?? new List<Territory>();
		}
	}
}
