/*
 * Persists the depot equipment grid layout string for the routing session resource depot equipment
 * view. No defaults are set, so the layout stays null until assigned.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
    [DataContract]
    public class RoutingSessionResourceDepotEquipmentViewSettings : SerializableObject
    {
        [DataMember]
        public string DepotEquipmentGridLayout { get; set; }

        public override void SetDefaults()
        {
            // no defaults required
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
