/*
 * Declares the serializable data-transfer types for route results and their deltas, territory
 * results, service-time update jobs and reports, and import jobs and their results. Every private
 * field carries OptionalField and is exposed through a DataMember property whose name is the field
 * name without the Field suffix. Several enum-valued members are stored as strings and read back
 * through typed properties that parse the string on each get and write the enum name on each set,
 * so the string view and the enum view share one field. A few members are not data members and are
 * computed or filled on the client: the display groups, the day-of-week text, the localized status
 * strings and the import entity type lookup.
 */
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// One route's outcome: the action taken, optional deltas, key, identifier and version, session
    /// text and the actual and planned start times. Serializable supports field-based
    /// serialization, and DataContract supports contract serializers; each uses its own member set.
    /// </summary>
    [Serializable]
    [DataContract(Name = "RouteResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RouteResult : DataTransferObject
    {
        /// <summary>
        /// OptionalField lets field-based deserialization of a stream that lacks this field succeed
        /// and leave the field at its default. The same holds for every field in this file.
        /// </summary>
        [OptionalField]
        private string ActionType_ActionField;
        [OptionalField]
        private RouteResult.RouteDeltas DeltasField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private DateTime? PlannedStartTimeField;
        /// <summary>
        /// Raw text behind ReasonForCouldNotModify, stored in the same way as
        /// ActionType_ActionField.
        /// </summary>
        [OptionalField]
        private string RouteConstraintFlags_ReasonForCouldNotModifyField;
        [OptionalField]
        private long RouteEntityKeyField;
        [OptionalField]
        private string RouteIdentifierField;
        [OptionalField]
        private long RouteVersionField;
        /// <summary>
        /// Kept as plain text; nothing in this file parses it as a date.
        /// </summary>
        [OptionalField]
        private string SessionDateField;
        [OptionalField]
        private string SessionDescriptionField;
        /// <summary>
        /// Unlike PlannedStartTimeField, this field is not nullable, so an absent value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [OptionalField]
        private DateTime StartTimeField;

        /// <summary>
        /// Both this member and Action are data members backed by the same field, so a contract
        /// serializer emits both, and on reading, whichever it sets last decides the stored text.
        /// </summary>
        [DataMember]
        public string ActionType_Action
        {
            get { return this.ActionType_ActionField; }
            set { this.ActionType_ActionField = value; }
        }

        [DataMember]
        public RouteResult.RouteDeltas Deltas
        {
            get { return this.DeltasField; }
            set { this.DeltasField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [DataMember]
        public DateTime? PlannedStartTime
        {
            get { return this.PlannedStartTimeField; }
            set { this.PlannedStartTimeField = value; }
        }

        [DataMember]
        public string RouteConstraintFlags_ReasonForCouldNotModify
        {
            get { return this.RouteConstraintFlags_ReasonForCouldNotModifyField; }
            set { this.RouteConstraintFlags_ReasonForCouldNotModifyField = value; }
        }

        [DataMember]
        public long RouteEntityKey
        {
            get { return this.RouteEntityKeyField; }
            set { this.RouteEntityKeyField = value; }
        }

        [DataMember]
        public string RouteIdentifier
        {
            get { return this.RouteIdentifierField; }
            set { this.RouteIdentifierField = value; }
        }

        [DataMember]
        public long RouteVersion
        {
            get { return this.RouteVersionField; }
            set { this.RouteVersionField = value; }
        }

        [DataMember]
        public string SessionDate
        {
            get { return this.SessionDateField; }
            set { this.SessionDateField = value; }
        }

        [DataMember]
        public string SessionDescription
        {
            get { return this.SessionDescriptionField; }
            set { this.SessionDescriptionField = value; }
        }

        [DataMember]
        public DateTime StartTime
        {
            get { return this.StartTimeField; }
            set { this.StartTimeField = value; }
        }

        /// <summary>
        /// The member names are the wire values, since EnumMember sets no Value. Created comes
        /// first, so it is the zero value that Action returns for missing or unparseable text;
        /// reordering the members changes that fallback.
        /// </summary>
        [DataContract(Name = "RouteResult.ActionType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ActionType
        {
            [EnumMember]
            Created,
            [EnumMember]
            Modified,
            [EnumMember]
            Deleted,
            [EnumMember]
            CouldNotModify
        }

        /// <summary>
        /// On each read, the getter parses ActionType_Action case-sensitively. For example,
        /// "Deleted" gives Deleted, "2" also gives Deleted by its numeric value, and null, "" or
        /// "deleted" make TryParse fail and give the zero value, Created.
        /// </summary>
        [DataMember]
        public ActionType Action
        {
            get
            {
                ActionType retVal = ActionType.Created;

                Enum.TryParse<ActionType>(this.ActionType_Action, out retVal);

                return retVal;
            }
            set
            {
                // ToString writes the member name. A value with no matching name is written as
                // digits, which the getter's TryParse reads back to the same number.
                this.ActionType_Action = value.ToString();
            }
        }
        /// <summary>
        /// Uses the same string-backed scheme as Action. Missing or unparseable text gives the zero
        /// value of RouteConstraintFlags. A combined value's ToString is comma-separated names or a
        /// number, and Enum.TryParse accepts both, so the value survives the round trip.
        /// </summary>
        [DataMember]
        public RouteConstraintFlags ReasonForCouldNotModify
        {
            get
            {
                RouteConstraintFlags retVal = RouteConstraintFlags.None;

                Enum.TryParse<RouteConstraintFlags>(this.RouteConstraintFlags_ReasonForCouldNotModify, out retVal);

                return retVal;
            }
            set
            {
                this.RouteConstraintFlags_ReasonForCouldNotModify = value.ToString();
            }
        }

        /// <summary>
        /// These are not data members, so contract serialization skips them; they must be assigned
        /// on this side before LocalDateTimeDayOfWeek is read.
        /// </summary>
        public DateTimeDisplayGroup StartTimeDisplayGroup { get; set; }
        public DateTimeDisplayGroup PlannedStartTimeDisplayGroup { get; set; }

        //To display the day of the week of StartTimeLocalDateTime
        public string LocalDateTimeDayOfWeek
        {
            get
            {
                // Only the nullable date inside StartTimeDisplayGroup.LocalDateTime is consulted.
                // Null gives an empty string; otherwise the result is the DayOfWeek member name,
                // such as "Saturday", whatever the current culture.
                if (StartTimeDisplayGroup.LocalDateTime.DateTime != null)
                    return StartTimeDisplayGroup.LocalDateTime.DateTime.Value.DayOfWeek.ToString();
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Changes to a route: cost, distance, missed time-window duration and run time, each with
        /// a paired percentage, plus a weighted missed-window metric and two constraint sets, one
        /// for fixed and one for newly broken constraints. The two constraint sets use the same
        /// string-backed enum scheme as RouteResult.
        /// </summary>
        [Serializable]
        [DataContract(Name = "RouteResult.RouteDeltas", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class RouteDeltas : DataTransferObject
        {
            /// <summary>
            /// These values are carried as received. Nothing here computes them or checks a
            /// percentage against its absolute value.
            /// </summary>
            [OptionalField]
            private double CostField;
            [OptionalField]
            private double CostPercentageField;
            [OptionalField]
            private Distance DistanceField;
            [OptionalField]
            private double DistancePercentageField;
            /// <summary>
            /// TimeSpan fields read as TimeSpan.Zero when absent, which cannot be told apart from a
            /// real zero change.
            /// </summary>
            [OptionalField]
            private TimeSpan MissedTimeWindowDurationField;
            [OptionalField]
            private double MissedTimeWindowDurationPercentageField;
            /// <summary>
            /// Raw text behind FixedConstraints and NewlyBrokenConstraints.
            /// </summary>
            [OptionalField]
            private string RouteConstraintFlags_FixedConstraintsField;
            [OptionalField]
            private string RouteConstraintFlags_NewlyBrokenConstraintsField;
            [OptionalField]
            private TimeSpan RunTimeField;
            [OptionalField]
            private double RunTimePercentageField;
            [OptionalField]
            private double WeightedMissedTimeWindowMetricField;

            [DataMember]
            public double Cost
            {
                get { return this.CostField; }
                set { this.CostField = value; }
            }

            [DataMember]
            public double CostPercentage
            {
                get { return this.CostPercentageField; }
                set { this.CostPercentageField = value; }
            }

            [DataMember]
            public Distance Distance
            {
                get { return this.DistanceField; }
                set { this.DistanceField = value; }
            }

            [DataMember]
            public double DistancePercentage
            {
                get { return this.DistancePercentageField; }
                set { this.DistancePercentageField = value; }
            }

            [DataMember]
            public TimeSpan MissedTimeWindowDuration
            {
                get { return this.MissedTimeWindowDurationField; }
                set { this.MissedTimeWindowDurationField = value; }
            }

            [DataMember]
            public double MissedTimeWindowDurationPercentage
            {
                get { return this.MissedTimeWindowDurationPercentageField; }
                set { this.MissedTimeWindowDurationPercentageField = value; }
            }

            [DataMember]
            public string RouteConstraintFlags_FixedConstraints
            {
                get { return this.RouteConstraintFlags_FixedConstraintsField; }
                set { this.RouteConstraintFlags_FixedConstraintsField = value; }
            }

            [DataMember]
            public string RouteConstraintFlags_NewlyBrokenConstraints
            {
                get { return this.RouteConstraintFlags_NewlyBrokenConstraintsField; }
                set { this.RouteConstraintFlags_NewlyBrokenConstraintsField = value; }
            }

            [DataMember]
            public TimeSpan RunTime
            {
                get { return this.RunTimeField; }
                set { this.RunTimeField = value; }
            }

            [DataMember]
            public double RunTimePercentage
            {
                get { return this.RunTimePercentageField; }
                set { this.RunTimePercentageField = value; }
            }

            [DataMember]
            public double WeightedMissedTimeWindowMetric
            {
                get { return this.WeightedMissedTimeWindowMetricField; }
                set { this.WeightedMissedTimeWindowMetricField = value; }
            }

            /// <summary>
            /// Parses the raw text on each read. Null or unparseable text gives the zero value of
            /// RouteConstraintFlags, and setting writes ToString output, which TryParse reads back.
            /// </summary>
            [DataMember]
            public RouteConstraintFlags FixedConstraints
            {
                get
                {
                    RouteConstraintFlags retVal = RouteConstraintFlags.None;

                    Enum.TryParse<RouteConstraintFlags>(this.RouteConstraintFlags_FixedConstraints, out retVal);

                    return retVal;
                }
                set
                {
                    this.RouteConstraintFlags_FixedConstraints = value.ToString();
                }
            }

            /// <summary>
            /// Works the same way as FixedConstraints, but over its own separate string, so the two
            /// flag sets never share storage.
            /// </summary>
            [DataMember]
            public RouteConstraintFlags NewlyBrokenConstraints
            {
                get
                {
                    RouteConstraintFlags retVal = RouteConstraintFlags.None;

                    Enum.TryParse<RouteConstraintFlags>(this.RouteConstraintFlags_NewlyBrokenConstraints, out retVal);

                    return retVal;
                }
                set
                {
                    this.RouteConstraintFlags_NewlyBrokenConstraints = value.ToString();
                }
            }
        }
    }

    /// <summary>
    /// A territory's key and deltas, with no string-backed enums and no computed members.
    /// </summary>
    [Serializable]
    [DataContract(Name = "TerritoryResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class TerritoryResult : DataTransferObject
    {
        [OptionalField]
        private TerritoryDeltas DeltasField;
        [OptionalField]
        private long TerritoryEntityKeyField;

        [DataMember]
        public TerritoryDeltas Deltas
        {
            get { return this.DeltasField; }
            set { this.DeltasField = value; }
        }

        [DataMember]
        public long TerritoryEntityKey
        {
            get { return this.TerritoryEntityKeyField; }
            set { this.TerritoryEntityKeyField = value; }
        }
    }

    /// <summary>
    /// A JobInfo with a double progress value and a service-time report. ImportJobInfo holds
    /// progress as decimal, so code that moves progress between the two job kinds must convert.
    /// </summary>
    [Serializable]
    [DataContract(Name = "UpdateServiceTimeJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class UpdateServiceTimeJobInfo : JobInfo
    {
        [OptionalField]
        private double PercentCompleteField;
        [OptionalField]
        private ServiceTimeUpdateReport ResultField;

        [DataMember]
        public double PercentComplete
        {
            get { return this.PercentCompleteField; }
            set { this.PercentCompleteField = value; }
        }

        [DataMember]
        public ServiceTimeUpdateReport Result
        {
            get { return this.ResultField; }
            set { this.ResultField = value; }
        }
    }

    /// <summary>
    /// The result of a service-time update run: a count of items evaluated, one Record per
    /// evaluated item, and a byte report that nothing in this file reads or interprets.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ServiceTimeUpdateReport", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceTimeUpdateReport : DataTransferObject
    {
        /// <summary>
        /// Stored independently of Records; nothing here ties this count to the array length, and
        /// the array may be null when absent.
        /// </summary>
        [OptionalField]
        private int NumItemsEvaluatedField;
        [OptionalField]
        private ServiceTimeUpdateReport.Record[] RecordsField;
        [OptionalField]
        private byte[] ReportField;

        [DataMember]
        public int NumItemsEvaluated
        {
            get { return this.NumItemsEvaluatedField; }
            set { this.NumItemsEvaluatedField = value; }
        }

        [DataMember]
        public ServiceTimeUpdateReport.Record[] Records
        {
            get { return this.RecordsField; }
            set { this.RecordsField = value; }
        }

        [DataMember]
        public byte[] Report
        {
            get { return this.ReportField; }
            set { this.ReportField = value; }
        }

        /// <summary>
        /// None comes first, so it is the zero value that Status returns for missing or unparseable
        /// text.
        /// </summary>
        [DataContract(Name = "ServiceTimeUpdateReport.ErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ErrorCode
        {
            [EnumMember]
            None,
            [EnumMember]
            NotFound,
            [EnumMember]
            Stale,
            [EnumMember]
            Unexpected
        }

        /// <summary>
        /// NotEvaluated comes first, so it is the zero value that UpdateStatus falls back to. The
        /// trailing comma after the last member has no effect.
        /// </summary>
        [DataContract(Name = "ServiceTimeUpdateReport.RejectCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum RejectCode
        {
            [EnumMember]
            NotEvaluated,
            [EnumMember]
            Accepted,
            [EnumMember]
            MinimumDeliveriesNotMet,
            [EnumMember]
            OutsideVariance,
            [EnumMember]
            MinimumPercentDeliveriesNotMet,
            [EnumMember]
            InsufficientData,
            [EnumMember]
            NegativeVariableTimeWrongBulkThreshold,
        }

        /// <summary>
        /// One location's service-time evaluation: delivery counts, previous and computed fixed and
        /// variable times, their percent changes, flags, categories, and the error and update
        /// status, both stored as strings.
        /// </summary>
        [Serializable]
        [DataContract(Name = "ServiceTimeUpdateReport.Record", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class Record : DataTransferObject
        {
            /// <summary>
            /// AcceptedDeliveries, TotalDeliveries and PercentAcceptedDeliveries are each stored
            /// separately; no code here derives one from another or checks them against each other.
            /// </summary>
            [OptionalField]
            private int AcceptedDeliveriesField;
            [OptionalField]
            private bool BulkField;
            [OptionalField]
            private TimeSpan ComputedFixedTimeField;
            [OptionalField]
            private TimeSpan ComputedVariableTimeField;
            [OptionalField]
            private string DescriptionField;
            [OptionalField]
            private double FixedTimePercentChangeField;
            [OptionalField]
            private bool HelperField;
            [OptionalField]
            private string IdentifierField;
            [OptionalField]
            private LocationCategory LocationCategoryField;
            [OptionalField]
            private long LocationEntityKeyField;
            [OptionalField]
            private double PercentAcceptedDeliveriesField;
            [OptionalField]
            private TimeSpan PreviousFixedTimeField;
            [OptionalField]
            private TimeSpan PreviousVariableTimeField;
            [OptionalField]
            private ServiceLocationCategory ServiceLocationCategoryField;
            /// <summary>
            /// Raw text behind Status and UpdateStatus respectively.
            /// </summary>
            [OptionalField]
            private string ServiceTimeUpdateReport_ErrorCode_StatusField;
            [OptionalField]
            private string ServiceTimeUpdateReport_RejectCode_UpdateStatusField;
            [OptionalField]
            private int TotalDeliveriesField;
            [OptionalField]
            private double VariableTimePercentChangeField;

            [DataMember]
            public int AcceptedDeliveries
            {
                get { return this.AcceptedDeliveriesField; }
                set { this.AcceptedDeliveriesField = value; }
            }

            [DataMember]
            public bool Bulk
            {
                get { return this.BulkField; }
                set { this.BulkField = value; }
            }

            [DataMember]
            public TimeSpan ComputedFixedTime
            {
                get { return this.ComputedFixedTimeField; }
                set { this.ComputedFixedTimeField = value; }
            }

            [DataMember]
            public TimeSpan ComputedVariableTime
            {
                get { return this.ComputedVariableTimeField; }
                set { this.ComputedVariableTimeField = value; }
            }

            [DataMember]
            public string Description
            {
                get { return this.DescriptionField; }
                set { this.DescriptionField = value; }
            }

            [DataMember]
            public double FixedTimePercentChange
            {
                get { return this.FixedTimePercentChangeField; }
                set { this.FixedTimePercentChangeField = value; }
            }

            [DataMember]
            public bool Helper
            {
                get { return this.HelperField; }
                set { this.HelperField = value; }
            }

            [DataMember]
            public string Identifier
            {
                get { return this.IdentifierField; }
                set { this.IdentifierField = value; }
            }

            [DataMember]
            public LocationCategory LocationCategory
            {
                get { return this.LocationCategoryField; }
                set { this.LocationCategoryField = value; }
            }

            [DataMember]
            public long LocationEntityKey
            {
                get { return this.LocationEntityKeyField; }
                set { this.LocationEntityKeyField = value; }
            }

            [DataMember]
            public double PercentAcceptedDeliveries
            {
                get { return this.PercentAcceptedDeliveriesField; }
                set { this.PercentAcceptedDeliveriesField = value; }
            }

            [DataMember]
            public TimeSpan PreviousFixedTime
            {
                get { return this.PreviousFixedTimeField; }
                set { this.PreviousFixedTimeField = value; }
            }

            [DataMember]
            public TimeSpan PreviousVariableTime
            {
                get { return this.PreviousVariableTimeField; }
                set { this.PreviousVariableTimeField = value; }
            }

            [DataMember]
            public ServiceLocationCategory ServiceLocationCategory
            {
                get { return this.ServiceLocationCategoryField; }
                set { this.ServiceLocationCategoryField = value; }
            }

            [DataMember]
            public string ServiceTimeUpdateReport_ErrorCode_Status
            {
                get { return this.ServiceTimeUpdateReport_ErrorCode_StatusField; }
                set { this.ServiceTimeUpdateReport_ErrorCode_StatusField = value; }
            }

            [DataMember]
            public string ServiceTimeUpdateReport_RejectCode_UpdateStatus
            {
                get { return this.ServiceTimeUpdateReport_RejectCode_UpdateStatusField; }
                set { this.ServiceTimeUpdateReport_RejectCode_UpdateStatusField = value; }
            }

            [DataMember]
            public int TotalDeliveries
            {
                get { return this.TotalDeliveriesField; }
                set { this.TotalDeliveriesField = value; }
            }

            [DataMember]
            public double VariableTimePercentChange
            {
                get { return this.VariableTimePercentChangeField; }
                set { this.VariableTimePercentChangeField = value; }
            }

            /// <summary>
            /// Computed on each read by passing UpdateStatus to the RejectCode extension. It is not
            /// a data member, so it is never serialized, and unparseable status text yields the
            /// localized text for NotEvaluated.
            /// </summary>
            public string LocalizedUpdateStatus
            {
                get
                {
                    return ServiceTimeUpdateReportRejectCodeExtensions.ToLocalizedString(this.UpdateStatus);
                }
            }
            /// <summary>
            /// Computed on each read from Status through the ErrorCode extension. It is not
            /// serialized, and unparseable text yields the localized text for None.
            /// </summary>
            public string LocalizedErrorCode
            {
                get
                {
                    return ServiceTimeUpdateReportErrorCodeExtensions.ToLocalizedString(this.Status);
                }
            }

            /// <summary>
            /// Parses the stored text case-sensitively on each read. For example, "Stale" gives
            /// Stale, while null, "" or "stale" give the zero value, None.
            /// </summary>
            [DataMember]
            public ServiceTimeUpdateReport.ErrorCode Status
            {
                get
                {
                    ServiceTimeUpdateReport.ErrorCode retVal = ServiceTimeUpdateReport.ErrorCode.None;

                    Enum.TryParse<ServiceTimeUpdateReport.ErrorCode>(this.ServiceTimeUpdateReport_ErrorCode_Status, out retVal);

                    return retVal;
                }
                set
                {
                    this.ServiceTimeUpdateReport_ErrorCode_Status = value.ToString();
                }
            }

            /// <summary>
            /// Parses on each read. For example, "OutsideVariance" gives OutsideVariance, and null
            /// or unknown text gives NotEvaluated. Setting writes the member name.
            /// </summary>
            [DataMember]
            public ServiceTimeUpdateReport.RejectCode UpdateStatus
            {
                get
                {
                    ServiceTimeUpdateReport.RejectCode retVal = ServiceTimeUpdateReport.RejectCode.NotEvaluated;

                    Enum.TryParse<ServiceTimeUpdateReport.RejectCode>(this.ServiceTimeUpdateReport_RejectCode_UpdateStatus, out retVal);

                    return retVal;
                }
                set
                {
                    this.ServiceTimeUpdateReport_RejectCode_UpdateStatus = value.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Import job progress: overall and per-stage percentages as decimal, the current stage stored
    /// as text, and the ImportResult.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ImportJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportJobInfo : JobInfo
    {
        /// <summary>
        /// Raw text behind Stage.
        /// </summary>
        [OptionalField]
        private string ImportStage_StageField;
        [OptionalField]
        private decimal OverallPercentCompleteField;
        [OptionalField]
        private ImportResult ResultField;
        [OptionalField]
        private decimal StagePercentCompleteField;

        [DataMember]
        public string ImportStage_Stage
        {
            get { return this.ImportStage_StageField; }
            set { this.ImportStage_StageField = value; }
        }

        [DataMember]
        public decimal OverallPercentComplete
        {
            get { return this.OverallPercentCompleteField; }
            set { this.OverallPercentCompleteField = value; }
        }

        [DataMember]
        public ImportResult Result
        {
            get { return this.ResultField; }
            set { this.ResultField = value; }
        }

        [DataMember]
        public decimal StagePercentComplete
        {
            get { return this.StagePercentCompleteField; }
            set { this.StagePercentCompleteField = value; }
        }

        /// <summary>
        /// Maps Result.Name to a type whose full name is built from DomainEntity's namespace plus a
        /// simple type name. For example, a Name equal to "ImportOrderInfo" yields the Order type
        /// from that namespace, and any other Name such as "Depot" is appended as is. Type.GetType
        /// with a name that is not assembly-qualified searches only the calling assembly and the
        /// core library, and returns null when no type matches.
        /// </summary>
        public Type GetEntityType()
        {
                // Compares against simple type names without a namespace. The two import-info
                // names are redirected to Order and RecurringOrder; every other name is used
                // directly.
                if (this.Result.Name == typeof(ImportOrderInfo).Name)
                    return Type.GetType(typeof(DomainEntity).Namespace + "." + typeof(Order).Name);

                else if (this.Result.Name == typeof(ImportRecurringOrderInfo).Name)
                    return Type.GetType(typeof(DomainEntity).Namespace + "." + typeof(RecurringOrder).Name);

                else
                    return Type.GetType(typeof(DomainEntity).Namespace + "." + this.Result.Name);
        }
        /// <summary>
        /// Same string-backed scheme as the other enum views. Null or unrecognized text gives
        /// ImportStage's zero value, because Enum.TryParse assigns that value to its out argument
        /// on failure.
        /// </summary>
        [DataMember]
        public ImportStage Stage
        {
            get
            {
                ImportStage retVal = ImportStage.Unknown;

                Enum.TryParse<ImportStage>(this.ImportStage_Stage, out retVal);

                return retVal;
            }
            set
            {
                this.ImportStage_Stage = value.ToString();
            }
        }
    }

    /// <summary>
    /// Counters for one import, named by Name: raw, parsed, submitted and transferred totals;
    /// records marked for add, update and delete; records actually added, updated and deleted; plus
    /// per-entity results and a detail object.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ImportResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportResult : DataTransferObject
    {
        [OptionalField]
        private ImportEntityResult[] ImportEntityResultsField;
        [OptionalField]
        private ImportResultDetail ImportResultDetailField;
        /// <summary>
        /// GetEntityType reads this field, so it must hold either a simple type name from
        /// DomainEntity's namespace or one of the two import-info type names.
        /// </summary>
        [OptionalField]
        private string NameField;
        /// <summary>
        /// Every counter defaults to zero when absent. No code here enforces any relation between
        /// the counters, such as added not exceeding marked for add.
        /// </summary>
        [OptionalField]
        private long RawRecordsField;
        [OptionalField]
        private long RecordsAddedField;
        [OptionalField]
        private long RecordsDeletedField;
        [OptionalField]
        private long RecordsMarkedForAddField;
        [OptionalField]
        private long RecordsMarkedForDeleteField;
        [OptionalField]
        private long RecordsMarkedForUpdateField;
        [OptionalField]
        private long RecordsUpdatedField;
        [OptionalField]
        private long TotalRecordsParsedField;
        [OptionalField]
        private long TotalRecordsSubmittedField;
        [OptionalField]
        private long TotalRecordsTransferredField;

        [DataMember]
        public ImportEntityResult[] ImportEntityResults
        {
            get { return this.ImportEntityResultsField; }
            set { this.ImportEntityResultsField = value; }
        }

        [DataMember]
        public ImportResultDetail ImportResultDetail
        {
            get { return this.ImportResultDetailField; }
            set { this.ImportResultDetailField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [DataMember]
        public long RawRecords
        {
            get { return this.RawRecordsField; }
            set { this.RawRecordsField = value; }
        }

        [DataMember]
        public long RecordsAdded
        {
            get { return this.RecordsAddedField; }
            set { this.RecordsAddedField = value; }
        }

        [DataMember]
        public long RecordsDeleted
        {
            get { return this.RecordsDeletedField; }
            set { this.RecordsDeletedField = value; }
        }

        [DataMember]
        public long RecordsMarkedForAdd
        {
            get { return this.RecordsMarkedForAddField; }
            set { this.RecordsMarkedForAddField = value; }
        }

        [DataMember]
        public long RecordsMarkedForDelete
        {
            get { return this.RecordsMarkedForDeleteField; }
            set { this.RecordsMarkedForDeleteField = value; }
        }

        [DataMember]
        public long RecordsMarkedForUpdate
        {
            get { return this.RecordsMarkedForUpdateField; }
            set { this.RecordsMarkedForUpdateField = value; }
        }

        [DataMember]
        public long RecordsUpdated
        {
            get { return this.RecordsUpdatedField; }
            set { this.RecordsUpdatedField = value; }
        }

        [DataMember]
        public long TotalRecordsParsed
        {
            get { return this.TotalRecordsParsedField; }
            set { this.TotalRecordsParsedField = value; }
        }

        [DataMember]
        public long TotalRecordsSubmitted
        {
            get { return this.TotalRecordsSubmittedField; }
            set { this.TotalRecordsSubmittedField = value; }
        }

        [DataMember]
        public long TotalRecordsTransferred
        {
            get { return this.TotalRecordsTransferredField; }
            set { this.TotalRecordsTransferredField = value; }
        }
    }
}
