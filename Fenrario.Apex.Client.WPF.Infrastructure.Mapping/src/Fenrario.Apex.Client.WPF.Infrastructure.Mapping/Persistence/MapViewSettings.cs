/*
 * Persisted map view options: background layer opacity, satellite imagery and traffic display.
 * Only the DataMember properties take part in data contract serialization, and SetDefaults gives
 * 0.8 opacity with both toggles off.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence
{
    [DataContract]
    public class MapViewSettings : ServerPersistableData
    {
        [DataMember]
        public double BackgroundLayersOpacity { get; set; }

        [DataMember]
        public bool UseSatelliteImagery { get; set; }

        [DataMember]
        public bool ShowTraffic { get; set; }

        public override void SetDefaults()
        {
            BackgroundLayersOpacity = 0.8;
            UseSatelliteImagery = false;
            ShowTraffic = false;
        }

        protected override int CurrentSchemaVersion { get { return 1; } }
    }
}
