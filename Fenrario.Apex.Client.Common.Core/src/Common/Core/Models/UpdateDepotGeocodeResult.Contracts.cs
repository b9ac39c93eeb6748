using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="UpdateDepotGeocodeResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
        "ng.DataContracts")]
    public class UpdateDepotGeocodeResult : ManipulationResult
    {
        
        [OptionalField()]
        private Depot UpdatedDepotField;
        
        [DataMemberAttribute()]
        public Depot UpdatedDepot
        {
            get
            {
                return this.UpdatedDepotField;
            }
            set
            {
                this.UpdatedDepotField = value;
            }
        }
    }
}
