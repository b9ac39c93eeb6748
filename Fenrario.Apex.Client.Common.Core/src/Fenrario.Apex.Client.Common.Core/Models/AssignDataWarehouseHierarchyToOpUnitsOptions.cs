using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="AssignDataWarehouseHierarchyToOpUnitsOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
public class AssignDataWarehouseHierarchyToOpUnitsOptions : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Boolean ApproximateDisabledByDatesField;
[OptionalField]
private System.Boolean IncludeDepotsField;
[OptionalField]
private System.Boolean LogOnlyModeField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Boolean ApproximateDisabledByDates
{
get { return this.ApproximateDisabledByDatesField; }
set { this.ApproximateDisabledByDatesField = value; }
}

[DataMember()]
public System.Boolean IncludeDepots
{
get { return this.IncludeDepotsField; }
set { this.IncludeDepotsField = value; }
}

[DataMember()]
public System.Boolean LogOnlyMode
{
get { return this.LogOnlyModeField; }
set { this.LogOnlyModeField = value; }
}
}
}
