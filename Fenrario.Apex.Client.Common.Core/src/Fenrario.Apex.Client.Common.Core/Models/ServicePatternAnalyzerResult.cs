using System;
using System.Drawing;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// Provides the ability for a class to hold the results from the Service Pattern Analyzer.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServicePatternAnalyzerResult : DataTransferObject
    {
        /// <summary>
		/// The gets/sets the byte[] report field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Byte[] Report { get; set; }


        /// <summary>
		/// The gets/sets the summary field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public ServicePatternAnalyzerResult.ServicePatternAnalyzerSummary Summary { get; set; }


        /// <summary>
        /// Represents an instance of a ServicePatternAnalyzerResult.ServicePatternAnalyzerSummary.
        /// </summary>
        [Serializable]
        [DataContract(Name = "ServicePatternAnalyzerResult.ServicePatternAnalyzerSummary", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class ServicePatternAnalyzerSummary : DataTransferObject
        {
            /// <summary>
            /// The gets/sets the NumberOfRecurringOrdersCreated field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int64 NumberOfRecurringOrdersCreated { get; set; }


            /// <summary>
            /// The gets/sets the NumberOfStopsAnalyzed field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int64 NumberOfStopsAnalyzed { get; set; }


            /// <summary>
            /// The gets/sets the RecurringOrderSuggestions field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo[] RecurringOrderSuggestions { get; set; }


            /// <summary>
            /// The gets/sets the ServicePatternAnalyzerExceptions field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionInfo[] ServicePatternAnalyzerExceptions { get; set; }


            /// <summary>
            /// The gets/sets the ServicePatternSetSuggestions field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo[] ServicePatternSetSuggestions { get; set; }
        }


        /// <summary>
		/// Represents an instance of a ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo.
		/// </summary>
		[Serializable]
        [DataContract(Name = "ServicePatternAnalyzerResult.RecurringOrderSuggestionInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class RecurringOrderSuggestionInfo : DataTransferObject
        {
            /// <summary>
			/// The gets/sets the currentServicePatternIdentifier field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string CurrentServicePatternIdentifier { get; set; }
            
            
            /// <summary>
			/// The gets/sets the cycleNumberOfTimeUnits field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int32 CycleNumberOfTimeUnits { get; set; }
            
            
            /// <summary>
			/// The gets/sets the DayOfWeekFlags_DaysOfWeek field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string DayOfWeekFlags_DaysOfWeek { get; set; }
            
            
            /// <summary>
			/// The gets/sets the DayOfWeekFlags_PreviousDays field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string DayOfWeekFlags_PreviousDays { get; set; }
            
            
            /// <summary>
			/// The gets/sets the locationDescription field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string LocationDescription { get; set; }
            
            
            /// <summary>
			/// The gets/sets the locationIdentifier field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string LocationIdentifier { get; set; }
            
            
            /// <summary>
			/// The gets/sets the PreviousWeek field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int32 PreviousWeek { get; set; }
            
            
            /// <summary>
			/// The gets/sets the quantities field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Quantities Quantities { get; set; }
            
            
            /// <summary>
            /// The gets/sets the routePkeys field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int64[] RoutePkeys { get; set; }
            
            
            /// <summary>
			/// The gets/sets the servicePatternSetIdentifier field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string ServicePatternSetIdentifier { get; set; }
            
            
            /// <summary>
			/// The gets/sets the totalQuantities field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Quantities TotalQuantities { get; set; }


	        /// <summary>
	        /// Gets and sets the Route associated with the recurring order suggestion.
	        /// </summary>
	        public Route Entity { get; set; }
	        /// <summary>
	        /// Gets and sets an image representing the recurring order suggestion on the UI.
	        /// </summary>
	        public Bitmap IconImageSmall { get; set; }
	        /// <summary>
	        /// Gets and sets a flag to indicate whether the entry is even ( true ). The UI uses this
	        /// flag to color tree entries.
	        /// </summary>
	        public bool IsEven { get; set; }
	        /// <summary>
	        /// Gets and sets the key used to track this recurring order suggestion item in the UI.
	        /// </summary>
	        public string Key { get; set; }
	        /// <summary>
	        /// Gets and sets the parent key. The UI uses the parent key to hierarchically display the
	        /// recurring order suggestions.
	        /// </summary>
	        public string ParentKey { get; set; }
	        /// <summary>
	        /// Gets and sets the title displayed for this recurring order suggestion in the UI.
	        /// </summary>
	        public string Title { get; set; }
	        /// <summary>
	        /// Gets additional information about a route suggestion.
	        /// </summary>
	        public virtual string Information
	        {
	            get
	            {
	                // This is always null here. The property is virtual, so a derived type can
	                // supply the text.
	                return null;
	            }
	        }
	        /// <summary>
	        /// Gets a descriptive exception type from the source data for this suggestion if there is one.
	        /// </summary>
	        public string ExceptionType { get; set; }
	        /// <summary>
	        /// Gets a printable version of the DaysOfWeek property.
	        /// </summary>
	        public string LocalizedDaysOfWeek
	        {
	            get
	            {
	                // Entity has no DataMember, so data-contract deserialization leaves it null.
	                // The text then comes from DaysOfWeek until the UI assigns a route.
	                if (Entity != null)
	                {
	                    // A set Entity takes precedence over DaysOfWeek, even when
	                    // DayOfWeekFlags_DaysOfWeek holds data.
	                    return Entity.DayOfWeek;
	                }
	                // When DayOfWeekFlags_DaysOfWeek is null or unparseable, this localizes the
	                // flags' zero value rather than failing.
	                return DaysOfWeek.ToLocalizedString();
	            }
	        }
	        /// <summary>
	        /// Gets the number of stops in this suggestion.
	        /// </summary>
	        public int NumberOfStops { get; set; }


            /// <summary>
            /// The gets/sets the DaysOfWeek field.
            /// </summary>
            [DataMember]
            public DayOfWeekFlags DaysOfWeek
            {
                get
                {
                    DayOfWeekFlags result;
                    // The parse result is ignored, so null, empty or unrecognized text yields
                    // DayOfWeekFlags' zero value. Comma-separated names and numeric text also
                    // parse, so any string ToString produces round-trips.
                    System.Enum.TryParse(DayOfWeekFlags_DaysOfWeek, out result);
                    return result;
                }
                set
                {
                    // This stores ToString's form, which the getter parses back. Both this
                    // property and the string member are data members over one string, so on
                    // deserialization the member read later wins.
                    DayOfWeekFlags_DaysOfWeek = value.ToString();
                }
            }

            /// <summary>
            /// The gets/sets the PreviousDays field.
            /// </summary>
            [DataMember]
            public DayOfWeekFlags PreviousDays
            {
                get
                {
                    DayOfWeekFlags result;
                    // This follows the same rule as DaysOfWeek: a missing or unrecognized value
                    // quietly becomes DayOfWeekFlags' zero value.
                    System.Enum.TryParse(DayOfWeekFlags_PreviousDays, out result);
                    return result;
                }
                set
                {
                    // This shares DayOfWeekFlags_PreviousDays with the serialized string member,
                    // so whichever is deserialized later overwrites the other.
                    DayOfWeekFlags_PreviousDays = value.ToString();
                }
            }
        }


        /// <summary>
		/// Represents an instance of a ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionInfo.
		/// </summary>
		[Serializable]
        [DataContract(Name = "ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class ServicePatternAnalyzerExceptionInfo : DataTransferObject
        {
            /// <summary>
			/// The gets/sets the locationDescription field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string LocationDescription { get; set; }
            
            
            /// <summary>
			/// The gets/sets the locationIdentifier field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string LocationIdentifier { get; set; }
            
            
            /// <summary>
			/// The gets/sets the ServicePatternAnalyzerExceptionType_ExceptionType field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string ServicePatternAnalyzerExceptionType_ExceptionType { get; set; }


            /// <summary>
            /// The gets/sets the ServicePatternAnalyzerExceptionType field.
            /// </summary>
            [DataMember]
            public ServicePatternAnalyzerExceptionType ExceptionType
            {
                get
                {
                    ServicePatternAnalyzerExceptionType result;
                    // A null or unrecognized string yields Unknown (value 0), and the failed parse
                    // is not reported. Matching is case-sensitive, so "insufficienthistory" also
                    // reads as Unknown.
                    System.Enum.TryParse(ServicePatternAnalyzerExceptionType_ExceptionType, out result);
                    return result;
                }
                set
                {
                    // This writes the member name. The string member and this property are both
                    // data members over the same value, so the one deserialized later wins.
                    ServicePatternAnalyzerExceptionType_ExceptionType = value.ToString();
                }
            }
        }


        /// <summary>
		/// Represents an instance of a ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo.
		/// </summary>
		[Serializable]
        [DataContract(Name = "ServicePatternAnalyzerResult.ServicePatternSetSuggestionInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class ServicePatternSetSuggestionInfo : DataTransferObject
        {
            /// <summary>
			/// The gets/sets the DayOfWeekFlags_DaysOfWeek field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string DayOfWeekFlags_DaysOfWeek { get; set; }
            
            
            /// <summary>
			/// The gets/sets the NumberOfWeeksInPattern field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int32 NumberOfWeeksInPattern { get; set; }
            
            
            /// <summary>
            /// The gets/sets the PercentQuantitiesPerVisit field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int32[] PercentQuantitiesPerVisit { get; set; }
            
            
            /// <summary>
            /// The gets/sets the routePkeys field.
            /// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public System.Int64[] RoutePkeys { get; set; }
            
            
            /// <summary>
			/// The gets/sets the ServicePatternIdentifier field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string ServicePatternIdentifier { get; set; }
            
            
            /// <summary>
			/// The gets/sets the ServicePatternSetIdentifier field.
			/// </summary>
            [field: OptionalField(VersionAdded = 1)]
            [DataMember]
            public string ServicePatternSetIdentifier { get; set; }


	        /// <summary>
	        /// Gets and sets the Route associated with the recurring order suggestion.
	        /// </summary>
	        public Route Entity { get; set; }
	        /// <summary>
	        /// Gets and sets an image representing the recurring order suggestion on the UI.
	        /// </summary>
	        public Bitmap IconImageSmall { get; set; }
	        /// <summary>
	        /// Gets and sets a flag to indicate whether the entry is even ( true ). The UI uses this
	        /// flag to color tree entries.
	        /// </summary>
	        public bool IsEven { get; set; }
	        /// <summary>
	        /// Gets and sets the key used to track this recurring order suggestion item in the UI.
	        /// </summary>
	        public string Key { get; set; }
	        /// <summary>
	        /// Gets and sets the parent key. The UI uses the parent key to hierarchically display the
	        /// recurring order suggestions.
	        /// </summary>
	        public string ParentKey { get; set; }
	        /// <summary>
	        /// Gets and sets the title displayed for this recurring order suggestion in the UI.
	        /// </summary>
	        public string Title { get; set; }
	        /// <summary>
	        /// Gets additional information about a route suggestion.
	        /// </summary>
	        public virtual string Information
	        {
	            get
	            {
	                // This is always null here, and derived types can override it.
	                return null;
	            }
	        }
	        /// <summary>
	        /// Gets a printable representation of the array of PercentQuantitiesPerVisit
	        /// property, above. This is a comma separated list of integers.
	        /// </summary>
	        public string PercentQuantitiesPerVisitText
	        {
	            get
	            {
	                // Rows with a route show no percentages. Entity is not a data member, so this
	                // branch applies only once the UI has set it.
	                if (Entity != null)
	                {
	                    return string.Empty;
	                }
	                if (PercentQuantitiesPerVisit == null || PercentQuantitiesPerVisit.Length == 0)
	                {
	                    // A null or empty array displays as "100", the same text as the
	                    // one-element array {100}.
	                    return "100";
	                }
	                // The values are joined with no spaces, so {60, 40} gives "60,40".
	                return string.Join(",", PercentQuantitiesPerVisit);
	            }
	        }
	        /// <summary>
	        /// Gets a printable version of the DaysOfWeek property.
	        /// </summary>
	        public string LocalizedDaysOfWeek
	        {
	            get
	            {
	                // A set Entity takes precedence over the DaysOfWeek data. Without one, an
	                // unparseable DayOfWeekFlags_DaysOfWeek shows as the flags' zero value.
	                if (Entity != null)
	                {
	                    return Entity.DayOfWeek;
	                }
	                return DaysOfWeek.ToLocalizedString();
	            }
	        }
	        /// <summary>
	        /// Gets a printable version of the NumberOfWeeksInPattern property.
	        /// </summary>
	        public string NumberOfWeeksInPatternText
	        {
	            get
	            {
	                // Rows with a route leave this column blank.
	                if (Entity != null)
	                {
	                    return string.Empty;
	                }
	                // An unset value shows as "0".
	                return NumberOfWeeksInPattern.ToString();
	            }
	        }
	        /// <summary>
	        /// Gets and sets the number of stops in this suggestion.
	        /// </summary>
	        public int NumberOfStops { get; set; }


            /// <summary>
            /// The gets/sets the DaysOfWeek field.
            /// </summary>
            [DataMember]
            public DayOfWeekFlags DaysOfWeek
            {
                get
                {
                    DayOfWeekFlags result;
                    // As in RecurringOrderSuggestionInfo, a missing or unrecognized string
                    // silently yields DayOfWeekFlags' zero value.
                    System.Enum.TryParse(DayOfWeekFlags_DaysOfWeek, out result);
                    return result;
                }
                set
                {
                    // Both this and DayOfWeekFlags_DaysOfWeek are data members over one string, so
                    // whichever is deserialized later wins.
                    DayOfWeekFlags_DaysOfWeek = value.ToString();
                }
            }
        }


        /// <summary>
	    /// Represents an instance of a ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionType.
	    /// </summary>
        [DataContract(Name = "ServicePatternAnalyzerResult.ServicePatternAnalyzerExceptionType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ServicePatternAnalyzerExceptionType
        {
            /// <summary>
            /// Unknown is value 0, so ExceptionType reads Unknown whenever its string is null,
            /// empty or not recognized. EnumMember without a Value puts the name on the wire, and
            /// the string member stores names too, so renaming a member breaks both.
            /// </summary>
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            InsufficientHistory = 1,
            [EnumMember]
            CannotCreateSuggestion = 2
        }
    }
}
