/*
 * Persists a single Guid, the key of the list view configuration last used for the locations list
 * in the route template manifest, as a versioned SerializableObject.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    [DataContract]
    public class RouteTemplateManifestLocationsViewSettings : SerializableObject
    {
        /// <remarks>
        /// First added in 4.9.3 release
        /// </remarks>
        [DataMember]
        public Guid LocationsListViewConfigurationKey
        {
            get;
            set;
        }


        public override void SetDefaults()
        {
        }

        /// <summary>
        /// Schema version 1; this class overrides no Reconcile to upgrade older data.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
