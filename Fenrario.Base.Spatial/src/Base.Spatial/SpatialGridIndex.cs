/*
 * Keeps a uniform grid over a list of spatial items, so that a point query only tests the items in
 * one cell. The constructor takes the lower-left corner of all bounding boxes as the grid origin
 * and converts the cell size from miles into coordinate units. Build sizes the grid, puts items
 * into each cell they overlap, optionally lets a callback reorder or prune each cell, and writes
 * the grid to a file. Load can rebuild the same grid from that file instead of calling Build. The
 * Find methods, ForEachCell and the file format all share _index, _rows and _cols, so until Build
 * or Load has run they see an empty grid.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using log4net;
using Fenrario.Base.SystemExtensions;

#endregion

namespace Fenrario.Base.Spatial
{
	public class SpatialGridIndex<T> where T : ISpatialIndexable
	{
		private readonly string _path;
		private readonly string _indexFilename;
		private readonly List<T> _items;
		/// <summary>
		/// _index[row, col] holds the items stored for that cell; null marks a cell with no items,
		/// which Save writes as count 0 and ForEachCell skips by default.
		/// </summary>
		private List<T>[,] _index;
		private int _rows;
		private int _cols;
		private Viewport _allItemsViewport;
		/// <summary>
		/// Grid origin: row 0 and column 0 start at this corner, and RowCol, CellItems and Viewport
		/// all measure offsets from it.
		/// </summary>
		private readonly Coordinate _basePt;
		private readonly double _gridCellMiles;
		/// <summary>
		/// Cell edge length in coordinate units, where one degree is 1,000,000 units; e.g. 1 mile
		/// gives 1/69*1000000 = 14492 after truncation.
		/// </summary>
		private readonly int _gridDegrees;
		private const int _milesPerDegree = 69;
		/// <summary>
		/// _latAdj[k] holds the longitude scale factor for latitudes whose integer quotient by
		/// 10,000,000 is k; FindClosestUsingCenter uses it to weight longitude differences.
		/// </summary>
		private static double[] _latAdj;

		static SpatialGridIndex()
		{
			// The loop fills entries 0 through 8, one per step of 10,000,000.
			_latAdj = new double[10];
			for(int i = 0; i < 90000000; i += 10000000)
				_latAdj[i/10000000] = SpatialUtilities.GetAdjConLng(i/10000000.0)/SpatialConstants.ConLAT;
		}

		private static readonly ILog _logger = LogManager.GetLogger(typeof(SpatialGridIndex<T>).GetNameWithGenericArgs());

		Viewport _emptySearchBox = new Viewport(0, 0, 0, 0);

		public SpatialGridIndex(string path, List<T> items, double fixedCellMiles)
		{
			_gridCellMiles = fixedCellMiles;
			_gridDegrees = (int) (_gridCellMiles/_milesPerDegree*1000000);

			_path = path;
			// The file name combines the item type name with the cell size to two decimals, e.g.
			// TypeName_1.00.idx for 1.0 miles, so indexes built with different cell sizes get
			// different files.
			_indexFilename = string.Format("{0}\\{1}_{2:F2}.idx", _path, IndexType, _gridCellMiles);
			_items = items;
			_allItemsViewport = new Viewport();
			// The union of all bounding boxes sets the grid extent, and Build derives the row and
			// column counts from it.
			_items.ForEach(i => _allItemsViewport.AddBoundableObject(i.BoundingBox));
			_basePt = _allItemsViewport.LowerLeft;
		}

		public int Version { get; private set; }

		private static string IndexType
		{
			get { return typeof(T).Name; }
		}

		/// <summary>
		/// Returns the first item in the cell containing searchPt whose geometry intersects the
		/// point, or default(T) when the point is outside the grid or its cell is empty. With
		/// verifySingleCellItem false, a cell holding exactly one item returns that item with no
		/// geometry test, even if the item does not contain the point.
		/// </summary>
		public T Find(Coordinate searchPt, bool verifySingleCellItem)
		{
			T res = default(T);
			var cellItems = CellItems(ref searchPt);
			if (cellItems == null) return res;

			if (!verifySingleCellItem && cellItems.Count == 1)
				res = cellItems[0];
			else if (verifySingleCellItem || cellItems.Count > 1)
				foreach (var item in cellItems)
					if (item.SpatialItem.Intersects(searchPt))
					{
						res = item;
						break;
					}

			return res;
		}

		/// <summary>
		/// Uses the same cell lookup as the point Find, but tests items against a square box
		/// extending searchRadius miles each way from searchPt, first by bounding box and then by
		/// geometry. Only items stored in the cell containing searchPt are considered, even when
		/// the box reaches into neighbouring cells.
		/// </summary>
		public T Find(Coordinate searchPt, double searchRadius, bool verifySingleCellItem)
		{
			T res = default(T);
			var cellItems = CellItems(ref searchPt);
			if (cellItems == null) return res;

			var searchBox = _emptySearchBox;
			// The radius is converted from miles to coordinate units the same way as the cell
			// size, e.g. 0.5 miles gives 7246; the same offset is used for both latitude and
			// longitude.
			var mtDeg = (int)(searchRadius / 69 * 1000000);
			searchBox.Top = searchPt.Latitude + mtDeg;
			searchBox.Left = searchPt.Longitude - mtDeg;
			searchBox.Bottom = searchPt.Latitude - mtDeg;
			searchBox.Right = searchPt.Longitude + mtDeg;

			if (!verifySingleCellItem && cellItems.Count == 1)
				res = cellItems[0];
			else if (verifySingleCellItem || cellItems.Count > 1)
				foreach (var item in cellItems)
					if (item.BoundingBox.Intersects(searchBox))
						if (item.SpatialItem.Intersects(searchBox))
						{
							res = item;
							break;
						}

			return res;
		}

		/// <summary>
		/// Scans only the cell containing searchPt and returns the item with the smallest
		/// DistanceTo, putting that distance in the out parameter; on a tie the earlier item is
		/// kept. Outside the grid or in an empty cell it returns default(T) with distance 0.
		/// </summary>
		public T FindClosest(Coordinate searchPt, out double distance)
		{
			T res = default(T);
			distance = 0;
			var cellItems = CellItems(ref searchPt);
			if (cellItems == null) return res;

			var minDist = double.MaxValue;
			foreach (var item in cellItems)
			{
				var itemDist = item.SpatialItem.DistanceTo(searchPt);
				if (itemDist < minDist)
				{
					res = item;
					minDist = itemDist;
					distance = itemDist;
				}
			}

			return res;
		}

		/// <summary>
		/// Compares bounding-box centres by squared distance, scaling longitude differences by the
		/// factor for the search point's latitude band. When the cell is missing or empty, force
		/// makes it scan every item rather than return default(T).
		/// </summary>
		public T FindClosestUsingCenter(Coordinate searchPt, bool force = false)
		{
			T res = default(T);
			List<T> tocCells = CellItems(ref searchPt);
			if ((tocCells == null) || (tocCells.Count == 0))
			{
				if (!force)
					return res;
			}
			if ((tocCells == null) || (tocCells.Count == 0))
				tocCells = _items;

			double minDistSq = double.MaxValue;
			foreach (var item in tocCells)
			{
				var c = item.BoundingBox.Center();
				// Integer division picks the band, and Math.Abs maps southern latitudes onto the
				// same entries, e.g. -45,500,000 / 10,000,000 = -4, which selects entry 4.
				var d2 = _latAdj[Math.Abs(searchPt.Latitude/10000000)];
				var distanceSq =
					(c.Longitude*d2 - searchPt.Longitude*d2)*(c.Longitude*d2 - searchPt.Longitude*d2) +
					((double)c.Latitude - searchPt.Latitude)*((double)c.Latitude - searchPt.Latitude);

				if (distanceSq < minDistSq)
				{
					res = item;
					minDistSq = distanceSq;
				}
			}

			return res;
		}

		/// <param name="cellOptimizer">([in]: viewport of cell, [inout]: items in cell) Useful to sort the items in each index cell for improved look-up performance</param>
		public void Build(Action<Viewport, List<T>> cellOptimizer = null)
		{
			_logger.InfoFormat("{0}: Building index", IndexType);
			var st = new Stopwatch();

			//
			// Construct index data structure
			st.Start();

			// Each count is the extent divided by the cell size plus one, e.g. a 100,000-unit span
			// with 14492-unit cells gives 100000/14492 = 6, so 7 rows, which leaves room for
			// points on the upper or right edge.
			_rows = Math.Abs((_allItemsViewport.UpperLeft.Latitude - _allItemsViewport.LowerLeft.Latitude)/_gridDegrees) + 1;
			_cols = Math.Abs((_allItemsViewport.LowerRight.Longitude - _allItemsViewport.LowerLeft.Longitude)/_gridDegrees) + 1;
			_index = new List<T>[_rows, _cols];

			// Determine index for all geo objects
			int cntr = 0;
			foreach(var item in _items)
			{
				_logger.InfoFormat("Indexing {0}, {1} of {2}", item, ++cntr, _items.Count);

				//
				// Determine row/col range
				int cIdx1, rIdx1;
				// RowCol returns the row first and the column second, so cIdx1 and cIdx2 hold rows
				// and rIdx1 and rIdx2 hold columns, which matches how the loops below use them.
				if(!RowCol(item.BoundingBox.LowerLeft, out cIdx1, out rIdx1))
				{
					_logger.ErrorFormat("Error Building Index: Unexpected start RowCol for {0}", item.ToString());
					// If an item falls outside the grid, Build ends here, so nothing is saved and
					// no statistics are logged.
					return;
				}
				int cIdx2, rIdx2;
				if(!RowCol(item.BoundingBox.UpperRight, out cIdx2, out rIdx2))
				{
					_logger.ErrorFormat("Error Building Index: Unexpected end RowCol for {0}", item.ToString());
					return;
				}

				for(int r = cIdx1; r <= cIdx2; r++)
					for(int c = rIdx1; c <= rIdx2; c++)
					{
						var viewport = Viewport(r, c);
						// Viewport and Coordinate items go into every cell of their bounding-box
						// range without a test; other geometries go only into the cells they
						// actually intersect.
						if(item.SpatialItem is Viewport _ || item.SpatialItem is Coordinate || item.SpatialItem.Intersects(viewport))
						{
							if(_index[r, c] == null)
								_index[r, c] = new List<T>();
							_index[r, c].Add(item);
						}
					}
			}

			st.Stop();
			_logger.InfoFormat("{0}: Building index took {1} using grid size: {2} miles", IndexType, st.Elapsed, _gridCellMiles);

			//
			// Optimize cells (cell-level callback)
			if(cellOptimizer != null)
			{
				_logger.InfoFormat("{0}: Optimizing index", IndexType);
				st.Restart();

				for(int r = 0; r < _rows; r++)
					for(int c = 0; c < _cols; c++)
					{
						var viewport = Viewport(r, c);
						// Empty cells get a fresh list so the callback can add items to them; any
						// list still empty afterwards is set back to null, so Save and the
						// statistics treat the cell as empty.
						if(_index[r, c] == null)
							_index[r, c] = new List<T>();
						cellOptimizer.Invoke(viewport, _index[r, c]);
						if(_index[r, c]?.Count == 0)
							_index[r, c] = null;
					}

				st.Stop();
				_logger.InfoFormat("{0}: Optimizing index took {1}", IndexType, st.Elapsed);
			}

			//
			// Save index (assuming build is the last step in making use of the given geo collection)
			Save();

			//
			// Log performance statistics
			int maxCellItems = 0;
			int minCellItems = int.MaxValue;
			int multItemCells = 0;
			int cellsWithItems = 0;

			for(int r = 0; r < _rows; r++)
				for(int c = 0; c < _cols; c++)
				{
					if(_index[r, c] != null)
					{
						cellsWithItems++;
						var cellCnt = _index[r, c].Count;
						if(cellCnt > 1)
							multItemCells++;
						maxCellItems = Math.Max(maxCellItems, cellCnt);
						minCellItems = Math.Min(minCellItems, cellCnt);
					}
				}

			long totalCells = _rows*_cols;
			long emptyCells = totalCells - cellsWithItems;
			_logger.InfoFormat("{0}: Index Total Cells: {1:N0}", IndexType, totalCells);
			_logger.InfoFormat("{0}: Index Empty Cells: {1:N0} ({2:P})", IndexType, emptyCells, emptyCells/(double) totalCells);
			_logger.InfoFormat("{0}: Index Cells with Items: {1:N0} ({2:P})", IndexType, cellsWithItems, cellsWithItems/(double) totalCells);
			_logger.InfoFormat("{0}: Index Cells with Multiple Items: {1:N0} ({2:P})", IndexType, multItemCells,
				multItemCells/(double) cellsWithItems);
			_logger.InfoFormat("{0}: Index Max Cell Items: {1:N0}", IndexType, maxCellItems);
			_logger.InfoFormat("{0}: Index Min Cell Items: {1:N0}", IndexType, minCellItems);
			_logger.InfoFormat("{0}: Index Avg Cell Items: {1:F2}", IndexType, (double) _items.Count/cellsWithItems);
		}

		/// <summary>
		/// Rebuilds the grid from the file written by Save instead of calling Build, and returns
		/// false when the file does not exist. The stored values are positions in _items, so the
		/// constructor's list must hold the same items in the same order as at save time; its count
		/// must also match, because the count decides how wide each stored number is.
		/// </summary>
		public bool Load()
		{
			if(!File.Exists(_indexFilename))
				return false;

			_logger.InfoFormat("{0}: Loading persisted index file {1}", IndexType, _indexFilename);
			var st = new Stopwatch();
			st.Start();

			using(var fs = new FileStream(_indexFilename, FileMode.Open, FileAccess.Read))
			using(var reader = new BinaryReader(fs))
			{
				//1  version
				Version = reader.ReadInt32();
				//2 rows
				_rows = reader.ReadInt32();
				//3 cols
				_cols = reader.ReadInt32();

				_index = new List<T>[_rows, _cols];
				for(int r = 0; r < _rows; r++)
					for(int c = 0; c < _cols; c++)
					{
						int cellItemCnt = ReadCellNumber(reader);
						if(cellItemCnt == 0) continue;
						_index[r, c] = new List<T>(cellItemCnt);
						for(int i = 0; i < cellItemCnt; i++)
						{
							var idx = ReadCellNumber(reader);
							_index[r, c].Add(_items[idx]);
						}
					}
			}

			st.Stop();
			_logger.InfoFormat("{0}: Loading index v{1} with {2:N0} cells took {3}",
				IndexType, Version, _rows*_cols, st.Elapsed);
			return true;
		}

		/// <summary>
		/// Loop through the cells.
		/// </summary>
		public void ForEachCell(Action<Viewport, List<T>> action, bool skipEmptyCells = true)
		{
			for(int r = 0; r < _rows; r++)
				for(int c = 0; c < _cols; c++)
				{
					if(skipEmptyCells)
						if(_index[r, c] == null)
							continue;
					var viewport = Viewport(r, c);
					action.Invoke(viewport, _index[r, c]);
				}
		}

		/// <summary>
		/// Writes the version, row count and column count as 32-bit integers, then, for each cell
		/// in row-major order, its item count followed by each item's ItemIndex, at the width
		/// chosen by WriteCellNumber.
		/// </summary>
		private void Save()
		{
			_logger.InfoFormat("{0}: Saving index file {1}", IndexType, _indexFilename);
			var st = new Stopwatch();
			st.Start();

			// Save
			Version = 1;
			using(var fs = new FileStream(_indexFilename, FileMode.Create))
			using(var writer = new BinaryWriter(fs))
			{
				//1  version
				writer.Write(Version);
				//2 rows
				writer.Write(_rows);
				//3 cols
				writer.Write(_cols);
				for(int r = 0; r < _rows; r++)
					for(int c = 0; c < _cols; c++)
					{
						var cell = _index[r, c];
						// cell item count
						if(cell == null)
						{
							WriteCellNumber(writer, 0);
							continue;
						}
						WriteCellNumber(writer, cell.Count);
						foreach(var item in cell)
						{
							// Load reads this number back as a position in _items, so ItemIndex
							// must equal the item's position in that list.
							WriteCellNumber(writer, item.ItemIndex);
						}
					}
			}

			st.Stop();
			_logger.InfoFormat("{0}: Saving index took {1}", IndexType, st.Elapsed);
		}

		/// <summary>
		/// Maps a point to its cell by integer division and returns false when either index falls
		/// outside the grid; e.g. with base latitude 40,000,000 and cells of 14492, latitude
		/// 40,030,000 gives row 2.
		/// </summary>
		private bool RowCol(Coordinate pt, out int row, out int col)
		{
			row = col = -1;
			row = (pt.Latitude - _basePt.Latitude)/_gridDegrees;
			if((row < 0) || (row >= _rows))
				return false;
			col = (pt.Longitude - _basePt.Longitude)/_gridDegrees;
			if((col < 0) || (col >= _cols))
				return false;
			return true;
		}

		/// <summary>
		/// Uses the same cell calculation as RowCol and returns that cell's list, or null when the
		/// point is outside the grid or the cell is empty; searchPt is only read.
		/// </summary>
		private List<T> CellItems(ref Coordinate searchPt)
		{
			int rIdx = (searchPt.Latitude - _basePt.Latitude)/_gridDegrees;
			if((rIdx < 0) || (rIdx >= _rows))
				return null;
			int cIdx = (searchPt.Longitude - _basePt.Longitude)/_gridDegrees;
			if((cIdx < 0) || (cIdx >= _cols))
				return null;

			return _index[rIdx, cIdx];
		}

		/// <summary>
		/// The width of every stored count and item index depends only on _items.Count: one byte up
		/// to 255 items, two bytes up to 65,536, and four bytes otherwise; ReadCellNumber and
		/// WriteCellNumber must follow the same rule.
		/// </summary>
		private int ReadCellNumber(BinaryReader reader)
		{
			int n = _items.Count;
			if(n <= byte.MaxValue)
				return reader.ReadByte();
			if(n <= 65536)
				return reader.ReadUInt16();
			return reader.ReadInt32();
		}

		private void WriteCellNumber(BinaryWriter writer, int num)
		{
			int n = _items.Count;
			if(n <= byte.MaxValue)
			{
				writer.Write((byte) num);
				return;
			}
			if(n <= 65536)
			{
				writer.Write((UInt16) num);
				return;
			}
			writer.Write(num);
		}
		/// <summary>
		/// Builds a cell's rectangle from the grid origin; e.g. row 2, column 3 with 14492-unit
		/// cells starts 28984 units north and 43476 units east of the base point and spans one cell
		/// in each direction.
		/// </summary>
		Viewport Viewport(long row, long col)
		{
			var ll = new Coordinate((int) (_basePt.Longitude + col*_gridDegrees), (int) (_basePt.Latitude + row*_gridDegrees));
			var ur = new Coordinate(ll.Longitude + _gridDegrees, ll.Latitude + _gridDegrees);
			return new Viewport(ll, ur);
		}
	}
}
