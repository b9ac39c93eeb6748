using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    [DataContract]
    public class UnassignedOrderMasterDetailViewSettings : SerializableObject
    {
        /// <summary>
        /// Persists the state of the ShowOrders flag for the UnassignedOrderMasterDetailView.
        /// </summary>
        [DataMember]
        public bool ShowOrders { get; set; }
        /// <summary>
        /// Persists the layout of the task grid for the UnassignedOrderMasterDetailView.
        /// </summary>
        /// <remarks>
        /// First added in 4.17.1.
        /// </remarks>
        [DataMember]
        public string TaskGridLayout { get; set; }

        public override void SetDefaults()
        {
            // Unlike most flags in these settings, ShowOrders starts true; TaskGridLayout is left
            // unset and may stay null.
            this.ShowOrders = true;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
