// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): tile caches and the tile matrix that locates tiles.
// Written from the client's calls. The matrix cuts the world extent into rows and columns of tiles at a scale; the
// file cache keeps one image file per tile under its folder; this stand-in draws and stores no tiles itself.
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace ThinkGeo.MapSuite.Core
{
    public enum TileImageFormat
    {
        Png
    }

    public enum TileAccessMode
    {
        ReadOnly,
        ReadWrite
    }

    /// <summary>One tile of a tile matrix.</summary>
    public class TileMatrixCell
    {
        internal TileMatrixCell(long row, long column)
        {
            Row = row;
            Column = column;
        }

        public long Row { get; private set; }

        public long Column { get; private set; }
    }

    /// <summary>The grid of tiles at one scale, counted in rows down and columns across from the upper left corner.</summary>
    public class TileMatrix
    {
        // The spherical Mercator world, in meters.
        private const double _worldHalfWidth = Math.PI * 6378137;

        public TileMatrix()
        {
            BoundingBoxUnit = GeographyUnit.Meter;
            BoundingBox = new RectangleShape(-_worldHalfWidth, _worldHalfWidth, _worldHalfWidth, -_worldHalfWidth);
            TileWidth = 256;
            TileHeight = 256;
            Scale = new ZoomLevelSet().ZoomLevel01.Scale;
        }

        internal RectangleShape BoundingBox { get; private set; }

        public GeographyUnit BoundingBoxUnit { get; set; }

        public int TileWidth { get; set; }

        public int TileHeight { get; set; }

        public double Scale { get; set; }

        public Collection<TileMatrixCell> GetIntersectingCells(RectangleShape extent)
        {
            var resolution = ExtentHelper.GetResolution(Scale, BoundingBoxUnit);
            var cellWidth = TileWidth * resolution;
            var cellHeight = TileHeight * resolution;
            var firstColumn = (long)Math.Floor((Math.Max(extent.MinX, BoundingBox.MinX) - BoundingBox.MinX) / cellWidth);
            var lastColumn = (long)Math.Ceiling((Math.Min(extent.MaxX, BoundingBox.MaxX) - BoundingBox.MinX) / cellWidth) - 1;
            var firstRow = (long)Math.Floor((BoundingBox.MaxY - Math.Min(extent.MaxY, BoundingBox.MaxY)) / cellHeight);
            var lastRow = (long)Math.Ceiling((BoundingBox.MaxY - Math.Max(extent.MinY, BoundingBox.MinY)) / cellHeight) - 1;

            var cells = new Collection<TileMatrixCell>();
            for (var row = firstRow; row <= Math.Max(firstRow, lastRow); row++)
            {
                for (var column = firstColumn; column <= Math.Max(firstColumn, lastColumn); column++)
                {
                    cells.Add(new TileMatrixCell(row, column));
                }
            }
            return cells;
        }
    }

    public abstract class BitmapTileCache
    {
        protected BitmapTileCache(string cacheId)
        {
            CacheId = cacheId;
            TileMatrix = new TileMatrix();
        }

        public string CacheId { get; set; }

        public TileAccessMode TileAccessMode { get; set; }

        public TileMatrix TileMatrix { get; private set; }

        /// <summary>Removes all cached tiles; tiles are only kept by the file cache.</summary>
        public virtual void ClearCache()
        {
        }

        /// <summary>Removes the cached tiles of the current scale that meet the extent.</summary>
        public void DeleteTiles(RectangleShape extent)
        {
            foreach (var cell in TileMatrix.GetIntersectingCells(extent))
            {
                DeleteTile(cell);
            }
        }

        protected virtual void DeleteTile(TileMatrixCell cell)
        {
        }
    }

    /// <summary>Keeps tile images in memory; this stand-in draws no tiles, so it holds none.</summary>
    public class InMemoryBitmapTileCache : BitmapTileCache
    {
        public InMemoryBitmapTileCache()
            : base(Guid.NewGuid().ToString())
        {
        }

        public int MaximumTilesCount { get; set; }
    }

    /// <summary>Keeps tile images as files under the cache folder, one folder per cache id and scale.</summary>
    public class FileBitmapTileCache : BitmapTileCache
    {
        public FileBitmapTileCache(string cacheDirectory, string cacheId)
            : base(cacheId)
        {
            CacheDirectory = cacheDirectory;
        }

        internal string CacheDirectory { get; private set; }

        public string GetTileImageFileName(long row, long column)
        {
            var scaleFolder = Math.Round(TileMatrix.Scale).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return Path.Combine(CacheDirectory, CacheId, scaleFolder, row.ToString(), column + ".png");
        }

        public override void ClearCache()
        {
            var folder = Path.Combine(CacheDirectory, CacheId);
            if (TileAccessMode == TileAccessMode.ReadWrite && Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        protected override void DeleteTile(TileMatrixCell cell)
        {
            var fileName = GetTileImageFileName(cell.Row, cell.Column);
            if (TileAccessMode == TileAccessMode.ReadWrite && File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }
    }
}
