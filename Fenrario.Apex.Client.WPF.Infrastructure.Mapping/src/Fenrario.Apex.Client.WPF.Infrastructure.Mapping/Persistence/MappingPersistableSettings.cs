/*
 * Groups the map view, playback and print settings into one persisted object under schema version
 * 1.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence
{
    [DataContract]
    public class MappingPersistableSettings : ServerPersistableData
    {
        [DataMember]
        public MapViewSettings MapViewSettings { get; set; }

        [DataMember]
        public PlaybackMapViewSettings PlaybackMapViewSettings { get; set; }

        [DataMember]
        public PrintMapViewSettings PrintMapViewSettings { get; set; }

        /// <summary>
        /// Creates each child and applies that child's own defaults, so after this call all three
        /// children exist with their default values.
        /// </summary>
        public override void SetDefaults()
        {
            MapViewSettings = new MapViewSettings();
            MapViewSettings.SetDefaults();
            PlaybackMapViewSettings = new PlaybackMapViewSettings();
            PlaybackMapViewSettings.SetDefaults();
            PrintMapViewSettings = new PrintMapViewSettings();
            PrintMapViewSettings.SetDefaults();
        }

        protected override int CurrentSchemaVersion => 1;
    }   
}
