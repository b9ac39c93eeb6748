/*
 * Persisted map edit view settings: the dock layout as an XML string and the last viewport. Both
 * are data-contract members at schema version 1, and SetDefaults sets neither.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence
{
    [DataContract]
    public class MapEditViewSettings : SerializableObject
    {
        #region Object Members

        [DataMember]
        public string DockLayoutManagerXml { get; set; }

        [DataMember]
        public Viewport LastViewport { get; set; }
 
        #endregion

        #region SerializableObject methods

        public override void SetDefaults() { }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
