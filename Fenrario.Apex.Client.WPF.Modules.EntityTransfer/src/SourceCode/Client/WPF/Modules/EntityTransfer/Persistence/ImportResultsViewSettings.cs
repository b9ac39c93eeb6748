/*
 * Stores the grid layouts of the import results view as two DataMember strings for serialization.
 * SetDefaults leaves both unset and the schema version is reported as 2.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class ImportResultsViewSettings : SerializableObject
    {
        public override void SetDefaults()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get { return 2; }
        }

        [DataMember]
        public string ImportDetailsGridLayout { get; set; }

        [DataMember]
        public string ErrorDetailsGridLayout { get; set; }
    }
}
