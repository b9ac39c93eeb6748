/*
 * Writes debug lines for tile requests and draws to the log4net logger "MapTileLogger" and trims
 * old tile log files. Each line holds a label, a tile id, the viewport corners and the cache id in
 * fixed-width columns so lines align. PurgeOldFiles deletes the oldest files named with the
 * MapTileLogPathRetriever prefix once there are more than the configured maximum.
 */
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Base.Spatial;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Logging
{
    public class MapTileLogger : CustomLogger
    {
        public MapTileLogger()
        {
            Logger = log4net.LogManager.GetLogger("MapTileLogger");
        }

        public void LogTileRequested(Viewport viewport, int zoomLevel, string cacheId)
        {
            LogDebug(string.Format("{0,-16} {1, -10} {2} {3, -10}", "Tile Requested:", GetTileLogId(viewport,
                zoomLevel), GetTileLogViewportText(viewport), cacheId));
        }

        public void LogTileDrawn(Viewport viewport, int zoomLevel, string cacheId)
        {
            LogDebug(string.Format("{0,-16} {1, -10} {2} {3, -10}", "Tile Drawn:", GetTileLogId(viewport,
                zoomLevel), GetTileLogViewportText(viewport), cacheId));
        }

        public override void PurgeOldFiles()
        {
            // ClientLogfilesMax defaults to 30; a non-numeric value makes Convert throw, and the
            // outer catch then skips the purge entirely.
            string logfilesMaxText = ConfigurationManager.AppSettings["ClientLogfilesMax"] ?? "30";

            try
            {
                int logfilesMax = Convert.ToInt32(logfilesMaxText);
                var filenames = new List<string>(Directory.GetFiles(LogfilePathRetriever.LogfileDirectory,
                    MapTileLogPathRetriever.LogfilePrefix + "*.log"));

                // With 35 files and a maximum of 30, numExcess is 5 and the five oldest by
                // creation time are deleted; zero or negative means nothing is deleted.
                int numExcess = filenames.Count - logfilesMax;
                filenames.Sort((a, b) => File.GetCreationTime(a).CompareTo(File.GetCreationTime(b)));
                                            
                for (int i = 0; i < numExcess; i++)
                {
                    try
                    {
                        File.Delete(filenames[i]);
                    }
                    catch
                    {
                        // A file that cannot be deleted is logged and the loop goes on with the
                        // next one.
                        LogError(string.Format("{0} {1} {2}", "Failed to delete file", filenames[i],
                            "during logfile purge"), false);
                    }
                }
            }
            catch
            {}
        }

        private int GetTileLogId(Viewport viewport, int zoomLevel)
        {
            var reducedViewport = new Viewport(viewport.UpperLeft.Longitude / 100 * 100,
                                               viewport.UpperLeft.Latitude / 100 * 100,
                                               viewport.LowerRight.Longitude / 100 * 100,
                                               viewport.LowerRight.Latitude / 100 * 100);

            // The id is a hash of the reduced viewport's center XORed with the zoom level, for
            // grouping log lines; different tiles can share an id.
            return Math.Abs(reducedViewport.Center().GetHashCode() ^ zoomLevel);
        }
        
        private string GetTileLogViewportText(Viewport viewport)
        {
            // Corners print latitude first, while the Viewport constructor takes longitude first.
            var upperLeftText = string.Format("UL({0},{1})", viewport.UpperLeft.Latitude, viewport.UpperLeft.Longitude);
            var lowerRightText = string.Format("LR({0},{1})", viewport.LowerRight.Latitude, viewport.LowerRight.Longitude);
            
            return string.Format("{0, -26} {1, -26}", upperLeftText, lowerRightText);
        }
    }    
}
