using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="UpdateLocationGeocodeResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
        "ng.DataContracts")]
    public class UpdateLocationGeocodeResult : ManipulationResult
    {
        
        [OptionalField()]
        private RecurringOrder UpdatedRecurringOrderField;
        
        [OptionalField()]
        private ServiceLocation UpdatedServiceLocationField;
        
        [OptionalField()]
        private UnassignedOrderGroup UpdatedUnassignedOrderGroupField;
        
        [DataMemberAttribute()]
        public RecurringOrder UpdatedRecurringOrder
        {
            get
            {
                return this.UpdatedRecurringOrderField;
            }
            set
            {
                this.UpdatedRecurringOrderField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ServiceLocation UpdatedServiceLocation
        {
            get
            {
                return this.UpdatedServiceLocationField;
            }
            set
            {
                this.UpdatedServiceLocationField = value;
            }
        }
        
        [DataMemberAttribute()]
        public UnassignedOrderGroup UpdatedUnassignedOrderGroup
        {
            get
            {
                return this.UpdatedUnassignedOrderGroupField;
            }
            set
            {
                this.UpdatedUnassignedOrderGroupField = value;
            }
        }
    }
}
