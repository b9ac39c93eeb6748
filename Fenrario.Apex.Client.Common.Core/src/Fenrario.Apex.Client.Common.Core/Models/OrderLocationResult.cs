/*
 * Reports distance and travel time from an origin for an order location, together with the
 * matching values for a previous origin, as a WCF data contract. Two travel-path error codes are
 * stored as strings, each exposed both as raw text and as a TravelPathErrorCode view that parses
 * on read and writes the member name on write. All other members are plain storage.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
	
	
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="OrderLocationResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
		"tracts")]
	[global::System.SerializableAttribute()]
	public class OrderLocationResult : object, global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		/// <summary>
		/// Keeps undeclared XML elements for round trips; it is excluded from binary serialization.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceFromOriginField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.Distance PreviousDistanceFromOriginField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.DomainInstance PreviousOriginField;
		
		/// <summary>
		/// A plain flag set by the sender; nothing here ties it to PreviousOrigin being null.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PreviousOriginNotFoundField;
		
		/// <summary>
		/// Nullable, unlike TravelTimeFromOrigin, so a missing previous time is distinct from a
		/// zero duration.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<System.TimeSpan> PreviousTravelTimeFromOriginField;
		
		/// <summary>
		/// Backing text shared with CurrentTravelPathErrorCode. It is null until either property
		/// sets it.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string TravelPathErrorCode_CurrentTravelPathErrorCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string TravelPathErrorCode_PreviousTravelPathErrorCodeField;
		
		/// <summary>
		/// Not nullable, so an omitted value reads as TimeSpan.Zero.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.TimeSpan TravelTimeFromOriginField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceFromOrigin
		{
			get
			{
				return this.DistanceFromOriginField;
			}
			set
			{
				this.DistanceFromOriginField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.Distance PreviousDistanceFromOrigin
		{
			get
			{
				return this.PreviousDistanceFromOriginField;
			}
			set
			{
				this.PreviousDistanceFromOriginField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance PreviousOrigin
		{
			get
			{
				return this.PreviousOriginField;
			}
			set
			{
				this.PreviousOriginField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool PreviousOriginNotFound
		{
			get
			{
				return this.PreviousOriginNotFoundField;
			}
			set
			{
				this.PreviousOriginNotFoundField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan> PreviousTravelTimeFromOrigin
		{
			get
			{
				return this.PreviousTravelTimeFromOriginField;
			}
			set
			{
				this.PreviousTravelTimeFromOriginField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TravelPathErrorCode_CurrentTravelPathErrorCode
		{
			get
			{
				return this.TravelPathErrorCode_CurrentTravelPathErrorCodeField;
			}
			set
			{
				this.TravelPathErrorCode_CurrentTravelPathErrorCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TravelPathErrorCode_PreviousTravelPathErrorCode
		{
			get
			{
				return this.TravelPathErrorCode_PreviousTravelPathErrorCodeField;
			}
			set
			{
				this.TravelPathErrorCode_PreviousTravelPathErrorCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.TimeSpan TravelTimeFromOrigin
		{
			get
			{
				return this.TravelTimeFromOriginField;
			}
			set
			{
				this.TravelTimeFromOriginField = value;
			}
		}
		
		/// <summary>
		/// CurrentTravelPathErrorCode sorts before TravelPathErrorCode_CurrentTravelPathErrorCode,
		/// so on deserialization the string element is set last and decides the stored code.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode CurrentTravelPathErrorCode
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode enumValue;
				// Null, empty, unknown or differently cased text leaves enumValue at the 0 value
				// of TravelPathErrorCode, so a missing code cannot be told apart from that member.
				// Numeric text such as "2" parses to the value 2.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode>(this.TravelPathErrorCode_CurrentTravelPathErrorCode, out enumValue);
				return enumValue;
			}
			set
			{
				this.TravelPathErrorCode_CurrentTravelPathErrorCode = value.ToString();
			}
		}
		
		/// <summary>
		/// Sorts before its string twin, so the string element wins on deserialization. A failed
		/// parse yields the 0 value, as with the current code.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode PreviousTravelPathErrorCode
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode enumValue;
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode>(this.TravelPathErrorCode_PreviousTravelPathErrorCode, out enumValue);
				return enumValue;
			}
			set
			{
				this.TravelPathErrorCode_PreviousTravelPathErrorCode = value.ToString();
			}
		}
	}
}
