/*
 * Persisted settings for the node edit view: one layout XML string in a data contract, with
 * nothing set by SetDefaults.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence
{
    [DataContract]
    public class NodeEditViewSettings : SerializableObject
    {
        #region Object Members

        [DataMember]
        public string NodeEditLayoutManagerXml { get; set; }
        #endregion

        #region SerializableObject methods

        public override void SetDefaults() { }

        /// <summary>
        /// Reported to the SerializableObject base as this contract's schema version.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
