using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools.Export;
using Fenrario.Apex.Client.Common.Core.Tools.Export.Writers;
using Fenrario.Apex.Client.Tests.Dispatching;
using Fenrario.Apex.Client.Tests.InfrastructureCore;
using Fenrario.Apex.Client.Tests.InfrastructurePasses;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	/// <summary>Entities of a region whose defaults they read: time windows saved back unchanged change nothing, an order saves without line items.</summary>
	[Collection("ServiceLocator")]
	public class Issue52MendsBRegionTests
	{
		public Issue52MendsBRegionTests()
		{
			NoImages.Install();
			IUnityContainer container = UnityLocator.NewContainer();
			container.RegisterInstance(new SingleRegionContext { RegionEntityKey = 1 });
			container.RegisterInstance(PassEditors.Cache(new Region { EntityKey = 1, Defaults = new Region.DefaultSettings() }));
		}

		private static DailyTimePeriod Period(string start, int hours, DayOfWeekFlags days)
		{
			return new DailyTimePeriod { StartTime = start, TimeSpan = TimeSpan.FromHours(hours), DaysOfWeek = days };
		}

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

			order.SetDeliveryTimeWindowClientDetailOverrides(order.DeliveryTimeWindowClientDetailOverrides, openClose, windows);

			Assert.Empty(order.DeliveryOpenCloseOverrides);
			Assert.Empty(order.DeliveryServiceWindowOverrides);
		}

		[Fact]
		public void AnOrderWithoutLineItemsIsSavedAsADelivery()
		{
			var order = new SimpleOrder { DeliveryQuantities = new Quantities { Size1 = 4 }, PickupQuantities = new Quantities() };

			var spec = new OrderSpec(order);

			Assert.IsType<DeliveryTaskSpec>(spec.TaskSpec);
		}
	}

	public class Issue52MendsBTests
	{
		[Fact]
		public void AValueWithALineBreakStaysInOneCsvField()
		{
			var item = new ExportItem();
			item.Parents.Add(new ExportProperty(null, "O1"));
			item.Parents.Add(new ExportProperty(null, "Ring twice\nthen wait"));
			var writer = new CsvWriter(null);

			writer.AddItem(item);

			Assert.Equal("O1,\"Ring twice\nthen wait\"" + Environment.NewLine, writer.Write(out _));
		}

		[Fact]
		public void ACompartmentsMaximumCapacityFollowsTheCapacityOfItsEquipmentType()
		{
			var compartment = new EquipmentTypeCompartment { MaximumPercentCapacity = 50 };
			Assert.Equal(0, compartment.MaxCapacity.Size1);

			compartment.EquipmentTypeCapacity = new Quantities { Size1 = 200, Size2 = 100, Size3 = 10 };
			Assert.Equal(100, compartment.MaxCapacity.Size1);

			compartment.MaximumPercentCapacity = 25;
			Assert.Equal(50, compartment.MaxCapacity.Size1);
		}

		[Fact]
		public void StrategicSessionsWithoutADescriptionSortFirst()
		{
			NoImages.Install();
			var sessions = new List<StrategicRoutingSession>
			{
				new StrategicRoutingSession(),
				new StrategicRoutingSession { Description = "North" },
				new StrategicRoutingSession { Description = "East" },
			};

			sessions.Sort();

			Assert.Equal(new[] { null, "East", "North" }, sessions.Select(s => s.Description));
		}
	}
}
