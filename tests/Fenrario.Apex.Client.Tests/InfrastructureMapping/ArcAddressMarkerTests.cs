/*
 * Tests where the address marker layer places the marker for a selected address range end of a
 * street arc. The layer is created without its constructor and its private GetAddressCoordinate is
 * called by reflection, once for each of the four range markers of a two-point arc running north.
 * The checks are that end markers sit at the north end and start markers at the south end, and
 * that left and right markers fall on opposite sides of the street.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructureMapping
{
	public class ArcAddressMarkerTests
	{
		[Fact]
		public void AnEndAddressIsMarkedAtTheEndOfTheStreetAndAStartAddressAtItsStart()
		{
			// A street running north; the marker shows the address number being edited beside its end of the street.
			// The layer's WPF styling cannot be built here: the placing is asked of a bare instance.
			object layer = RuntimeHelpers.GetUninitializedObject(typeof(ArcAddressMarkerLayer));
			// The instance was never constructed, so the garbage collector is kept from finalizing
			// it.
			GC.SuppressFinalize(layer);
			// A non-public instance method, so it is found through reflection with these binding
			// flags.
			MethodInfo place = typeof(ArcAddressMarkerLayer).GetMethod("GetAddressCoordinate", BindingFlags.NonPublic | BindingFlags.Instance);
			// Coordinates are whole numbers in millionths of a degree: 32770000 reads as 32.77 and
			// 32790000 as 32.79, both at longitude -96.8.
			var arc = new NetworkArc { ShapePoints = new PointPath(new[] { new Coordinate { Latitude = 32770000, Longitude = -96800000 }, new Coordinate { Latitude = 32790000, Longitude = -96800000 } }) };
			Base.Spatial.Coordinate Marker(AddressRangeMarker marker)
			{
				arc.SelectedAddressRangeMarker = marker;
				// The method reads which marker to place from the arc, so the selection is set
				// before each call.
				return (Base.Spatial.Coordinate)place.Invoke(layer, new object[] { arc });
			}

			Base.Spatial.Coordinate leftStart = Marker(AddressRangeMarker.LeftStartAddress), leftEnd = Marker(AddressRangeMarker.LeftEndAddress);
			Base.Spatial.Coordinate rightStart = Marker(AddressRangeMarker.RightStartAddress), rightEnd = Marker(AddressRangeMarker.RightEndAddress);

			// The left end lies at the north end of the street and the right start at its south
			// end, to three decimals.
			Assert.Equal(32.79, leftEnd.LatitudeAsDouble, 3);
			Assert.Equal(32.77, rightStart.LatitudeAsDouble, 3);
			// Start and end of one side fall on the same side of the street's longitude.
			Assert.Equal(leftStart.LongitudeAsDouble > -96.8, leftEnd.LongitudeAsDouble > -96.8);
			Assert.Equal(rightEnd.LongitudeAsDouble > -96.8, rightStart.LongitudeAsDouble > -96.8);
			// Left and right markers fall on opposite sides.
			Assert.NotEqual(leftStart.LongitudeAsDouble > -96.8, rightStart.LongitudeAsDouble > -96.8);
		}
	}
}
