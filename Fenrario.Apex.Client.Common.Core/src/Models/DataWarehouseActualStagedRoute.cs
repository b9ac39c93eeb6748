using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehouseActualStagedRoute", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts.DataWarehouse")]
    public class DataWarehouseActualStagedRoute : Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedRoute
    {
        
        [OptionalField()]
        private System.Nullable<System.DateTime> ActualArrivalTimeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> ActualCompleteTimeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> ActualDepartureTimeField;
        
        [OptionalField()]
        private System.DateTime ActualStartField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToDestinationField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToDestinationGpsField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToDestinationOdometerField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities RunningQuantityAfterOriginField;
        
        [DataMember()]
        public System.Nullable<System.DateTime> ActualArrivalTime
        {
            get
            {
                return this.ActualArrivalTimeField;
            }
            set
            {
                this.ActualArrivalTimeField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> ActualCompleteTime
        {
            get
            {
                return this.ActualCompleteTimeField;
            }
            set
            {
                this.ActualCompleteTimeField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> ActualDepartureTime
        {
            get
            {
                return this.ActualDepartureTimeField;
            }
            set
            {
                this.ActualDepartureTimeField = value;
            }
        }
        
        [DataMember()]
        public System.DateTime ActualStart
        {
            get
            {
                return this.ActualStartField;
            }
            set
            {
                this.ActualStartField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToDestination
        {
            get
            {
                return this.DistanceToDestinationField;
            }
            set
            {
                this.DistanceToDestinationField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToDestinationGps
        {
            get
            {
                return this.DistanceToDestinationGpsField;
            }
            set
            {
                this.DistanceToDestinationGpsField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceToDestinationOdometer
        {
            get
            {
                return this.DistanceToDestinationOdometerField;
            }
            set
            {
                this.DistanceToDestinationOdometerField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities RunningQuantityAfterOrigin
        {
            get
            {
                return this.RunningQuantityAfterOriginField;
            }
            set
            {
                this.RunningQuantityAfterOriginField = value;
            }
        }
    }
}
