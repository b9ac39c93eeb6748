using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="UpdateCorrespondenceStatusForWorkerArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
public class UpdateCorrespondenceStatusForWorkerArgs : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Guid GuidField;
[OptionalField]
private System.DateTime TimestampField;
[OptionalField]
private CorrespondenceUpdateType TypeField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Guid Guid
{
get { return this.GuidField; }
set { this.GuidField = value; }
}

[DataMember()]
public System.DateTime Timestamp
{
get { return this.TimestampField; }
set { this.TimestampField = value; }
}

[DataMember()]
public CorrespondenceUpdateType Type
{
get { return this.TypeField; }
set { this.TypeField = value; }
}
}
}
