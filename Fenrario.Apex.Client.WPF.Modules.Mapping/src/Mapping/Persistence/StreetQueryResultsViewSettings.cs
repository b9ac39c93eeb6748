/*
 * Persisted layout of the street query results grid, kept as a single string in a data contract at
 * schema version 1; SetDefaults leaves it null.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence
{
    [DataContract]
    public class StreetQueryResultsViewSettings : SerializableObject
    {
        #region Object Members

        [DataMember]
        public string ResultsGridLayout { get; set; }
    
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
