/*
 * Holds entity-key lists for assigned orders and for deleted, created and updated territories,
 * plus a location origin summary array; each is null until set.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
	public class TerritoriesCreatedEventPayload
	{
		public List<long> AssignedOrderEntityKeys { get; set; }
		public List<long> DeletedTerritoryEntityKeys { get; set; }
		public List<long> CreatedTerritoryEntityKeys { get; set; }
		public List<long> UpdatedTerritoryEntityKeys { get; set; }
		public DepotPlannerOrderLocationSummaryResult[] LocationOriginSummary { get; set; }
	}
}
