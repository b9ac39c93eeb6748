using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Microsoft.Practices.Prism.Events;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructureServices
{
	/// <summary>Recurring orders deleted in a batch of the planner: only those on no territory go to the server.</summary>
	[Collection("ServiceLocator")]
	public class RecurringOrderBatchUpdateTests
	{
		/// <summary>The recurring order data service whose deletes the server confirms.</summary>
		private sealed class ConfirmedDeletes : RecurringOrderDataService
		{
			public readonly List<RecurringOrder> Deleted = new List<RecurringOrder>();

			public ConfirmedDeletes(IUnityContainer container, IQueryService queryService, IUserMessageService messages)
				: base(new EventAggregator(), queryService, new SingleRegionContext(), container, messages, new CustomLogger(), null, null, null)
			{
			}

			public override bool Delete(List<RecurringOrder> items)
			{
				Deleted.AddRange(items);
				return true;
			}
		}

		[Fact]
		public void ABatchDeleteThatTheServerConfirmsIsReportedAsDone()
		{
			// The planner's container, where a recurring order finds its region's defaults.
			IUnityContainer container = new ModulesPlanning.PlanningSetup().Container;
			ServiceDouble<IQueryService>.Create(out var queryService);
			var messages = ServiceDouble<IUserMessageService>.Create(out var userMessages);
			var recurringOrders = new ConfirmedDeletes(container, queryService, userMessages);
			var events = new EventAggregator();
			var progress = new List<double>();
			events.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Subscribe(e => progress.Add(e.Progress));
			var service = new RecurringOrderBatchUpdateService(container, events, null, recurringOrders, null, null, userMessages, new CustomLogger());
			var order = new RecurringOrder { Identifier = "R-4", Tasks = new[] { new Common.Core.Models.Task { IsPrimary = true } }, State = OrderState.Unassigned };

			Assert.True(service.DeleteRecurringOrders(new List<RecurringOrder> { order }));

			Assert.Same(order, Assert.Single(recurringOrders.Deleted));
			Assert.Empty(messages.CallsOf("ShowErrorMessage"));
			Assert.Equal(new[] { 1d }, progress);
		}
	}
}
