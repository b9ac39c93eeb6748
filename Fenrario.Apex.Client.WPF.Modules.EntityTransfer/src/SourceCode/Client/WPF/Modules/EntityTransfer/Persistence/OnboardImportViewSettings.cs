/*
 * Keeps the onboard import view's choices for serialization. SetDefaults picks the current
 * region's time zone, converted to the base WorldTimeZone type, and the Manual data provider.
 * UpdateServiceLocations and CoordinateFormat keep their type defaults.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class OnboardImportViewSettings : SerializableObject
    {
        public override void SetDefaults()
        {
            // The time zone is read from SingleRegionContext when defaults are applied, so the
            // default depends on the region active at that moment.
            TimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();
            OnboardDataProvider = OnboardDataProvider.Manual;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        [DataMember]
        public bool UpdateServiceLocations { get; set; }

        [DataMember]
        public CoordinateFormat CoordinateFormat { get; set; }

        [DataMember]
        public WorldTimeZone TimeZone { get; set; }

        [DataMember]
        public OnboardDataProvider OnboardDataProvider { get; set; }
    }
}
