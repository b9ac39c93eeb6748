using Fenrario.Base.TimeZone;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "SuggestLayoverResult", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class SuggestLayoverResult : DataTransferObject
	{
		[OptionalField]
		private Suggestion[] SuggestionsField;

		[DataMember]
		public Suggestion[] Suggestions { get { return SuggestionsField; } set { SuggestionsField = value; } }

		[Serializable]
		[DebuggerStepThrough]
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "SuggestLayoverResult.Suggestion", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
		public class Suggestion : DataTransferObject
		{
			[OptionalField]
			private double AdditionalCostField;
			[OptionalField]
			private Distance AdditionalDistanceField;
			[OptionalField]
			private TimeSpan AdditionalTravelTimeField;
			[OptionalField]
			private DateTime ArrivalTimeAtNextStopField;
			[OptionalField]
			private TimeSpan LayoverDurationField;
			[OptionalField]
			private string LayoverLocationDescriptionField;
			[OptionalField]
			private long LayoverLocationEntityKeyField;
			[OptionalField]
			private string LayoverLocationIdentifierField;
			[OptionalField]
			private string WorldTimeZone_LayoverLocationTimeZoneField;

			[DataMember]
			public double AdditionalCost { get { return AdditionalCostField; } set { AdditionalCostField = value; } }

			[DataMember]
			public Distance AdditionalDistance { get { return AdditionalDistanceField; } set { AdditionalDistanceField = value; } }

			[DataMember]
			public TimeSpan AdditionalTravelTime { get { return AdditionalTravelTimeField; } set { AdditionalTravelTimeField = value; } }

			[DataMember]
			public DateTime ArrivalTimeAtNextStop { get { return ArrivalTimeAtNextStopField; } set { ArrivalTimeAtNextStopField = value; } }

			[DataMember]
			public TimeSpan LayoverDuration { get { return LayoverDurationField; } set { LayoverDurationField = value; } }

			[DataMember]
			public string LayoverLocationDescription { get { return LayoverLocationDescriptionField; } set { LayoverLocationDescriptionField = value; } }

			[DataMember]
			public long LayoverLocationEntityKey { get { return LayoverLocationEntityKeyField; } set { LayoverLocationEntityKeyField = value; } }

			[DataMember]
			public string LayoverLocationIdentifier { get { return LayoverLocationIdentifierField; } set { LayoverLocationIdentifierField = value; } }

			[DataMember]
			public string WorldTimeZone_LayoverLocationTimeZone { get { return WorldTimeZone_LayoverLocationTimeZoneField; } set { WorldTimeZone_LayoverLocationTimeZoneField = value; } }

            /// <summary>
            /// Gets the arrival time at the next stop converted in the location time zone.
            /// </summary>
            public string DisplayArrivalTimeAtNextStop { get => LayoverLocationTimeZone.ToBaseWorldTimeZone().FromUniversalTime(ArrivalTimeAtNextStop).ToString("MM/dd/yy HH:mm"); }

            /// <summary>
            /// Gets or sets the WorldTimeZone of the layover location.
            /// </summary>
            [DataMember]
            public WorldTimeZone LayoverLocationTimeZone { get { Enum.TryParse(WorldTimeZone_LayoverLocationTimeZone, out WorldTimeZone _result); return _result; } set { WorldTimeZone_LayoverLocationTimeZone = value.ToString(); } }
		}
	}
}
