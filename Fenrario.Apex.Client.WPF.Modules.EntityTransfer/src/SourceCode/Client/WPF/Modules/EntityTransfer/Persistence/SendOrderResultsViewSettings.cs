/*
 * Stores the send-order results view's errors grid layout as one DataMember string; SetDefaults
 * leaves it unset and the schema version is 1.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class SendOrderResultsViewSettings : SerializableObject
    {
        public override void SetDefaults()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        [DataMember]
        public string ErrorsGridLayoutXML { get; set; }
    }
}
