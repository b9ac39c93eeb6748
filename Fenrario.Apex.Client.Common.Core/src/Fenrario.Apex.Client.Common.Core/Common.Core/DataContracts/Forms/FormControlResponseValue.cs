namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "FormControlResponseValue", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownTypeAttribute(typeof(FormControlResponseBooleanValue))]
    [KnownTypeAttribute(typeof(FormControlResponseNumericValue))]
    [KnownTypeAttribute(typeof(FormControlResponseDateTimeValue))]
    [KnownTypeAttribute(typeof(FormControlResponseTextValue))]
    [KnownTypeAttribute(typeof(FormControlResponseBinaryValue))]
    [KnownTypeAttribute(typeof(FormControlResponseInspectionValue))]
    [KnownTypeAttribute(typeof(FormControlResponseEntityValue))]
    public class FormControlResponseValue : DataTransferObject {
    }
}
