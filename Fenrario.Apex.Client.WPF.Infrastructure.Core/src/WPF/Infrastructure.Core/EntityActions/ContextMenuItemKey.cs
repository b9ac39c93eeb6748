namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
	/// <summary>
	///     Identifiers of the context menu items that several entity actions share
	/// </summary>
	public static class ContextMenuItemKey
	{
		/// <summary>
		/// Each value equals its field name. Actions that share one menu item must use the same
		/// key.
		/// </summary>
		public const string GeocodeLocations = "GeocodeLocations";
		public const string UpdatePasses = "UpdatePasses";
	}
}
