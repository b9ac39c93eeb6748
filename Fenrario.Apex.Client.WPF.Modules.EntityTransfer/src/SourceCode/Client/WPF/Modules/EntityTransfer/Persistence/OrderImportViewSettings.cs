/*
 * Extends the base order import settings with route, SKU, line-item file and managing-user
 * options. The base's empty SetDefaults and schema version 1 apply unchanged. AddToRoute and
 * PlaceImportedOrderIgnoreFlags are reached through the using static directives on the parameter
 * classes.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;
using static Fenrario.Apex.Client.Common.Core.Models.OrderBaseImportParameters;
using static Fenrario.Apex.Client.Common.Core.Models.OrderImportParameters;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class OrderImportViewSettings : OrderImportBaseViewSettings
    {
        [DataMember]
        public bool AlterOrdersOnBuiltRoutes { get; set; }

        [DataMember]
        public bool TreatOrderSKUFieldsAsCumulative { get; set; }

        [DataMember]
        public bool UseSeparateLineItemFile { get; set; }

        [DataMember]
        public bool OrdersAssignDifferentManagedByUser { get; set; }

        /// <summary>
        /// This key is nullable: null means no user key is stored, and that is also its value after
        /// SetDefaults.
        /// </summary>
        [DataMember]
        public long? OrdersManageByUserEntityKey { get; set; }

        [DataMember]
        public AddToRoute CombineWithExistingRoutes { get; set; }

        [DataMember]
        public PlaceImportedOrderIgnoreFlags IgnoreFlags { get; set; }
    }
}
