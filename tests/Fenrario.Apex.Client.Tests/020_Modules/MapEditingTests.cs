using System.Globalization;
using System.Runtime.CompilerServices;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Tests.Maintenance;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ValueConverters;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using Fenrario.Base.Measurement;
using Xunit;

namespace Fenrario.Apex.Client.Tests.ModulesMapping
{
	public class MapEditingTests
	{
		[Fact]
		public void APolygonRuleAppliesToTheRoadClassesChosenAndLocalToAllOthers()
		{
			var rule = new TravelPolygonRuleViewModel(null) { ApplyToPrimary = true, ApplyToSecondary = true };
			var prepared = new NetworkTravelPolygonRule { TravelModelType = NetworkTravelModelType.Restricted };
			rule.PrepareItem(ref prepared);

			Assert.Equal(NetworkArcRenderingCodeFlags.Primary | NetworkArcRenderingCodeFlags.Secondary, prepared.RenderingCodes);

			var reopened = new TravelPolygonRuleViewModel(null);
			reopened.Populate(prepared);
			Assert.False(reopened.ApplyToInterstate);
			Assert.True(reopened.ApplyToPrimary);
			Assert.True(reopened.ApplyToSecondary);
			Assert.False(reopened.ApplyToLocal);

			var local = new TravelPolygonRuleViewModel(null) { ApplyToLocal = true };
			local.PrepareItem(ref prepared);
			Assert.True(prepared.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Local | NetworkArcRenderingCodeFlags.HighwayRamp | NetworkArcRenderingCodeFlags.Ferry));
			Assert.False(prepared.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Interstate));
			Assert.False(prepared.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Primary));
		}

		[Fact]
		public void EachActiveTimePeriodOfAPathIsLabelledWithItsNumberAndHours()
		{
			// The path's map opens on the session's region, whose icon needs GDI+: the dialog is given one set up as its editable base sets it up.
			var map = DetailEditorTests.Editor<ShortestPathEditViewModel>();
			var dialog = new TravelPathViewModel(map, new TravelPathRuleViewModel(null), new TravelPathRuleViewModel(null), new TravelPathRuleViewModel(null), null, null, new CustomLogger());
			var morning = new NetworkDateTimePeriod(new DateTime(2024, 1, 1, 7, 0, 0), new DateTime(2024, 1, 1, 9, 0, 0));

			dialog.Populate(new NetworkRestrictedPath(), new NetworkTravelModel { RestrictedTimePeriod1IsActive = true, RestrictedTimePeriod1 = morning, RestrictedTimePeriod3IsActive = true }, true, false);

			Assert.Equal(new[] { $"1 ({morning})", null, "3 (All day)" }, dialog.TimePeriodLabels);
		}

		[Fact]
		public void AHistoricalSpeedIsSentInTheUnitItWasEnteredIn()
		{
			var speed = new NetworkArcWeeklyTravelSpeedViewModel { SpeedUnit = SpeedUnit.KilometersPerHour, SpeedEnabled = true, Speed = 80 };
			var travelSpeed = new NetworkArcWeeklyTravelSpeed { Speed = new Speed(30, SpeedUnit.MilesPerHour) };

			speed.PrepareItem(ref travelSpeed);

			Assert.Equal(new Speed(80, SpeedUnit.KilometersPerHour), travelSpeed.Speed);
			Assert.True(travelSpeed.IsProvided);
		}

		[Fact]
		public void ATollForSomeAxlesOrMoreIsAMinimumAxleCount()
		{
			// The toll editor's rule needs none of its map: it is asked of a bare instance.
			var tolls = (TollsEditViewModel)RuntimeHelpers.GetUninitializedObject(typeof(TollsEditViewModel));
			GC.SuppressFinalize(tolls);

			Assert.Equal(NetworkVehicleConstraintType.MinAxleCount, tolls.GetVehicleConstraintType("5+"));
			Assert.Equal(NetworkVehicleConstraintType.AxleCount, tolls.GetVehicleConstraintType("5"));
		}

		[Fact]
		public void ASpeedAdjustmentReadsAsFasterSlowerOrBaseline()
		{
			var converter = new SpeedAdjustmentToStringConverter();
			string Text(object value) => (string)converter.Convert(value, typeof(string), null, CultureInfo.InvariantCulture);

			Assert.Equal("Baseline speed", Text(100.0));
			Assert.Equal("20 faster than baseline", Text((ushort)120));
			Assert.Equal("25 slower than baseline", Text(75.0));
			Assert.Null(Text(null));
		}
	}
}
