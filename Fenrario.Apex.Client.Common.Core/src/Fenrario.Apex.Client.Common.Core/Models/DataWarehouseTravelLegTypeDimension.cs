/*
 * Wraps a data warehouse travel leg type, sent on the wire as a string, behind a typed enum view.
 * The string property holds the stored value, while Type parses it on read and writes the enum's
 * name on write, so both properties share one backing field. Because both carry DataMember, the
 * serializer writes the same value twice, and with default alphabetical member ordering Type is
 * applied last on deserialization.
 */
#pragma warning disable CS1591
namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// <para>Part of the data warehouse API</para>
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseTravelLegTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class DataWarehouseTravelLegTypeDimension : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity
	{
		
		[global::System.Runtime.Serialization.OptionalField()]
		private string DataWarehouseTravelLegTypeDimension_TravelLegType_TypeField;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DataWarehouseTravelLegTypeDimension_TravelLegType_Type
		{
			get => this.DataWarehouseTravelLegTypeDimension_TravelLegType_TypeField;
			set => this.DataWarehouseTravelLegTypeDimension_TravelLegType_TypeField = value;
		}
		/// <summary>
		/// <para>Allowed travel leg types.</para>
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseTravelLegTypeDimension.TravelLegType Type
		{
			// Enum.TryParse is case-sensitive and also accepts numeric text: "StemIn" gives StemIn
			// and "2" gives Other, while null, empty or "stemin" fail and yield the default,
			// StemOut (0), so an unknown value looks the same as StemOut.
			get =>
				global::System.Enum.TryParse(this.DataWarehouseTravelLegTypeDimension_TravelLegType_Type, out TravelLegType value)
                    ? value
                    : default(TravelLegType);
			// Stores the member name, for example "NonRoute" for 3, not its number.
			set => this.DataWarehouseTravelLegTypeDimension_TravelLegType_Type = value.ToString();
		}
		/// <summary>
		/// <para>Allowed travel leg types.</para>
		/// </summary>
		[global::System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseTravelLegTypeDimension.TravelLegType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		public enum TravelLegType
		{
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			StemOut = 0,
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			StemIn = 1,
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			Other = 2,
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			NonRoute = 3,
		}
	}
}
