/*
 * Persisted playback options: playback speed and playback color. Defaults are the fast speed and a
 * light steel blue converted from System.Drawing into the shared color type. It derives from
 * SerializableObject rather than ServerPersistableData.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence
{
    [DataContract]
    public class PlaybackMapViewSettings : SerializableObject
    {
        [DataMember]
        public PlaybackSpeed PlaybackSpeed { get; set; }

        [DataMember]
        public Color PlaybackColor { get; set; }

        public override void SetDefaults()
        {
            PlaybackSpeed = PlaybackSpeed.Fast;
            PlaybackColor = Color.ConvertColor(System.Drawing.Color.LightSteelBlue);
        }

        protected override int CurrentSchemaVersion { get { return 1; } }
    }
}
