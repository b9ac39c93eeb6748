using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    [DataContract]
    public class StopQueryListViewSettings : SerializableObject
    {
        /// <summary>
        /// Persists the state of the IncludeNonServicableStops flag for the Stop Query View.
        /// </summary>
        [DataMember]
        public bool IncludeNonServiceableStops { get; set; }

        public override void SetDefaults()
        {
            // Matches the bool default; non-serviceable stops stay excluded until the flag is
            // turned on.
            IncludeNonServiceableStops = false;
        }

        protected override int CurrentSchemaVersion 
        { 
            get { return 1; }
        }
    }
}
