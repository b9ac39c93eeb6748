using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="RetrieveEquipmentOverviewListOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
public class RetrieveEquipmentOverviewListOptions : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Int64[] EquipmentTypeEntityKeyListField;
[OptionalField]
private System.Int64[] FavoriteEntityKeysField;
[OptionalField]
private System.Int32[] MotionStateListField;
[OptionalField]
private System.Int32 PageIndexField;
[OptionalField]
private System.Int32 PageSizeField;
[OptionalField]
private System.String SmartSearchTextField;
[OptionalField]
private SortingDetail[] SortOrderField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Int64[] EquipmentTypeEntityKeyList
{
get { return this.EquipmentTypeEntityKeyListField; }
set { this.EquipmentTypeEntityKeyListField = value; }
}

[DataMember()]
public System.Int64[] FavoriteEntityKeys
{
get { return this.FavoriteEntityKeysField; }
set { this.FavoriteEntityKeysField = value; }
}

[DataMember()]
public System.Int32[] MotionStateList
{
get { return this.MotionStateListField; }
set { this.MotionStateListField = value; }
}

[DataMember()]
public System.Int32 PageIndex
{
get { return this.PageIndexField; }
set { this.PageIndexField = value; }
}

[DataMember()]
public System.Int32 PageSize
{
get { return this.PageSizeField; }
set { this.PageSizeField = value; }
}

[DataMember()]
public System.String SmartSearchText
{
get { return this.SmartSearchTextField; }
set { this.SmartSearchTextField = value; }
}

[DataMember()]
public SortingDetail[] SortOrder
{
get { return this.SortOrderField; }
set { this.SortOrderField = value; }
}
}
}
