#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StopTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LayoverStopTemplate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MidRouteDepotStopTemplate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceableStopTemplate))]
    public partial class StopTemplate : DomainEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IMappable, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IStopTemplateLocationContainer {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance DistanceToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndexField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DistanceTo {
            get {
                return this.DistanceToField;
            }
            set {
                this.DistanceToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
    }
}

#pragma warning restore 1591
