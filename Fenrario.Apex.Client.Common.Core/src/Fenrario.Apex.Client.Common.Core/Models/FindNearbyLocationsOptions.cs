using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "FindNearbyLocationsOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
	public class FindNearbyLocationsOptions : IExtensibleDataObject
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private SimpleExpressionBase ExpressionField;
		[OptionalField]
		private Nullable<Int32> MaxResultsField;
		[OptionalField]
		private PropertyOptions PropertyOptionsField;
		[OptionalField]
		private Coordinate SearchPointField;
		[OptionalField]
		private Distance SearchRadiusField;
		[OptionalField]
		private String TypeField;
		public ExtensionDataObject ExtensionData
		{
			get { return extensionDataField; }
			set { extensionDataField = value; }
		}
    [DataMember]
    public SimpleExpressionBase Expression
    {
      get { return ExpressionField; }
      set { ExpressionField = value; }
    }
    [DataMember]
    public Nullable<Int32> MaxResults
    {
      get { return MaxResultsField; }
      set { MaxResultsField = value; }
    }
    [DataMember]
    public PropertyOptions PropertyOptions
    {
      get { return PropertyOptionsField; }
      set { PropertyOptionsField = value; }
    }
    [DataMember]
    public Coordinate SearchPoint
    {
      get { return SearchPointField; }
      set { SearchPointField = value; }
    }
    [DataMember]
    public Distance SearchRadius
    {
      get { return SearchRadiusField; }
      set { SearchRadiusField = value; }
    }
    [DataMember]
    public String Type
    {
      get { return TypeField; }
      set { TypeField = value; }
    }
	}
}
