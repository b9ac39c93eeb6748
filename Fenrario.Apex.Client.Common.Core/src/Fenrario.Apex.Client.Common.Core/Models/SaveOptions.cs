using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="SaveOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
public class SaveOptions : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Boolean IgnoreEntityVersionField;
[OptionalField]
private PropertyInclusionMode InclusionModeField;
[OptionalField]
private PropertyOptions PropertyOptionsField;
[OptionalField]
private PropertyInclusionMode ReturnInclusionModeField;
[OptionalField]
private PropertyOptions ReturnPropertyOptionsField;
[OptionalField]
private System.Boolean ReturnSavedItemsField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Boolean IgnoreEntityVersion
{
get { return this.IgnoreEntityVersionField; }
set { this.IgnoreEntityVersionField = value; }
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
public PropertyInclusionMode ReturnInclusionMode
{
get { return this.ReturnInclusionModeField; }
set { this.ReturnInclusionModeField = value; }
}

[DataMember()]
public PropertyOptions ReturnPropertyOptions
{
get { return this.ReturnPropertyOptionsField; }
set { this.ReturnPropertyOptionsField = value; }
}

[DataMember()]
public System.Boolean ReturnSavedItems
{
get { return this.ReturnSavedItemsField; }
set { this.ReturnSavedItemsField = value; }
}
}
}
