namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecurringOrderSpecPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderSpecPropertyOptions))]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderBaseSpecPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class OrderBaseSpecPropertyOptions : DomainEntityPropertyOptions {
    }
}
