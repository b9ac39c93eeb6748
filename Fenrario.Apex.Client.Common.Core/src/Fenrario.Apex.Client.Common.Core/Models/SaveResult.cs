using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="SaveResult", Namespace="http://fenrario.com/apex/DataContracts/")]
public class SaveResult : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Int64 EntityKeyField;
[OptionalField]
private SaveErrorInfo ErrorField;
[OptionalField]
private AggregateRootEntity ObjectField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Int64 EntityKey
{
get { return this.EntityKeyField; }
set { this.EntityKeyField = value; }
}

[DataMember()]
public SaveErrorInfo Error
{
get { return this.ErrorField; }
set { this.ErrorField = value; }
}

[DataMember()]
public AggregateRootEntity Object
{
get { return this.ObjectField; }
set { this.ObjectField = value; }
}
}
}
