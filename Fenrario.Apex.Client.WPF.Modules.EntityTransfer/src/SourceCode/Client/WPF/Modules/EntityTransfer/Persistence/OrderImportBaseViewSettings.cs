/*
 * Holds the order import options shared with OrderImportViewSettings: five flags and a coordinate
 * format, all serialized as DataMembers. SetDefaults is empty, so each flag stays false and the
 * format holds its enum's zero value.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class OrderImportBaseViewSettings : SerializableObject
    {
        public override void SetDefaults()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        [DataMember]
        public bool AlterManuallyEnteredOrders { get; set; }

        [DataMember]
        public bool ApplyLocationSubstitutionOnOrders { get; set; }

        [DataMember]
        public bool TreatOrderSelectorPAsPickup { get; set; }

        [DataMember]
        public bool UpdateExistingRecurringOrdersOnly { get; set; }

        [DataMember]
        public bool SaveOriginalOrderRecords { get; set; }

        [DataMember]
        public CoordinateFormat OrderCoordinateFormat { get; set; }
    }
}
