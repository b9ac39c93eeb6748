/*
 * Groups the mapping module's view settings into one data-contract object, with one member per
 * view, persisted through the ServerPersistableData base.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence
{
    [DataContract]
    public class MappingPersistableSettings : ServerPersistableData
    {
        #region Object Members

        [DataMember]
        public StreetQueryResultsViewSettings StreetQueryResultsViewSettings { get; set; }

        [DataMember]
        public MapEditViewSettings MapEditViewSettings { get; set; }

        [DataMember]
        public TollsAxlesGridViewSettings TollsAxlesGridViewSettings { get; set; }

        [DataMember]
        public NodeEditViewSettings NodeEditViewSettings { get; set; }
        #endregion

        #region SerializableObject methods

        /// <summary>
        /// Each child is created and then given its own defaults, so after this call none of the
        /// four members is null. The children's SetDefaults leave their layout strings and viewport
        /// null.
        /// </summary>
        public override void SetDefaults()
        {
            StreetQueryResultsViewSettings = new StreetQueryResultsViewSettings();
            StreetQueryResultsViewSettings.SetDefaults();
            MapEditViewSettings = new MapEditViewSettings();
            MapEditViewSettings.SetDefaults();
            TollsAxlesGridViewSettings = new TollsAxlesGridViewSettings();
            TollsAxlesGridViewSettings.SetDefaults();
            NodeEditViewSettings = new NodeEditViewSettings();
            NodeEditViewSettings.SetDefaults();
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
