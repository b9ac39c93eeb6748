/*
 * Server-persisted data contract that wraps the geocoder view settings under schema version 1.
 * SetDefaults replaces the nested settings with a new instance and immediately applies that
 * instance's own defaults. After a reset, the nested object therefore holds defaults rather than
 * unset values.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence
{
    [DataContract]
    public class GeocoderPersistableSettings : ServerPersistableData
    {
        #region Data Members

        [DataMember]
        public GeocoderViewSettings GeocoderViewSettings { get; set; }

        #endregion

        # region SerializableObject

        public override void SetDefaults()
        {
            GeocoderViewSettings = new GeocoderViewSettings();
            GeocoderViewSettings.SetDefaults();
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        #endregion
    }
}
