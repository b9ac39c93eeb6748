/*
 * Builds territory trees: territory set nodes hold territory nodes, which hold route nodes built
 * by RouteTreeBuilder, either directly or under time unit nodes. Calculation steps run while the
 * tree is built: per set, per territory, then across each territory list once its nodes exist. Two
 * further builders produce shallower trees of territory sets, territories and their unrouted or
 * all recurring orders, with no route level and no calculation.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree
{
	public class TerritoryTreeBuilder : DataTreeBuilder<TerritorySet, TerritoryTreeBuilder.TerritorySetRoot>
	{
		#region Constructor and Root

		public TerritoryTreeBuilder(ITerritoryDataStore territoryDataStore)
		{
			_territoryDataStore = territoryDataStore;
		}

		private readonly ITerritoryDataStore _territoryDataStore;

		public class TerritorySetRoot : DomainEntity
		{
			public TerritorySetRoot()
			{

			}
		}
		#endregion

		protected override void BuildNodes(IEnumerable<TerritorySet> territorySets, IDataTreeNode parent)
		{
			BuildTerritorySetNodes(territorySets, parent);
		}

		private void BuildTerritorySetNodes(IEnumerable<TerritorySet> territorySets, IDataTreeNode parent)
		{
			foreach (var territorySet in territorySets)
			{
				// Set-level maxima are filled in before the node wraps the set.
				territorySet.PopulateMaximumSizeValues();

				territorySet.PopulateMaxNumberOfStops();

				IDataTreeNode territorySetNode = BuildNode(territorySet, parent);
				parent.Children.Add(territorySetNode);
				BuildTerritoryNodes(territorySet.Territories, territorySetNode);
			}
		}

		public void BuildTerritoryNodes(List<Territory> territories, IDataTreeNode parent)
		{
			foreach (var territory in territories)
			{
				TerritoryCalculator.Calculate(territory);

				
				IDataTreeNode territoryNode = BuildNode(territory, parent);
				parent.Children.Add(territoryNode);

				#region Store Children Nodes

				// A single time unit is skipped as a level, its routes going straight under the
				// territory; zero or several time units go through BuildTerritoryTimeUnitNodes.
				if (territory.TimeUnitItems.Count == 1)
				{
					// A fresh RouteTreeBuilder per territory shares this builder's data store.
					var routeTreeBuilder = new RouteTreeBuilder(_territoryDataStore);
					routeTreeBuilder.BuildRouteNodes(territory.TimeUnitItems.First().Routes, territoryNode);
				}
				else
				{
					BuildTerritoryTimeUnitNodes(territory.TimeUnitItems, territoryNode);
				}

				 #endregion
			}

			// Overlap and maxima are computed across the whole territory list, after each
			// territory's own Calculate call and node build.
			TerritoryCalculator.CalculateOverlap(territories);

			TerritoryCalculator.CalculateMaximumValues(territories);
		}

		/// <summary>
		/// Creates its own TerritorySetRoot node instead of calling BuildTree, so no
		/// PopulateMaximum or TerritoryCalculator step runs.
		/// </summary>
		public IDataTreeNode BuildUnroutedTree(IEnumerable<TerritorySet> territorySets)
		{
			IDataTreeNode rootNode = BuildNode(new TerritorySetRoot(), null);
			foreach (var territorySet in territorySets)
			{
				IDataTreeNode territorySetNode = BuildNode(territorySet, rootNode);
				rootNode.Children.Add(territorySetNode);

				#region Store Children Nodes

				foreach (var territory in territorySet.Territories)
				{
					IDataTreeNode territoryNode = BuildNode(territory, territorySetNode);
					territorySetNode.Children.Add(territoryNode);

					BuildTerritoryUnroutedNodes(territory.UnroutedRecurringOrders, territoryNode);
				}

				#endregion
			}

			return rootNode;
		}

		private void BuildTerritoryUnroutedNodes(List<RecurringOrder> unroutedRecurringOrders, IDataTreeNode parent)
		{
			foreach (var unroutedRecurringOrder in unroutedRecurringOrders)
			{
				IDataTreeNode recurringOrderNode = BuildNode(unroutedRecurringOrder, parent);
				parent.Children.Add(recurringOrderNode);
			}
		}

		public IDataTreeNode BuildRecuringOrderTree(IEnumerable<TerritorySet> territorySets)
		{
			IDataTreeNode rootNode = BuildNode(new TerritorySetRoot(), null);
			foreach (var territorySet in territorySets)
			{
				IDataTreeNode territorySetNode = BuildNode(territorySet, rootNode);
				rootNode.Children.Add(territorySetNode);

				#region Store Children Nodes

				foreach (var territory in territorySet.Territories)
				{
					IDataTreeNode territoryNode = BuildNode(territory, territorySetNode);
					territorySetNode.Children.Add(territoryNode);

					BuildTerritoryRecurringOrderNodes(territory.RecurringOrders, territoryNode);
				}

				#endregion
			}

			return rootNode;
		}

		private void BuildTerritoryRecurringOrderNodes(List<RecurringOrder> recurringOrders, IDataTreeNode parent)
		{
			foreach (var recurringOrder in recurringOrders)
			{
				IDataTreeNode recurringOrderNode = BuildNode(recurringOrder, parent);
				parent.Children.Add(recurringOrderNode);
			}
		}

		private void BuildTerritoryTimeUnitNodes(List<TerritoryTimeUnit> territoryTimeUnitItems, IDataTreeNode parent)
		{
			var routeTreeBuilder = new RouteTreeBuilder(_territoryDataStore);

			// Each time unit is passed as a RouteSet, so it gets its own node with its routes
			// below; because parent is given, BuildTree adds no extra root.
			routeTreeBuilder.BuildTree(territoryTimeUnitItems, parent);
		}
	}
}
