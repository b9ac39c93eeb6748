/*
 * Holds lists of recurring orders, territories and routes; none is initialized here, so each stays
 * null until set.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
	public class MoveStrategicStopsCompletedEventPayload
	{
		public List<RecurringOrder> RecurringOrders { get; set; }
		public List<Territory> Territories { get; set; }
		public List<Route> Routes { get; set; }
	}
}
