/*
 * Tests entities that read region defaults when they are built. It checks that time-window
 * overrides saved back unchanged leave no overrides, for a service location and for a transfer
 * recurring order. It also checks that an order without line items becomes a delivery task spec,
 * and that an order with no priority gets the default. The constructor runs before each test and
 * registers a region context and a cached region in a fresh container, so entities built in the
 * test find their region.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Tests.Dispatching;
using Fenrario.Apex.Client.Tests.InfrastructureCore;
using Fenrario.Apex.Client.Tests.InfrastructurePasses;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	/// <summary>Entities of a region whose defaults they read: time windows saved back unchanged change nothing, an order saves without line items.</summary>
	[Collection("ServiceLocator")]
	public class TimeWindowOverridesAndOrderSpecTests
	{
		/// <summary>
		/// A new container per test keeps the registered region from leaking between tests; the
		/// region's Defaults must be set because entities read them.
		/// </summary>
		public TimeWindowOverridesAndOrderSpecTests()
		{
			NoImages.Install();
			IUnityContainer container = UnityLocator.NewContainer();
			container.RegisterInstance(new SingleRegionContext { RegionEntityKey = 1 });
			container.RegisterInstance(PassEditors.Cache(new Region { EntityKey = 1, Defaults = new Region.DefaultSettings() }));
		}

		/// <summary>
		/// Builds a daily period from a start time string, a length in hours and the days it
		/// applies to.
		/// </summary>
		private static DailyTimePeriod Period(string start, int hours, DayOfWeekFlags days)
		{
			return new DailyTimePeriod { StartTime = start, TimeSpan = TimeSpan.FromHours(hours), DaysOfWeek = days };
		}

		/// <summary>
		/// Creates the entity without running any constructor, so no region defaults are applied
		/// and only the fields the test sets have values.
		/// </summary>
		private static T ServerSent<T>()
		{
			return (T)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(T));
		}

		[Fact]
		public void AServiceLocationsDaysThatDifferOnlyInTheWorkersTheyNeedSaveBackUnchanged()
		{
			var location = ServerSent<ServiceLocation>();
			var openClose = new[] { new ServiceLocationOpenCloseDetail { DailyTimePeriod = Period("08:00:00", 8, DayOfWeekFlags.Monday | DayOfWeekFlags.Tuesday) } };
			var windows = new[]
			{
				new ServiceLocationServiceWindowDetail { DailyTimePeriod = Period("09:00:00", 2, DayOfWeekFlags.Monday), RequiresMultipleWorkers = true },
				new ServiceLocationServiceWindowDetail { DailyTimePeriod = Period("09:00:00", 2, DayOfWeekFlags.Tuesday), RequiresMultipleWorkers = false },
			};
			location.OpenCloseOverrides = openClose;
			location.ServiceWindowOverrides = windows;

			// The client details are read from the entity and handed back with the same overrides.
			// Monday and Tuesday share one open-close period and differ in their windows only by
			// RequiresMultipleWorkers, so nothing changed and both override arrays end up empty.
			location.SetTimeWindowClientDetailOverrides(location.TimeWindowClientDetailOverrides, openClose, windows);

			Assert.Empty(location.OpenCloseOverrides);
			Assert.Empty(location.ServiceWindowOverrides);
		}

		[Fact]
		public void ARecurringOrdersDaysThatDifferOnlyInTheWorkersTheyNeedSaveBackUnchanged()
		{
			var order = ServerSent<TransferRecurringOrder>();
			var openClose = new[] { new TaskOpenCloseOverrideDetail { DailyTimePeriod = Period("08:00:00", 8, DayOfWeekFlags.Monday | DayOfWeekFlags.Tuesday) } };
			var windows = new[]
			{
				new TaskServiceWindowOverrideDetail { DailyTimePeriod = Period("09:00:00", 2, DayOfWeekFlags.Monday), RequiresMultipleWorkers = true },
				new TaskServiceWindowOverrideDetail { DailyTimePeriod = Period("09:00:00", 2, DayOfWeekFlags.Tuesday), RequiresMultipleWorkers = false },
			};
			order.DeliveryOpenCloseOverrides = openClose;
			order.DeliveryServiceWindowOverrides = windows;

			// The same round trip on the delivery side of a recurring order: the overrides handed
			// back are those the order already holds.
			order.SetDeliveryTimeWindowClientDetailOverrides(order.DeliveryTimeWindowClientDetailOverrides, openClose, windows);

			Assert.Empty(order.DeliveryOpenCloseOverrides);
			Assert.Empty(order.DeliveryServiceWindowOverrides);
		}

		[Fact]
		public void AnOrderWithoutLineItemsIsSavedAsADelivery()
		{
			var order = new SimpleOrder { DeliveryQuantities = new Quantities { Size1 = 4 }, PickupQuantities = new Quantities() };

			var spec = new OrderSpec(order);

			// With delivery quantities and no line items, the spec is built as a delivery task.
			Assert.IsType<DeliveryTaskSpec>(spec.TaskSpec);
		}

		[Fact]
		public void AnOrderWithNoPriorityAndNoPrimaryTaskHasTheDefaultPriority()
		{
			// A new order has no priority of its own and no primary task to take one from, so
			// priority 0 is reported as not overridden.
			var priority = new Order().WrappedPriority;

			Assert.Equal(0, priority.Priority);
			Assert.False(priority.IsOverride);
		}
	}
}
