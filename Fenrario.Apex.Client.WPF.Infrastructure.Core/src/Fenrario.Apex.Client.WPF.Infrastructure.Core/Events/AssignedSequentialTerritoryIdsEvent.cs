/*
 * Prism event whose payload carries a list of territory entity keys, which stays null unless the
 * publisher sets it.
 */
using Microsoft.Practices.Prism.Events;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
	public class AssignedSequentialTerritoryIdsEvent : CompositePresentationEvent<AssignedSequentialTerritoryIdsPayload>
	{
	}

	public class AssignedSequentialTerritoryIdsPayload
	{
		public List<long> TerritoryEntityKeys { get; set; }
	}
}
