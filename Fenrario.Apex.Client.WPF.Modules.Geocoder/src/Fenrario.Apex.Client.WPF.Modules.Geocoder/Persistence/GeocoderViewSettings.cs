/*
 * Serializable geocoder view settings holding saved layout XML strings and two map overlay
 * toggles. The strings cover the overall layout plus the service location, POI candidate, batch
 * candidate and Google candidate views. SetDefaults sets every layout string to empty rather than
 * null, turns on showing other locations and leaves the service radius hidden. The settings are
 * written under schema version 1.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence
{
    [DataContract]
    public class GeocoderViewSettings : SerializableObject
    {
        [DataMember]
        public string LayoutXML { get; set; }

        [DataMember]
        public string ServiceLocationViewLayoutXML { get; set; }

        [DataMember]
        public string POICandidateViewLayoutXML { get; set; }

        [DataMember]
        public string BatchCandidateViewLayoutXML { get; set; }

        [DataMember]
        public string GoogleCandidateViewLayoutXML { get; set; }

        [DataMember]
        public bool ShowOtherLocationsMapOption { get; set; }

        [DataMember]
        public bool ShowServiceRadiusMapOption { get; set; }

        public override void SetDefaults()
        {
            LayoutXML = string.Empty;
            ServiceLocationViewLayoutXML = string.Empty;
            POICandidateViewLayoutXML = string.Empty;
            BatchCandidateViewLayoutXML = string.Empty;
            GoogleCandidateViewLayoutXML = string.Empty;
            ShowOtherLocationsMapOption = true;
            ShowServiceRadiusMapOption = false;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
