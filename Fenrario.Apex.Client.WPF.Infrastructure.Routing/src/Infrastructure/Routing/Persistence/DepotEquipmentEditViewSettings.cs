/*
 * Persists the equipment grid layout string for the depot equipment edit view, and
 * RoutingPersistableSettings holds one instance of it. SetDefaults assigns nothing, so the layout
 * stays null until a value is saved.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
    [DataContract]
    public class DepotEquipmentEditViewSettings : SerializableObject
    {
        [DataMember]
        public string EquipmentGridLayout { get; set; }
        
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
