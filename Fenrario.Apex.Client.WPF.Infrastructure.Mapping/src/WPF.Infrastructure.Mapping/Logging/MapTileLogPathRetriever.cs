/*
 * Writes the tile-rendering log path, LogfileDirectory joined by "//" to the "TileRendering_"
 * prefix; MapTileLogger.PurgeOldFiles uses the same prefix to find these files.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System.IO;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Logging
{
    public class MapTileLogPathRetriever : LogfilePathRetriever
    {
        public static string LogfilePrefix
        {
            get { return "TileRendering_"; }
        }

        protected override void Convert(TextWriter writer, object state)
        {
            var logfilePath = string.Format("{0}//{1}", LogfileDirectory, LogfilePrefix);

            writer.Write(logfilePath);
        }
    }
}
