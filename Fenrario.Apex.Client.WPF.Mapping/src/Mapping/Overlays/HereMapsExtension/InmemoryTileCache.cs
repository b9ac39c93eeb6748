using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays.HereMapsExtension
{
    /// <summary>
    /// Memory Tile cache class to save image raw data.
    /// </summary>
    internal class InmemoryTileCache
    {
        private static readonly int cacheTileCapacity = 100;
        /// <summary>
        /// The key is tile id in format of [x]_[y]_[zoomLevel]
        /// </summary>
        private Queue<string> cachedTileIds = new Queue<string>();
        private Dictionary<string, byte[]> cachedTiles = new Dictionary<string, byte[]>();
        private object locker = new object();

        /// <summary>
        /// Save image raw data into cache.
        /// </summary>
        /// <param name="id">Unique tile id.</param>
        /// <param name="imageBuffer">Image raw data.</param>
        public void Add(string id, byte[] imageBuffer)
        {
            lock (locker)
            {
                //save tile id into sequential queue.
                cachedTileIds.Enqueue(id);

                //cache identified image raw data
                cachedTiles[id] = imageBuffer;

                //delete the oldest tiles if cache reach its max capacity.
                while (cachedTileIds.Count > cacheTileCapacity)
                {
                    //extract the oldest tile id
                    string oldestTileId = cachedTileIds.Dequeue();
                    if (!string.IsNullOrEmpty(id) && cachedTiles.ContainsKey(oldestTileId))
                    {
                        cachedTiles.Remove(oldestTileId);
                    }
                }
            }
        }

        /// <summary>
        /// query cached image raw data by Id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public byte[] Query(string id)
        {
            lock (locker)
            {
                if (!cachedTiles.ContainsKey(id))
                {
                    return null;
                }

                return cachedTiles[id];
            }
        }
    }
}
