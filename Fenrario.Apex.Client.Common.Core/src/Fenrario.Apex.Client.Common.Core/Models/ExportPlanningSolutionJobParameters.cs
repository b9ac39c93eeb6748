/*
 * Carries the settings for a planning-solution export job between client and server as a WCF data
 * contract. Every setting is a plain get/set property with no checks. Six choice settings are
 * stored once, as strings. Each has two data-member views that share one backing field: the raw
 * string property, and an enum-typed property that parses the string on read and writes the enum
 * member's name on write. Because both views are serialized, the same text travels under two
 * element names. Elements the contract does not declare are kept in ExtensionData so they survive
 * a round trip.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
	
	
	/// <summary>
	/// The debugger steps over these trivial accessors. The DataContract name and namespace must
	/// match the server's contract, or the serializer will not map elements onto this type.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionJobParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
		"tracts")]
	[global::System.SerializableAttribute()]
	public class ExportPlanningSolutionJobParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		/// <summary>
		/// Holds XML elements that were read but are not declared by this contract, so they are
		/// written back out unchanged. NonSerialized keeps the field out of binary serialization,
		/// which the Serializable attribute would otherwise apply to every field.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// OptionalField lets binary deserialization succeed when a payload lacks this field,
		/// leaving the field at its default. The same attribute recurs on each backing field below.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags ActiveDaysOfWeekField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int[] ActiveWeeksField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int DayOfWeekOffsetField;
		
		/// <summary>
		/// Backing text shared with DaysOutputFormat. When set through that enum view it holds a
		/// member name such as LetterDaysOutputFormat. The raw property accepts any text, including
		/// null.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ExportPlanningSolutionDaysOutputFormat_DaysOutputFormatField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ExportPlanningSolutionTimeZoneOption_TimeZoneOptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ExportPlanningSolutionWeeksOutputFormat_WeeksOutputFormatField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncludeHeadersField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncludeNonServiceableStopsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncludeOriginalOrderRecordsInOutputField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncludeRecurringOrdersThatWereNotImportedField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncludeUnassignedField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncludeUnroutedField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.CoordinateFormat LatLongFormatField;
		
		/// <summary>
		/// Null here means no precision was given, which a plain int, defaulting to 0, could not
		/// express.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<int> LatLongPercisionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession PlanningSessionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string StopNumberFormat_AssignStopNumbersByField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.EntityExportTemplate TemplateField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long[] TerritoriesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool UseLatLongSuffixField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string VariableServiceTimeFormat_ServiceTimeFormatField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string WorldTimeZone_TimeZoneField;
		
		/// <summary>
		/// Not a data member itself: the DataContractSerializer fills and reads this through
		/// IExtensibleDataObject.
		/// </summary>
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
		public Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags ActiveDaysOfWeek
		{
			get
			{
				return this.ActiveDaysOfWeekField;
			}
			set
			{
				this.ActiveDaysOfWeekField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int[] ActiveWeeks
		{
			get
			{
				return this.ActiveWeeksField;
			}
			set
			{
				this.ActiveWeeksField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int DayOfWeekOffset
		{
			get
			{
				return this.DayOfWeekOffsetField;
			}
			set
			{
				this.DayOfWeekOffsetField = value;
			}
		}
		
		/// <summary>
		/// Writing this replaces whatever DaysOutputFormat last stored, since both write the same
		/// field.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ExportPlanningSolutionDaysOutputFormat_DaysOutputFormat
		{
			get
			{
				return this.ExportPlanningSolutionDaysOutputFormat_DaysOutputFormatField;
			}
			set
			{
				this.ExportPlanningSolutionDaysOutputFormat_DaysOutputFormatField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ExportPlanningSolutionTimeZoneOption_TimeZoneOption
		{
			get
			{
				return this.ExportPlanningSolutionTimeZoneOption_TimeZoneOptionField;
			}
			set
			{
				this.ExportPlanningSolutionTimeZoneOption_TimeZoneOptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ExportPlanningSolutionWeeksOutputFormat_WeeksOutputFormat
		{
			get
			{
				return this.ExportPlanningSolutionWeeksOutputFormat_WeeksOutputFormatField;
			}
			set
			{
				this.ExportPlanningSolutionWeeksOutputFormat_WeeksOutputFormatField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncludeHeaders
		{
			get
			{
				return this.IncludeHeadersField;
			}
			set
			{
				this.IncludeHeadersField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncludeNonServiceableStops
		{
			get
			{
				return this.IncludeNonServiceableStopsField;
			}
			set
			{
				this.IncludeNonServiceableStopsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncludeOriginalOrderRecordsInOutput
		{
			get
			{
				return this.IncludeOriginalOrderRecordsInOutputField;
			}
			set
			{
				this.IncludeOriginalOrderRecordsInOutputField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncludeRecurringOrdersThatWereNotImported
		{
			get
			{
				return this.IncludeRecurringOrdersThatWereNotImportedField;
			}
			set
			{
				this.IncludeRecurringOrdersThatWereNotImportedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncludeUnassigned
		{
			get
			{
				return this.IncludeUnassignedField;
			}
			set
			{
				this.IncludeUnassignedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncludeUnrouted
		{
			get
			{
				return this.IncludeUnroutedField;
			}
			set
			{
				this.IncludeUnroutedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.CoordinateFormat LatLongFormat
		{
			get
			{
				return this.LatLongFormatField;
			}
			set
			{
				this.LatLongFormatField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> LatLongPercision
		{
			get
			{
				return this.LatLongPercisionField;
			}
			set
			{
				this.LatLongPercisionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingSession PlanningSession
		{
			get
			{
				return this.PlanningSessionField;
			}
			set
			{
				this.PlanningSessionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string StopNumberFormat_AssignStopNumbersBy
		{
			get
			{
				return this.StopNumberFormat_AssignStopNumbersByField;
			}
			set
			{
				this.StopNumberFormat_AssignStopNumbersByField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.EntityExportTemplate Template
		{
			get
			{
				return this.TemplateField;
			}
			set
			{
				this.TemplateField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long[] Territories
		{
			get
			{
				return this.TerritoriesField;
			}
			set
			{
				this.TerritoriesField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool UseLatLongSuffix
		{
			get
			{
				return this.UseLatLongSuffixField;
			}
			set
			{
				this.UseLatLongSuffixField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string VariableServiceTimeFormat_ServiceTimeFormat
		{
			get
			{
				return this.VariableServiceTimeFormat_ServiceTimeFormatField;
			}
			set
			{
				this.VariableServiceTimeFormat_ServiceTimeFormatField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string WorldTimeZone_TimeZone
		{
			get
			{
				return this.WorldTimeZone_TimeZoneField;
			}
			set
			{
				this.WorldTimeZone_TimeZoneField = value;
			}
		}
		
		/// <summary>
		/// Enum view over the days-format string. Both views are data members, so deserialization
		/// calls both setters on one field and the later one wins. With the default alphabetical
		/// member order, DaysOutputFormat is read before
		/// ExportPlanningSolutionDaysOutputFormat_DaysOutputFormat, so the string element decides.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionDaysOutputFormat DaysOutputFormat
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionDaysOutputFormat enumValue;
				// TryParse fails on null, empty, unknown or differently cased text, which leaves
				// enumValue at 0, so a missing value reads as BinaryDaysOutputFormat. Numeric text
				// parses even if undefined: "1" gives LetterDaysOutputFormat, and "9" gives the
				// undefined value 9.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionDaysOutputFormat>(this.ExportPlanningSolutionDaysOutputFormat_DaysOutputFormat, out enumValue);
				return enumValue;
			}
			set
			{
				// Stores the member name, e.g. LetterDaysOutputFormat. An undefined value such as
				// 9 is stored as "9", which the getter reads back as the same number.
				this.ExportPlanningSolutionDaysOutputFormat_DaysOutputFormat = value.ToString();
			}
		}
		
		/// <summary>
		/// In alphabetical member order, ExportPlanningSolutionTimeZoneOption_TimeZoneOption is
		/// read before TimeZoneOption. So on deserialization this enum view's setter runs last and
		/// its value overwrites the string element.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionTimeZoneOption TimeZoneOption
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionTimeZoneOption enumValue;
				// A missing or unparsable string reads as UseDriverTimeZone, the 0 member, rather
				// than raising an error.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionTimeZoneOption>(this.ExportPlanningSolutionTimeZoneOption_TimeZoneOption, out enumValue);
				return enumValue;
			}
			set
			{
				this.ExportPlanningSolutionTimeZoneOption_TimeZoneOption = value.ToString();
			}
		}
		
		/// <summary>
		/// WeeksOutputFormat sorts after its string twin, so this setter runs last during
		/// deserialization and decides the stored text.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionWeeksOutputFormat WeeksOutputFormat
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionWeeksOutputFormat enumValue;
				// A missing or unknown string reads as BinaryWeeksOutputFormat, the 0 member. A
				// numeric string such as "1" reads as XAndSpaceWeeksOutputFormat.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.ExportPlanningSolutionWeeksOutputFormat>(this.ExportPlanningSolutionWeeksOutputFormat_WeeksOutputFormat, out enumValue);
				return enumValue;
			}
			set
			{
				this.ExportPlanningSolutionWeeksOutputFormat_WeeksOutputFormat = value.ToString();
			}
		}
		
		/// <summary>
		/// AssignStopNumbersBy sorts before StopNumberFormat_AssignStopNumbersBy, so the string
		/// element is set last and wins on deserialization.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.StopNumberFormat AssignStopNumbersBy
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.StopNumberFormat enumValue;
				// Missing or unknown text reads as Stop, the 0 member.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.StopNumberFormat>(this.StopNumberFormat_AssignStopNumbersBy, out enumValue);
				return enumValue;
			}
			set
			{
				this.StopNumberFormat_AssignStopNumbersBy = value.ToString();
			}
		}
		
		/// <summary>
		/// ServiceTimeFormat sorts before VariableServiceTimeFormat_ServiceTimeFormat, so the
		/// string element is applied last when both arrive.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.VariableServiceTimeFormat ServiceTimeFormat
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.VariableServiceTimeFormat enumValue;
				// Missing or unknown text reads as Minutes, the 0 member. "3" reads as
				// ThousandthsofMinutes, just as its name would.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ExportPlanningSolutionJobParameters.VariableServiceTimeFormat>(this.VariableServiceTimeFormat_ServiceTimeFormat, out enumValue);
				return enumValue;
			}
			set
			{
				this.VariableServiceTimeFormat_ServiceTimeFormat = value.ToString();
			}
		}
		
		/// <summary>
		/// TimeZone sorts before WorldTimeZone_TimeZone, so the string element is applied last on
		/// deserialization.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone TimeZone
		{
			get
			{
				Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone enumValue;
				// A failed parse leaves the 0 value of WorldTimeZone, so a missing zone cannot be
				// told apart from that member.
				System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone>(this.WorldTimeZone_TimeZone, out enumValue);
				return enumValue;
			}
			set
			{
				this.WorldTimeZone_TimeZone = value.ToString();
			}
		}
		
		/// <summary>
		/// Int-backed, with EnumMember on each value, so values travel by member name. Renaming a
		/// member changes the text sent and stops TryParse from reading strings stored under the
		/// old name.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[global::System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionJobParameters.ExportPlanningSolutionDaysOutputFormat", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
			"tracts")]
		public enum ExportPlanningSolutionDaysOutputFormat : int
		{
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			BinaryDaysOutputFormat = 0,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			LetterDaysOutputFormat = 1,
		}
		
		/// <summary>
		/// Its 0 member, UseDriverTimeZone, is what TimeZoneOption returns for any unparsable
		/// string.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[global::System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionJobParameters.ExportPlanningSolutionTimeZoneOption", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
			"tracts")]
		public enum ExportPlanningSolutionTimeZoneOption : int
		{
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			UseDriverTimeZone = 0,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			UseSpecifiedTimeZone = 1,
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[global::System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionJobParameters.ExportPlanningSolutionWeeksOutputFormat", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
			"tracts")]
		public enum ExportPlanningSolutionWeeksOutputFormat : int
		{
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			BinaryWeeksOutputFormat = 0,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			XAndSpaceWeeksOutputFormat = 1,
		}
		
		/// <summary>
		/// Three members valued 0 to 2. Stop, at 0, is what a failed parse returns.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[global::System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionJobParameters.StopNumberFormat", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
			"tracts")]
		public enum StopNumberFormat : int
		{
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			Stop = 0,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			Order = 1,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			Location = 2,
		}
		
		/// <summary>
		/// Seven members valued 0 through 6. Since the getter's TryParse also accepts digits, a
		/// stored digit string maps straight onto these values.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[global::System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionJobParameters.VariableServiceTimeFormat", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
			"tracts")]
		public enum VariableServiceTimeFormat : int
		{
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			Minutes = 0,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			TenthsofMinutes = 1,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			HundrethsofMinutes = 2,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			ThousandthsofMinutes = 3,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			TenThousandthsofMinutes = 4,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			HundredThousandthsofMinutes = 5,
			
			[global::System.Runtime.Serialization.EnumMemberAttribute()]
			MillionthsofMinutes = 6,
		}
	}
}
