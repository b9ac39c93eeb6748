using System.Collections.ObjectModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Mapping.Styles;
using Fenrario.Apex.Client.Common.Mapping.Tools;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Fenrario.Apex.Client.Tests.CommonMapping
{
	public class ThinkGeoConversionTests
	{
		// Coordinates of the data contracts are held in millionths of a degree.
		private static Coordinate Coordinate(double latitude, double longitude) => new Coordinate((int)(latitude * 1000000), (int)(longitude * 1000000));

		[Fact]
		public void CoordinatesBecomeWebMercatorPointsAndBack()
		{
			var dallas = Coordinate(32.7767, -96.797);

			var point = ThinkGeoConversion.PointShapeFromCoordinate(dallas);
			var back = ThinkGeoConversion.CoordinateFromPointShape(point);

			// Longitude -96.797 lies that fraction of the half circumference west; latitude 32.7767 about 3.865 million m north.
			Assert.Equal(-96.797 / 180 * System.Math.PI * 6378137, point.X, 1);
			Assert.InRange(point.Y, 3864000, 3866000);
			Assert.Equal(dallas.Latitude, back.Latitude);
			Assert.Equal(dallas.Longitude, back.Longitude);
		}

		[Fact]
		public void ViewportsAndPathsKeepTheirCorners()
		{
			var viewport = new Viewport(Coordinate(33.0, -97.5), Coordinate(32.5, -96.5));

			var rectangle = ThinkGeoConversion.RectangleShapeFromViewport(viewport);
			var back = ThinkGeoConversion.ViewportFromRectangleShape(rectangle);

			Assert.True(rectangle.UpperLeftPoint.X < rectangle.LowerRightPoint.X && rectangle.UpperLeftPoint.Y > rectangle.LowerRightPoint.Y);
			Assert.Equal((viewport.UpperLeft.Latitude, viewport.UpperLeft.Longitude), (back.UpperLeft.Latitude, back.UpperLeft.Longitude));
			Assert.Equal((viewport.LowerRight.Latitude, viewport.LowerRight.Longitude), (back.LowerRight.Latitude, back.LowerRight.Longitude));

			// A path of one coordinate is drawn as a line from the point to itself.
			var line = ThinkGeoConversion.LineShapeFromCoordinates(new[] { Coordinate(32.5, -96.5) });
			Assert.Equal(2, line.Vertices.Count);
			Assert.Equal(line.Vertices[0], line.Vertices[1]);
		}
	}

	public class MapStyleTests
	{
		private class RecordingPathStyle : MapPathStyle
		{
			public readonly List<string> Drawn = new List<string>();

			protected override void DrawFeature(Feature feature, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
			{
				Drawn.Add(feature.ColumnValues["Name"]);
			}

			protected override void Refresh()
			{
			}
		}

		private static Feature Feature(string id, bool selected) =>
			new Feature(new PointShape(0, 0), new Dictionary<string, string> { { "Name", id } }) { Tag = new FeatureAttributes(null, selected) };

		[Fact]
		public void SelectedFeaturesAreDrawnOverTheOthers()
		{
			var style = new RecordingPathStyle();

			style.Draw(new[] { Feature("a", true), Feature("b", false), Feature("c", true), Feature("d", false) }, null, new Collection<SimpleCandidate>(), new Collection<SimpleCandidate>());

			Assert.Equal(new[] { "b", "d", "a", "c" }, style.Drawn);
		}
	}
}
