using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Tests.InfrastructureRouting;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Xunit;

namespace Fenrario.Apex.Client.Tests.ModulesPlanning
{
	/// <summary>The primary criteria of a create-territories pass: the session's recurring orders shared out over the territories the pass makes.</summary>
	[Collection("ServiceLocator")]
	public class PrimaryCriteriaTests
	{
		private readonly PlanningSetup _setup = new PlanningSetup();

		private static RecurringOrder Order(double size1, int stops, int minutes) => new RecurringOrder
		{
			DeliveryQuantities = new Quantities { Size1 = size1 },
			EstimatedNumberOfStops = stops,
			EstimatedServiceTime = TimeSpan.FromMinutes(minutes)
		};

		[Fact]
		public void TheSummaryDividesTheSessionsOrdersAmongTheTerritoriesOfAllTheResources()
		{
			_setup.Orders.AddRange(new[] { Order(30, 2, 20), Order(50, 4, 40), Order(20, 2, 60) });
			var pass = new CreateTerritoriesPass
			{
				EntityKey = 9,
				CommonAttributes = new PassAttributes
				{
					ShouldUseAllResources = true,
					DepotEquipmentTypeQuantities = new[] { new DepotEquipmentTypeQuantity { Quantity = 1 }, new DepotEquipmentTypeQuantity { Quantity = 1 } }
				}
			};
			var summary = new PrimaryCriteriaSummaryViewModel(_setup.Events, (ITerritoryCreationService)(object)InfrastructureServices.ServiceDouble<ITerritoryCreationService>.Create(out _),
				new CustomLogger(), _setup.Store);

			RoutingDialogs.RunInBackground(() => summary.Populate(new List<RecurringOrder>(), pass, default));

			Assert.Equal(new object[] { 2, 50d, 0d, 0d, TimeSpan.FromMinutes(60), 4, 1 }, summary.DisplayedItemViewModels.Select(i => i.Value));
		}
	}
}
