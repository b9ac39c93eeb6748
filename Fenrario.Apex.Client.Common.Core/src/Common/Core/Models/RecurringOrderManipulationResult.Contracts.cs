using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="RecurringOrderManipulationResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
        "ng.DataContracts")]
    public class RecurringOrderManipulationResult : ManipulationResult
    {
        
        [OptionalField()]
        private RecurringOrder[] RecurringOrdersField;
        
        [OptionalField()]
        private Territory[] TerritoriesField;
        
        [DataMemberAttribute()]
        public RecurringOrder[] RecurringOrders
        {
            get
            {
                return this.RecurringOrdersField;
            }
            set
            {
                this.RecurringOrdersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Territory[] Territories
        {
            get
            {
                return this.TerritoriesField;
            }
            set
            {
                this.TerritoriesField = value;
            }
        }
    }
}
