using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name="SaveTerritoryArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
public class SaveTerritoryArgs : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private System.Nullable<System.Int64> AsssignDaysPassEntityKeyField;
[OptionalField]
private Color ColorField;
[OptionalField]
private System.Int64 CreateTerritoriesPassEntityKeyField;
[OptionalField]
private System.Collections.Generic.Dictionary<System.String,System.Object> CustomPropertiesField;
[OptionalField]
private System.String DescriptionField;
[OptionalField]
private TerritoryEquipmentBase[] EquipmentField;
[OptionalField]
private System.String IdentifierField;
[OptionalField]
private DomainInstance InstanceField;
[OptionalField]
private System.Int64 OriginDepotEntityKeyField;
[OptionalField]
private System.Int64 SessionEntityKeyField;
[OptionalField]
private System.Boolean TeamSplitField;
[OptionalField]
private TerritoryWorker[] WorkersField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public System.Nullable<System.Int64> AsssignDaysPassEntityKey
{
get { return this.AsssignDaysPassEntityKeyField; }
set { this.AsssignDaysPassEntityKeyField = value; }
}

/// <summary>
/// color of the territory
/// </summary>
[DataMember()]
public Color Color
{
get { return this.ColorField; }
set { this.ColorField = value; }
}

[DataMember()]
public System.Int64 CreateTerritoriesPassEntityKey
{
get { return this.CreateTerritoriesPassEntityKeyField; }
set { this.CreateTerritoriesPassEntityKeyField = value; }
}

/// <summary>
/// custom properties to set on the territory
/// </summary>
[DataMember()]
public System.Collections.Generic.Dictionary<System.String,System.Object> CustomProperties
{
get { return this.CustomPropertiesField; }
set { this.CustomPropertiesField = value; }
}

/// <summary>
/// the description of the territory
/// </summary>
[DataMember()]
public System.String Description
{
get { return this.DescriptionField; }
set { this.DescriptionField = value; }
}

/// <summary>
/// equipment assigned to the territory
/// </summary>
[DataMember()]
public TerritoryEquipmentBase[] Equipment
{
get { return this.EquipmentField; }
set { this.EquipmentField = value; }
}

/// <summary>
/// the name of the territory
/// </summary>
[DataMember()]
public System.String Identifier
{
get { return this.IdentifierField; }
set { this.IdentifierField = value; }
}

[DataMember()]
public DomainInstance Instance
{
get { return this.InstanceField; }
set { this.InstanceField = value; }
}

/// <summary>
/// the depot of which the territory belongs
/// </summary>
[DataMember()]
public System.Int64 OriginDepotEntityKey
{
get { return this.OriginDepotEntityKeyField; }
set { this.OriginDepotEntityKeyField = value; }
}

/// <summary>
/// the session of which the territory belongs
/// </summary>
[DataMember()]
public System.Int64 SessionEntityKey
{
get { return this.SessionEntityKeyField; }
set { this.SessionEntityKeyField = value; }
}

[DataMember()]
public System.Boolean TeamSplit
{
get { return this.TeamSplitField; }
set { this.TeamSplitField = value; }
}

/// <summary>
/// workers assigned to the territory
/// </summary>
[DataMember()]
public TerritoryWorker[] Workers
{
get { return this.WorkersField; }
set { this.WorkersField = value; }
}
}
}
