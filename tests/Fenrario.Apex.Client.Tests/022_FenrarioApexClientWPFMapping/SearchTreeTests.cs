using Fenrario.Apex.Client.WPF.Mapping.SearchTree;
using Fenrario.Apex.Client.WPF.Mapping.Tools;
using Fenrario.Base.Spatial;
using Xunit;

namespace Fenrario.Apex.Client.Tests.WPFMapping
{
	public class SearchTreeTests
	{
		private static Coordinate Point(double longitude, double latitude) => new Coordinate(longitude, latitude);

		// The viewport a click hits: the point with a small margin around it.
		private static Viewport Around(double longitude, double latitude, double margin = 0.01) =>
			new Viewport(Point(longitude - margin, latitude + margin), Point(longitude + margin, latitude - margin));

		private static RTree TreeOf(params (ISpatial Shape, string Item)[] entries)
		{
			var tree = new RTree();
			foreach (var entry in entries)
			{
				tree.AddItem(entry.Shape, entry.Item);
			}
			return tree;
		}

		[Fact]
		public void FindsTheItemsWhoseShapesMeetTheBounds()
		{
			var tree = TreeOf(
				(Point(-97.0, 32.4), "depot"),
				(Point(-96.0, 33.0), "stop"),
				(new PointPath(new[] { Point(-97.5, 31.5), Point(-96.5, 32.5) }), "route"));

			Assert.Equal(new[] { "depot" }, tree.FindItems(Around(-97.0, 32.4)));
			Assert.Equal(new[] { "route" }, tree.FindItems(Around(-97.25, 31.75)));
			Assert.Empty(tree.FindItems(Around(-90.0, 40.0)));

			var area = new Polygon(new[] { Point(-96.2, 33.2), Point(-95.8, 33.2), Point(-95.8, 32.8), Point(-96.2, 32.8) });
			Assert.Equal(new[] { "stop" }, tree.FindItems(area));
		}

		[Fact]
		public void TheClosestOfTheHitItemsIsChosen()
		{
			var tree = TreeOf((Point(-97.0, 32.0), "near"), (Point(-97.03, 32.0), "far"), (Point(-80.0, 25.0), "elsewhere"));

			Assert.Equal("near", tree.FindClosestItem(Around(-97.005, 32.0, 0.05)));
			Assert.Null(tree.FindClosestItem(Around(-90.0, 40.0)));
		}

		[Fact]
		public void ItemsAddedOrRemovedAfterALookupAreFoundOrNot()
		{
			var tree = TreeOf((Point(-97.0, 32.0), "first"));
			Assert.Single(tree.FindItems(Around(-97.0, 32.0)));

			tree.AddItem(Point(-97.001, 32.0), "second");
			Assert.Equal(new[] { "first", "second" }, tree.FindItems(Around(-97.0, 32.0)).OrderBy(i => i));

			tree.RemoveItem(Point(-97.0, 32.0), "first");
			Assert.Equal(new[] { "second" }, tree.FindItems(Around(-97.0, 32.0)));

			tree.AddItem(Point(-97.0, 32.001), "third");
			Assert.Equal(new[] { "second", "third" }, tree.FindItems(Around(-97.0, 32.0)).OrderBy(i => i));

			tree.Clear();
			Assert.Empty(tree.FindItems(Around(-97.0, 32.0)));
		}
	}

	public class ZoomLevelTests
	{
		[Fact]
		public void ZoomLevelsAndScalesConvertBothWaysWithinOneToTwenty()
		{
			for (var zoomLevel = 1; zoomLevel <= 20; zoomLevel++)
			{
				Assert.Equal(zoomLevel, ZoomLevelHelper.ZoomLevelFromScale(ZoomLevelHelper.ScaleFromZoomLevel(zoomLevel)));
			}

			Assert.Equal(ZoomLevelHelper.ScaleFromZoomLevel(1), ZoomLevelHelper.ScaleFromZoomLevel(0));
			Assert.Equal(ZoomLevelHelper.ScaleFromZoomLevel(20), ZoomLevelHelper.ScaleFromZoomLevel(25));

			// A scale between two levels belongs to the finer one, and so does one finer than the finest level.
			var between = (ZoomLevelHelper.ScaleFromZoomLevel(10) + ZoomLevelHelper.ScaleFromZoomLevel(11)) / 2;
			Assert.Equal(11, ZoomLevelHelper.ZoomLevelFromScale(between));
			Assert.Equal(20, ZoomLevelHelper.ZoomLevelFromScale(1));
		}
	}
}
