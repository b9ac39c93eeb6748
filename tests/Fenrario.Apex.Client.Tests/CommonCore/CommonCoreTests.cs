/*
 * Tests a set of client model helpers one at a time. They cover the query builder, which turns
 * filter expressions into one predicate string with numbered arguments, and the preset
 * property-option sets. They also cover server time-of-day strings, total-hour formatting,
 * localized enum lookup, send-order error text, route typing and departure, service statistics,
 * service patterns, the recurring order copy and entities whose key-holding references are
 * cleared. Several tests create entities with RuntimeHelpers.GetUninitializedObject, so no
 * constructor runs and only the fields the test sets differ from their defaults. The tests share
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Persistence;
using Xunit;

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class QueryBuilderToolTests
	{
		[Fact]
		public void BuildsOnePredicateWithNumberedArgumentsFromTheFilterExpressions()
		{
			// Four top-level expressions, one of them an Or of two and one a Not, so both grouping
			// and argument numbering across nested expressions are exercised.
			var query = QueryBuilderTool.BuildQuery(new List<SimpleExpressionBase>
			{
				new EqualToExpression("Identifier", "R1"),
				new OrExpression { Expressions = new SimpleExpressionBase[] { new GreaterThanExpression("Stops", 3), new LikeExpression("Description", "%north%") } },
				new NotExpression(new EqualToExpression("CustomProperties.Zone", "B")),
			});

			// Arguments are numbered in the order the expressions are met: R1 is @0, the two Or
			// members are @1 and @2 inside parentheses, and the negated custom property is @3.
			// Top-level expressions are joined by " and ", and "CustomProperties.Zone" is
			// rewritten to a lookup by the name after the dot.
			Assert.Equal("Identifier=@0 and (Stops>@1 or Description.Contains(@2)) and !(DynamicCustomProperties.GetStringValue(\"Zone\")=@3)", query.Predicate);
			// The Like argument has its percent signs stripped, so "%north%" is passed as "north"
			// to Contains.
			Assert.Equal(new object[] { "R1", 3, "north", "B" }, query.Args);
		}

		/// <summary>
		/// A pattern with a trailing percent maps to StartsWith and one with a leading percent maps
		/// to EndsWith; either way the argument loses the percent sign.
		/// </summary>
		[Theory]
		[InlineData("abc%", "Name.StartsWith(@0)", "abc")]
		[InlineData("%abc", "Name.EndsWith(@0)", "abc")]
		public void LikePatternsBecomeStartsOrEndsWith(string pattern, string equation, string arg)
		{
			var query = QueryBuilderTool.BuildQuery(new List<SimpleExpressionBase> { new LikeExpression("Name", pattern) });

			Assert.Equal(equation, query.Predicate);
			Assert.Equal(arg, query.Args.Single());
		}

		[Fact]
		public void NoComparableExpressionGivesNoQuery()
		{
			// A PropertyExpression only names a property and compares nothing, so with no
			// comparison in the list the builder returns null rather than an empty query.
			Assert.Null(QueryBuilderTool.BuildQuery(new List<SimpleExpressionBase> { new PropertyExpression { Name = "Identifier" } }));
		}
	}

	public class PropertyOptionsTests
	{
		[Fact]
		public void RoutesWithAllPropertiesLeavesTheStopsOut()
		{
			// The preset asks for every route property but not the stops, so no options for the
			// stops are built.
			var options = ManifestPropertyOptionsTool.RoutesWithAllProperties;

			Assert.True(options.Identifier);
			Assert.True(options.CustomProperties);
			Assert.False(options.Stops);
			Assert.Null(options.StopsOptions);
		}

		[Fact]
		public void RoutesWithStopsAskForTheStopsWithoutTheirActions()
		{
			// Stops are requested one level deep: their actions are off and no options for the
			// actions exist.
			var options = ManifestPropertyOptionsTool.RoutesWithStops;

			Assert.True(options.Stops);
			Assert.False(options.StopsOptions.Actions);
			Assert.Null(options.StopsOptions.ActionsOptions);
		}

		[Fact]
		public void AllPropertiesFillTheOptionsOfChildEntitiesToo()
		{
			// The all-properties preset of recurring orders fills the options of its tasks, yet
			// line items stay off both on the order and on its tasks.
			var options = ManifestPropertyOptionsTool.RecurringOrdersWithAllProperties;

			Assert.NotNull(options.TasksOptions);
			Assert.False(options.TasksOptions.LineItems);
			Assert.False(options.LineItems);
		}

		[Fact]
		public void StagedRouteOptionsAreSentAsFlags()
		{
			// Every flag of a fresh options object is false, and the data contract serializer
			// still writes each one as an element.
			var xml = SerializeHelper.ToDataContractXml(new StagedRoutePropertyOptions());

			Assert.Contains("<Size1Alias>false</Size1Alias>", xml);
			Assert.Contains("<WorkerTypeIdentifier>false</WorkerTypeIdentifier>", xml);
		}
	}

	public class DateTimeToolTests
	{
		[Fact]
		public void ServerTimesCarryHoursAndMinutes()
		{
			// The date part is dropped: only 13:45:10 of the time of day is kept, in 24-hour form.
			var xsd = DateTimeTool.DateTimeToXsdTime(new DateTime(2020, 1, 1, 13, 45, 10));

			Assert.Equal("13:45:10", xsd);
			Assert.True(DateTimeTool.IsXsdTime(xsd));
			// Reading the string back keeps hours and minutes but not seconds, so 13:45:10 comes
			// back as 13:45:00.
			Assert.Equal(new TimeSpan(13, 45, 0), DateTimeTool.XsdTimeToDateTime(xsd).Value.TimeOfDay);
		}

		[Fact]
		public void MalformedServerTimesAreNotTimesOfDay()
		{
			Assert.Null(DateTimeTool.DateTimeToXsdTime(null));
			// A single-digit hour is not in the expected form, so no value is produced.
			Assert.Null(DateTimeTool.XsdTimeToDateTime("9:00"));
			// Two-digit fields that are not numbers give DateTime of zero ticks rather than null,
			// unlike the case above.
			Assert.Equal(new DateTime(0), DateTimeTool.XsdTimeToDateTime("ab:cd"));
			// Hour 25 and minute 99 are out of range, so the string is not a time even though its
			// shape matches.
			Assert.False(DateTimeTool.IsXsdTime("25:99:00"));
		}
	}

	public class TimeSpanExtensionsTests
	{
		[Theory]
		[InlineData(true, true, "26:05:07")]
		[InlineData(true, false, "26:05")]
		[InlineData(false, true, "26:05:07.4")]
		public void TotalHoursAreNotCutAtADay(bool round, bool showSeconds, string expected)
		{
			// 1 day, 2 h, 5 min, 7.4 s is 26.09 total hours, which must print as 26 and not wrap
			// to 2.
			var span = new TimeSpan(1, 2, 5, 7, 400);

			// With rounding, 7.4 s prints as 07; without seconds shown, 7 s does not carry into
			// the minutes (26:05); without rounding, one decimal of the seconds stays (07.4).
			Assert.Equal(expected, span.ToTotalHourString(round, showSeconds));
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class EnumeratorToolTests
	{
		[Fact]
		public void MeasurementUnitsTakeTheirLocalizedNamesFromTheModels()
		{
			// The dictionary is keyed by the localized display name and maps back to the enum
			// value, so a name picked in the UI finds its unit.
			var units = EnumeratorTool.GetEnumeratorDictionary<Fenrario.Base.Measurement.DistanceUnit>();

			Assert.Equal(Fenrario.Base.Measurement.DistanceUnit.Kilometers, units[Fenrario.Apex.Client.Common.Core.Models.DistanceUnitExtensions.ToLocalizedString(Fenrario.Base.Measurement.DistanceUnit.Kilometers)]);
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class SendOrdersPropertyResultTests
	{
		[Fact]
		public void AMaskThatCouldNotBeReadIsNamedInTheError()
		{
			// The mask that could not be read is taken from the template property of the result,
			// so the message can name it.
			var result = new SendOrdersPropertyResult { Type = SendOrdersPropertyResult.ErrorType.InvalidMaskDefaultWasUsed, Property = new PropertySendOrderTemplate { Mask = "yyyy-DD" } };

			Assert.Contains("yyyy-DD", result.ErrorMessage);
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class RouteTypeTests
	{
		[Fact]
		public void ARouteIsTypedByItsPhaseAndStatusAndARouteOfNoPhaseIsScheduled()
		{
			// A route reads its region's settings when it is made: the server's stands without.
			List<RouteType> Types(RoutePhase phase, RouteStatus status)
			{
				// Only phase and status are set, so the types depend on these two alone.
				var route = (Route)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(Route));
				route.Phase = phase;
				route.Status = status;
				return route.GetRouteTypes();
			}

			Assert.Equal(new[] { RouteType.PlanBuilt }, Types(RoutePhase.Plan, RouteStatus.Built));
			// A default phase with Built status gives Schedule, not a built plan.
			Assert.Equal(new[] { RouteType.Schedule }, Types(default, RouteStatus.Built));
			// A Dispatch phase gives Dispatch alone; the default status adds no second type.
			Assert.Equal(new[] { RouteType.Dispatch }, Types(RoutePhase.Dispatch, default));
		}

		[Theory]
		[InlineData(RouteState.Pending, false)]
		[InlineData(RouteState.Started, false)]
		[InlineData(RouteState.Traveling, true)]
		[InlineData(RouteState.Completed, true)]
		public void ARouteHasDepartedOnceItLeftItsOriginDepot(RouteState state, bool departed)
		{
			var route = (Route)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(Route));
			route.State = state;

			// Pending and Started still count as at the origin depot; Traveling and Completed
			// count as departed.
			Assert.Equal(departed, route.HasDeparted);
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class ServiceStatisticsTests
	{
		[Theory]
		[InlineData(90)]
		[InlineData(120)]
		public void AnEarlyMissOfAnHourOrMoreKeepsItsHours(int minutes)
		{
			// Only the early miss is nonzero, so the combined durations depend on it alone.
			var detail = new ServiceLocationServiceStatisticsDetail
			{
				MissedServiceWindowsEarlyDuration = TimeSpan.FromMinutes(minutes), MissedServiceWindowsLateDuration = TimeSpan.Zero,
				PlannedMissedServiceWindowsEarlyDuration = TimeSpan.FromMinutes(minutes), PlannedMissedServiceWindowsLateDuration = TimeSpan.Zero,
			};

			// An early miss is reported as a negative duration: 90 minutes gives -1:30 and 120
			// gives -2:00, the hours kept rather than cut to the minutes.
			Assert.Equal(TimeSpan.FromMinutes(-minutes), detail.MissedServiceWindowDuration);
			Assert.Equal(TimeSpan.FromMinutes(-minutes), detail.PlannedMissedServiceWindowDuration);
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class TimePeriodServicePatternTests
	{
		[Fact]
		public void EveryThirdDayGoesOnAcrossTheWeeks()
		{
			// A pattern of every third day, with no other fields set.
			var pattern = new TimePeriodServicePattern(new ServicePattern { NumberOfTimeUnitsInPatternProperty = 3 });

			// Counting days from Monday of week 0: days 0, 3 and 6 are Monday, Thursday and
			// Sunday. The count carries into week 1 at day 9 (Wednesday) and day 12 (Saturday),
			// rather than restarting on Monday.
			Assert.Equal(DayOfWeekFlags.Monday | DayOfWeekFlags.Thursday | DayOfWeekFlags.Sunday, pattern.GetDayOfWeekFlags(0));
			Assert.Equal(DayOfWeekFlags.Wednesday | DayOfWeekFlags.Saturday, pattern.GetDayOfWeekFlags(1));
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class RecurringOrderCopyTests
	{
		[Fact]
		public void ACopyKeepsTheCycleTimeUnit()
		{
			// Built without its constructor, so only the two cycle fields have values to copy.
			var order = (RecurringOrder)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(RecurringOrder));
			order.CycleNumberOfTimeUnits = 2;
			order.CycleTimeUnitType = TimeUnit.Week;

			// The copy constructor is called with a source whose other members are all defaults.
			var copy = new RecurringOrder(order);

			Assert.Equal((2, TimeUnit.Week), (copy.CycleNumberOfTimeUnits, copy.CycleTimeUnitType));
		}
	}
}

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class EntitiesWithoutTheirKeysTests
	{
		[Fact]
		public void ACellSetWithoutCellsHasNone()
		{
			// A new cell set gives an empty collection, not null.
			Assert.Empty(new CellSet().Cells);
		}

		[Fact]
		public void ADepotSkuWhoseSkuIsClearedKeepsNoSku()
		{
			// Key and identifier are set directly, without a SKU object behind them.
			var depotSku = new DepotSKU { SKUEntityKey = 4, SKUIdentifier = "S4" };

			depotSku.SKU = null;

			// Clearing the SKU reference also resets the key to 0 and the identifier to null.
			Assert.Equal((0L, (string)null), (depotSku.SKUEntityKey, depotSku.SKUIdentifier));
		}
	}
}
