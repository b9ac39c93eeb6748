using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    [DataContract]
    public class RouteEditViewSettings : SerializableObject
    {
        /// <remarks>
        /// This property was added in 4.9.0 as a replacement for the SessionName.
        /// </remarks>
        [DataMember]
        public long? SessionEntityKey
        {
            get;
            set;
        }

        /// <remarks>
        /// This property was added in 4.9.0 as a replacement for the PassName.
        /// </remarks>
        [DataMember]
        public long? PassEntityKey
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing to set; both keys are nullable and stay null when nothing is stored.
        /// </summary>
        public override void SetDefaults()
        {
        }

        /// <summary>
        /// Stays 1: copies saved without the two keys deserialize with them null, so nothing needs
        /// reconciling.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
