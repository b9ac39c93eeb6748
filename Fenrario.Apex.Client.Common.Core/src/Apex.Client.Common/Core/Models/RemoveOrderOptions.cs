using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "RemoveOrderOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [SerializableAttribute()]
    public class RemoveOrderOptions : DataTransferObject
    {
        [OptionalFieldAttribute()]
        private bool AddToUnassignedsField;

        [OptionalFieldAttribute()]
        private bool DeliveryQuantitiesOnVehicleField;

        [OptionalFieldAttribute()]
        private bool RemoveFromBuiltRouteField;

        [DataMemberAttribute()]
        public bool AddToUnassigneds
        {
            get { return this.AddToUnassignedsField; }
            set { this.AddToUnassignedsField = value; }
        }

        [DataMemberAttribute()]
        public bool DeliveryQuantitiesOnVehicle
        {
            get { return this.DeliveryQuantitiesOnVehicleField; }
            set { this.DeliveryQuantitiesOnVehicleField = value; }
        }

        [DataMemberAttribute()]
        public bool RemoveFromBuiltRoute
        {
            get { return this.RemoveFromBuiltRouteField; }
            set { this.RemoveFromBuiltRouteField = value; }
        }
    }
}
