using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="RetrieveActiveAlertWebappDeliveryDetailsUrlOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
public class RetrieveActiveAlertWebappDeliveryDetailsUrlOptions : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Nullable<System.DateTime> OrderBeginDateField;
[OptionalField]
private System.String OrderIdField;
[OptionalField]
private System.Nullable<System.Int64> RouteEntityKeyField;
[OptionalField]
private System.Nullable<System.Int64> StopEntityKeyField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Nullable<System.DateTime> OrderBeginDate
{
get { return this.OrderBeginDateField; }
set { this.OrderBeginDateField = value; }
}

[DataMember()]
public System.String OrderId
{
get { return this.OrderIdField; }
set { this.OrderIdField = value; }
}

[DataMember()]
public System.Nullable<System.Int64> RouteEntityKey
{
get { return this.RouteEntityKeyField; }
set { this.RouteEntityKeyField = value; }
}

[DataMember()]
public System.Nullable<System.Int64> StopEntityKey
{
get { return this.StopEntityKeyField; }
set { this.StopEntityKeyField = value; }
}
}
}
