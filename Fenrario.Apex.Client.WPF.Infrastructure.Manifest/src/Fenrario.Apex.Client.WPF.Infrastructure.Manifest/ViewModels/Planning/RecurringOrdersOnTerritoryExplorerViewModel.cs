namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
	using Common.Core.Models;

	/// <summary>
	/// Provides the explorer view model for territories holding recurring orders.
	/// </summary>
	public class RecurringOrdersOnTerritoryExplorerViewModel : ExplorerViewModel<Territory>
	{
		#region Methods

		#region Event Handlers

		/// <summary>
		/// Handles the DataTreeUpdated event of the service client.
		/// </summary>
		/// <param name="o">The object.</param>
		protected override void DataTreeUpdatedEventHandler(object o)
		{
			// After the tree is rebuilt, the displayed node is replaced with the closest match in
			// the new recurring order tree. Nothing happens when no node is displayed.
			if (DisplayedNode != null)
				DisplayedNode = TerritoryDataStore.FindClosestUpdatedNodeFromRecurringOrderTree(DisplayedNode, typeof(Territory));
		}

		#endregion //Event Handlers

		#region Protected properties

		/// <summary>
		/// Gets the data store for this view model.
		/// </summary>
		protected Core.Interfaces.ITerritoryDataStore TerritoryDataStore
		{
			// Null when the data store is not a territory store.
			get { return DataStore as Core.Interfaces.ITerritoryDataStore; }
		}

		#endregion //Protected properties

		#endregion //Methods
	}
}
