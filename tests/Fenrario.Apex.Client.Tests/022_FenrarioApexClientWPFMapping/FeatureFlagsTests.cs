using Fenrario.Apex.Client.WPF.Mapping.Features;
using Fenrario.Apex.Client.WPF.Mapping.Features.Extensions;
using Xunit;

namespace Fenrario.Apex.Client.Tests.WPFMapping
{
	public class FeatureFlagsTests
	{
		[Fact]
		public void EachFlagStandsForTheCodeOrTypeOfItsPosition()
		{
			var arcCodes = FeatureArcRenderingCodeFlags.Interstate | FeatureArcRenderingCodeFlags.VehicleFerry;
			Assert.True(arcCodes.IsSet(FeatureArcRenderingCode.Interstate));
			Assert.True(arcCodes.IsSet(FeatureArcRenderingCode.VehicleFerry));
			Assert.False(arcCodes.IsSet(FeatureArcRenderingCode.PassengerFerry));
			Assert.All(Enum.GetValues<FeatureArcRenderingCode>(), code => Assert.True(FeatureArcRenderingCodeFlags.All.IsSet(code)));

			// The park style of the street map is applied to each polygon type of the Parks flags.
			Assert.Equal(new[] { FeaturePolygonType.Park, FeaturePolygonType.RecreationalArea }, FeaturePolygonTypeFlags.Parks.GetPolygonTypes());
			Assert.Equal(Enum.GetValues<FeaturePolygonType>(), FeaturePolygonTypeFlags.All.GetPolygonTypes());
			Assert.Empty(FeaturePolygonTypeFlags.None.GetPolygonTypes());
		}
	}
}
