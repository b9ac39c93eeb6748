/*
 * Prism event with a payload holding a list of updated territory entity keys, null unless the
 * publisher sets it.
 */
using Microsoft.Practices.Prism.Events;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
	public class StrategicRoutesCreatedEvent : CompositePresentationEvent<StrategicRoutesPayload>
	{
	}

	public class StrategicRoutesPayload
	{
		public List<long> UpdatedTerritoryEntityKeys { get; set; }
	}
}
