using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
[Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[KnownType(typeof(GenerateTravelPathOptions))]
[KnownType(typeof(GenerateNavigationTravelPathOptions))]
[KnownType(typeof(GenerateRouteTemplateTravelPathOptions))]
[KnownType(typeof(GenerateRouteTravelPathOptions))]
[DataContract(Name="TravelPathOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
public class TravelPathOptions : IExtensibleDataObject
{
[NonSerialized]
private ExtensionDataObject extensionDataField;
[OptionalField]
private MeasurementOptions MeasurementOptionsField;
[OptionalField]
private TravelPathResultPropertyOptions PropertyOptionsField;

public ExtensionDataObject ExtensionData
{
get { return this.extensionDataField; }
set { this.extensionDataField = value; }
}

[DataMember()]
public MeasurementOptions MeasurementOptions
{
get { return this.MeasurementOptionsField; }
set { this.MeasurementOptionsField = value; }
}

[DataMember()]
public TravelPathResultPropertyOptions PropertyOptions
{
get { return this.PropertyOptionsField; }
set { this.PropertyOptionsField = value; }
}
}
}
