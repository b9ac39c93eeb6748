using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="RetrieveActiveRouteOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
public class RetrieveActiveRouteOptions : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private PropertyInclusionMode InclusionModeField;
[OptionalField]
private PropertyOptions PropertyOptionsField;
[OptionalField]
private System.Int64[] WorkerEntityKeysField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public PropertyInclusionMode InclusionMode
{
get { return this.InclusionModeField; }
set { this.InclusionModeField = value; }
}

[DataMember()]
public PropertyOptions PropertyOptions
{
get { return this.PropertyOptionsField; }
set { this.PropertyOptionsField = value; }
}

[DataMember()]
public System.Int64[] WorkerEntityKeys
{
get { return this.WorkerEntityKeysField; }
set { this.WorkerEntityKeysField = value; }
}
}
}
