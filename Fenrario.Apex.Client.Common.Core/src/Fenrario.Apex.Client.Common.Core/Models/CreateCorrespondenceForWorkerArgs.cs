using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="CreateCorrespondenceForWorkerArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
public class CreateCorrespondenceForWorkerArgs : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private CorrespondenceAttachment[] AttachmentsField;
[OptionalField]
private System.String CorrespondencePriority_PriorityField;
[OptionalField]
private System.Guid GuidField;
[OptionalField]
private System.Int64 RegionEntityKeyField;
[OptionalField]
private System.Nullable<System.Int64> RouteEntityKeyField;
[OptionalField]
private System.DateTime SentTimeField;
[OptionalField]
private System.String TextField;
[OptionalField]
private System.Int64 WorkerEntityKeyField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public CorrespondenceAttachment[] Attachments
{
get { return this.AttachmentsField; }
set { this.AttachmentsField = value; }
}

[DataMember()]
public System.String CorrespondencePriority_Priority
{
get { return this.CorrespondencePriority_PriorityField; }
set { this.CorrespondencePriority_PriorityField = value; }
}

[DataMember()]
public System.Guid Guid
{
get { return this.GuidField; }
set { this.GuidField = value; }
}

[DataMember()]
public System.Int64 RegionEntityKey
{
get { return this.RegionEntityKeyField; }
set { this.RegionEntityKeyField = value; }
}

[DataMember()]
public System.Nullable<System.Int64> RouteEntityKey
{
get { return this.RouteEntityKeyField; }
set { this.RouteEntityKeyField = value; }
}

[DataMember()]
public System.DateTime SentTime
{
get { return this.SentTimeField; }
set { this.SentTimeField = value; }
}

[DataMember()]
public System.String Text
{
get { return this.TextField; }
set { this.TextField = value; }
}

[DataMember()]
public System.Int64 WorkerEntityKey
{
get { return this.WorkerEntityKeyField; }
set { this.WorkerEntityKeyField = value; }
}

[DataMember()]
public CorrespondencePriority Priority
{
get
{
CorrespondencePriority result;
Enum.TryParse(this.CorrespondencePriority_Priority, out result);
return result;
}
set
{
this.CorrespondencePriority_Priority = value.ToString();
}
}
}
}
