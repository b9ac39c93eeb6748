namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents information about an <see cref="UpdateStrategicPlanningSessionCacheJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateStrategicPlanningSessionCacheJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class UpdateStrategicPlanningSessionCacheJobInfo : JobInfo
    {
        /// <summary>
        /// Gets or sets the percent complete of this job.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        /// <summary>
        /// Gets or sets the current stage of this job.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string UpdateStrategicPlanningSessionCacheStage_StageField;

        /// <summary>
        /// Gets or sets the percent complete of this job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete
        {
            get
            {
                return PercentCompleteField;
            }
            set
            {
                PercentCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets the current stage of this job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateStrategicPlanningSessionCacheStage_Stage
        {
            get
            {
                return UpdateStrategicPlanningSessionCacheStage_StageField;
            }
            set
            {
                UpdateStrategicPlanningSessionCacheStage_StageField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the progress of this job is displayed.
        /// </summary>
        public bool DisplayProgress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes are being saved.
        /// </summary>
        public bool IsSavingChanges
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the context in which this job was started.
        /// </summary>
        public UpdateStrategicPlanningSessionCacheJobInfo.JobContext Context
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the session this job applies to.
        /// </summary>
        public StrategicRoutingSession Session
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the current stage of this job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateStrategicPlanningSessionCacheStage Stage
        {
            get
            {
                UpdateStrategicPlanningSessionCacheStage result;
                System.Enum.TryParse(UpdateStrategicPlanningSessionCacheStage_Stage, out result);
                return result;
            }
            set
            {
                UpdateStrategicPlanningSessionCacheStage_Stage = value.ToString();
            }
        }

        /// <summary>
        /// Specifies the context in which the job was started.
        /// </summary>
        public enum JobContext
        {
            Save = 0,
            Revert = 1,
            ChangeSession = 2,
            SingleItemRefresh = 3,
            VALIDATE_INSERT = 4,
            LoadingDataTree = 5,
            ImportProcessCompletion = 6,
            EndModification = 7,
            EndSession = 8,
            SaveFromPlanning = 9,
            Transferred = 10,
        }
    }

    /// <summary>
    /// Represents information about a <see cref="SuggestTerritoryJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuggestTerritoryJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class SuggestTerritoryJobInfo : JobInfo
    {
        /// <summary>
        /// Gets or sets the result of the suggest territory job.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private SuggestTerritoryResult ResultField;

        /// <summary>
        /// Gets or sets the result of the suggest territory job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuggestTerritoryResult Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
            }
        }
    }

    /// <summary>
    /// Represents the result of a suggest territory analysis.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuggestTerritoryResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class SuggestTerritoryResult : DataTransferObject
    {
        /// <summary>
        /// Gets or sets the percent completion of the analysis.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        /// <summary>
        /// Gets or sets the <see cref="RouteConstraintFlags"/> encountered as a string.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string RouteConstraintFlags_ConstraintsEncounteredField;

        /// <summary>
        /// Gets or sets the suggestions the analysis provided.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.SuggestTerritoryResult.Suggestion[] SuggestionsField;

        /// <summary>
        /// Gets or sets the percent completion of the analysis.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete
        {
            get
            {
                return PercentCompleteField;
            }

            set
            {
                PercentCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="RouteConstraintFlags"/> encountered as a string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteConstraintFlags_ConstraintsEncountered
        {
            get
            {
                return RouteConstraintFlags_ConstraintsEncounteredField;
            }

            set
            {
                RouteConstraintFlags_ConstraintsEncounteredField = value;
            }
        }

        /// <summary>
        /// Gets the constraints encountered if this job determined territories needed to be changed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                RouteConstraintFlags result;
                System.Enum.TryParse(RouteConstraintFlags_ConstraintsEncountered, out result);
                return result;
            }

            set
            {
                RouteConstraintFlags_ConstraintsEncountered = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the suggestions the analysis provided.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestTerritoryResult.Suggestion[] Suggestions
        {
            get
            {
                return SuggestionsField;
            }

            set
            {
                SuggestionsField = value;
            }
        }

        /// <summary>
        /// Represents a single suggestion from a suggest territory analysis.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="SuggestTerritoryResult.Suggestion", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.SerializableAttribute()]
        public class Suggestion : DataTransferObject
        {
            /// <summary>
            /// Gets or sets the estimated impact for this <see cref="Suggestion"/>.
            /// </summary>
            [System.Runtime.Serialization.OptionalField()]
            private TerritoryDeltas ImpactField;

            /// <summary>
            /// Gets or sets the placements for the ServicePatternEntity indicated by this <see cref="Suggestion"/>.
            /// </summary>
            [System.Runtime.Serialization.OptionalField()]
            private DailyStopPosition[] RoutePlacementsField;

            /// <summary>
            /// Gets or sets the score of this <see cref="Suggestion"/>.
            /// </summary>
            [System.Runtime.Serialization.OptionalField()]
            private long ScoreField;

            /// <summary>
            /// Gets or sets the <see cref="Fenrario.Apex.Client.Common.Core.Models.ServicePatternEntity"/> key for a job with a new <see cref="Fenrario.Apex.Client.Common.Core.Models.ServicePatternEntity"/>.
            /// </summary>
            [System.Runtime.Serialization.OptionalField()]
            private System.Nullable<long> ServicePatternEntityKeyField;

            /// <summary>
            /// Gets or sets the <see cref="Fenrario.Apex.Client.Common.Core.Models.TerritoryEntity"/> key for this suggestion.
            /// </summary>
            [System.Runtime.Serialization.OptionalField()]
            private long TerritoryEntityKeyField;

            /// <summary>
            /// Gets or sets the estimated impact for this <see cref="Suggestion"/>.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public TerritoryDeltas Impact
            {
                get
                {
                    return ImpactField;
                }

                set
                {
                    ImpactField = value;
                }
            }

            /// <summary>
            /// Gets or sets the placements for the ServicePatternEntity indicated by this <see cref="Suggestion"/>.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public DailyStopPosition[] RoutePlacements
            {
                get
                {
                    return RoutePlacementsField;
                }

                set
                {
                    RoutePlacementsField = value;
                }
            }

            /// <summary>
            /// Gets or sets the score of this <see cref="Suggestion"/>.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long Score
            {
                get
                {
                    return ScoreField;
                }

                set
                {
                    ScoreField = value;
                }
            }

            /// <summary>
            /// Gets or sets the <see cref="Fenrario.Apex.Client.Common.Core.Models.ServicePatternEntity"/> key for a job with a new <see cref="Fenrario.Apex.Client.Common.Core.Models.ServicePatternEntity"/>.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> ServicePatternEntityKey
            {
                get
                {
                    return ServicePatternEntityKeyField;
                }

                set
                {
                    ServicePatternEntityKeyField = value;
                }
            }

            /// <summary>
            /// Gets or sets the <see cref="Fenrario.Apex.Client.Common.Core.Models.TerritoryEntity"/> key for this suggestion.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long TerritoryEntityKey
            {
                get
                {
                    return TerritoryEntityKeyField;
                }

                set
                {
                    TerritoryEntityKeyField = value;
                }
            }
        }
    }

    /// <summary>
    /// Represents the impact of a territory change.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TerritoryDeltas", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class TerritoryDeltas : DataTransferObject
    {
        /// <summary>
        /// Gets or sets the cost impact of the associated <see cref="TerritoryEntity"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private double CostField;

        /// <summary>
        /// Gets or sets the distance impact of the associated <see cref="TerritoryEntity"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Base.Measurement.Distance DistanceField;

        /// <summary>
        /// Gets or sets the run time impact of the associated <see cref="TerritoryEntity"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan RunTimeField;

        /// <summary>
        /// Gets or sets the cost impact of the associated <see cref="TerritoryEntity"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Cost
        {
            get
            {
                return CostField;
            }

            set
            {
                CostField = value;
            }
        }

        /// <summary>
        /// Gets or sets the distance impact of the associated <see cref="TerritoryEntity"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.Distance Distance
        {
            get
            {
                return DistanceField;
            }

            set
            {
                DistanceField = value;
            }
        }

        /// <summary>
        /// Gets or sets the run time impact of the associated <see cref="TerritoryEntity"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan RunTime
        {
            get
            {
                return RunTimeField;
            }

            set
            {
                RunTimeField = value;
            }
        }
    }

    /// <summary>
    /// Represents a suggested position within a <see cref="ServicePatternEntity"/>'s routes.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DailyStopPosition", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class DailyStopPosition : DataTransferObject
    {
        /// <summary>
        /// Gets or sets the index of the <see cref="PlannedLocationEntity"/> being indicated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int AtStopIndexField;

        /// <summary>
        /// Gets or sets the start date of the <see cref="DailyRouteEntity"/> being indicated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime RouteStartDateField;

        /// <summary>
        /// Gets or sets the index of the <see cref="PlannedLocationEntity"/> being indicated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AtStopIndex
        {
            get
            {
                return AtStopIndexField;
            }

            set
            {
                AtStopIndexField = value;
            }
        }

        /// <summary>
        /// Gets or sets the start date of the <see cref="DailyRouteEntity"/> being indicated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RouteStartDate
        {
            get
            {
                return RouteStartDateField;
            }

            set
            {
                RouteStartDateField = value;
            }
        }
    }

    /// <summary>
    /// Represents the information about an <see cref="UpdateDailyRoutesJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateDailyRoutesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class UpdateDailyRoutesJobInfo : JobInfo
    {
        /// <summary>
        /// Gets or sets the result of this <see cref="UpdateDailyRoutesJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private UpdateDailyRoutesJobResult ResultField;

        /// <summary>
        /// Gets or sets the result of this <see cref="UpdateDailyRoutesJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateDailyRoutesJobResult Result
        {
            get
            {
                return ResultField;
            }
            set
            {
                ResultField = value;
            }
        }
    }

    /// <summary>
    /// Represents the results of an <see cref="UpdateDailyRoutesJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateDailyRoutesJobResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class UpdateDailyRoutesJobResult : DataTransferObject
    {
        /// <summary>
        /// Gets or sets the errors that occurred during the <see cref="UpdateDailyRoutesJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private UpdateDailyRoutesJobError[] ErrorsField;

        /// <summary>
        /// Gets or sets the percent complete of the <see cref="UpdateDailyRoutesJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        /// <summary>
        /// Gets or sets the number of <see cref="DailyRoute"/>s that could not be generated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int RoutesFailedField;

        /// <summary>
        /// Gets or sets the number of <see cref="DailyRoute"/>s that have been processed.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int RoutesProcessedField;

        /// <summary>
        /// Gets or sets the total number of <see cref="DailyRoute"/>s that are being generated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int RoutesTotalField;

        /// <summary>
        /// Gets or sets the entity keys for Unassigned Unrouted orders are not getting service dates updated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private long[] UnassignedAndUnroutedOrderFailedEntityKeysField;

        /// <summary>
        /// Gets or sets the number of Unassigned Unrouted <see cref="DailyOrder"/>s that are not getting service dates updated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int UnassignedAndUnroutedOrdersFailedField;

        /// <summary>
        /// Gets or sets the total number of Unassigned Unrouted <see cref="DailyOrder"/>s that should be updated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int UnassignedAndUnroutedOrdersProcessedField;

        /// <summary>
        /// Gets or sets the total number of Unassigned Unrouted <see cref="DailyOrder"/>s in the plan.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int UnassignedAndUnroutedOrdersTotalField;

        /// <summary>
        /// Gets or sets the errors that occurred during the <see cref="UpdateDailyRoutesJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateDailyRoutesJobError[] Errors
        {
            get
            {
                return ErrorsField;
            }
            set
            {
                ErrorsField = value;
            }
        }

        /// <summary>
        /// Gets or sets the percent complete of the <see cref="UpdateDailyRoutesJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete
        {
            get
            {
                return PercentCompleteField;
            }
            set
            {
                PercentCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of <see cref="DailyRoute"/>s that could not be generated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesFailed
        {
            get
            {
                return RoutesFailedField;
            }
            set
            {
                RoutesFailedField = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of <see cref="DailyRoute"/>s that have been processed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesProcessed
        {
            get
            {
                return RoutesProcessedField;
            }
            set
            {
                RoutesProcessedField = value;
            }
        }

        /// <summary>
        /// Gets or sets the total number of <see cref="DailyRoute"/>s that are being generated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesTotal
        {
            get
            {
                return RoutesTotalField;
            }
            set
            {
                RoutesTotalField = value;
            }
        }

        /// <summary>
        /// Gets or sets the entity keys for Unassigned Unrouted orders are not getting service dates updated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] UnassignedAndUnroutedOrderFailedEntityKeys
        {
            get
            {
                return UnassignedAndUnroutedOrderFailedEntityKeysField;
            }
            set
            {
                UnassignedAndUnroutedOrderFailedEntityKeysField = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of Unassigned Unrouted <see cref="DailyOrder"/>s that are not getting service dates updated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UnassignedAndUnroutedOrdersFailed
        {
            get
            {
                return UnassignedAndUnroutedOrdersFailedField;
            }
            set
            {
                UnassignedAndUnroutedOrdersFailedField = value;
            }
        }

        /// <summary>
        /// Gets or sets the total number of Unassigned Unrouted <see cref="DailyOrder"/>s that should be updated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UnassignedAndUnroutedOrdersProcessed
        {
            get
            {
                return UnassignedAndUnroutedOrdersProcessedField;
            }
            set
            {
                UnassignedAndUnroutedOrdersProcessedField = value;
            }
        }

        /// <summary>
        /// Gets or sets the total number of Unassigned Unrouted <see cref="DailyOrder"/>s in the plan.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UnassignedAndUnroutedOrdersTotal
        {
            get
            {
                return UnassignedAndUnroutedOrdersTotalField;
            }
            set
            {
                UnassignedAndUnroutedOrdersTotalField = value;
            }
        }
    }

    /// <summary>
    /// Represents an error that occurs during an <see cref="UpdateDailyRoutesJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateDailyRoutesJobError", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class UpdateDailyRoutesJobError : DataTransferObject
    {
        /// <summary>
        /// Gets or sets the ConflictIdentifier for the route that was not able to be generated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string ConflictIdentifierField;

        /// <summary>
        /// Gets or sets the RouteIdentifier for the route that was not able to be generated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string RouteIdentifierField;

        /// <summary>
        /// Gets or sets the error type as a string.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string UpdateDailyRoutesJobErrorCode_ErrorCodeField;

        /// <summary>
        /// Gets or sets the ConflictIdentifier for the route that was not able to be generated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConflictIdentifier
        {
            get
            {
                return ConflictIdentifierField;
            }

            set
            {
                ConflictIdentifierField = value;
            }
        }

        /// <summary>
        /// Gets or sets the RouteIdentifier for the route that was not able to be generated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier
        {
            get
            {
                return RouteIdentifierField;
            }

            set
            {
                RouteIdentifierField = value;
            }
        }

        /// <summary>
        /// Gets or sets the error type as a string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateDailyRoutesJobErrorCode_ErrorCode
        {
            get
            {
                return UpdateDailyRoutesJobErrorCode_ErrorCodeField;
            }

            set
            {
                UpdateDailyRoutesJobErrorCode_ErrorCodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets the error code indicating the type of error that occurred.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateDailyRoutesJobErrorCode ErrorCode
        {
            get
            {
                UpdateDailyRoutesJobErrorCode result;
                System.Enum.TryParse(UpdateDailyRoutesJobErrorCode_ErrorCode, out result);
                return result;
            }

            set
            {
                UpdateDailyRoutesJobErrorCode_ErrorCode = value.ToString();
            }
        }
    }

    /// <summary>
    /// Represents information about an <see cref="AttachCustomerJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttachCustomerJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class AttachCustomerJobInfo : JobInfo
    {
        /// <summary>
        /// Gets or sets the current stage of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string AttachCustomerStage_StageField;

        /// <summary>
        /// Gets or sets the overall percentage complete of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private decimal OverallPercentCompleteField;

        /// <summary>
        /// Gets or sets the result of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private AttachCustomerResult ResultField;

        /// <summary>
        /// Gets or sets the percent complete of the current <see cref="Stage"/>.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private decimal StagePercentCompleteField;

        /// <summary>
        /// Gets or sets the current stage of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttachCustomerStage_Stage
        {
            get
            {
                return AttachCustomerStage_StageField;
            }

            set
            {
                AttachCustomerStage_StageField = value;
            }
        }

        /// <summary>
        /// Gets or sets the overall percentage complete of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverallPercentComplete
        {
            get
            {
                return OverallPercentCompleteField;
            }

            set
            {
                OverallPercentCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets the result of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttachCustomerResult Result
        {
            get
            {
                return ResultField;
            }

            set
            {
                ResultField = value;
            }
        }

        /// <summary>
        /// Gets or sets the percent complete of the current <see cref="Stage"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StagePercentComplete
        {
            get
            {
                return StagePercentCompleteField;
            }

            set
            {
                StagePercentCompleteField = value;
            }
        }

        /// <summary>
        /// Gets the current stage of the <see cref="AttachCustomerJobInfo"/>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttachCustomerStage Stage
        {
            get
            {
                AttachCustomerStage result;
                System.Enum.TryParse(AttachCustomerStage_Stage, out result);
                return result;
            }

            set
            {
                AttachCustomerStage_Stage = value.ToString();
            }
        }
    }

    /// <summary>
    /// Represents the result of an <see cref="AttachCustomerJobInfo"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttachCustomerResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class AttachCustomerResult : DataTransferObject
    {
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="AttachCustomerJobInfo"/> completed.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerAttachCompleteField;

        /// <summary>
        /// Gets or sets a value indicating whether the customer is attached.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerAttachedField;

        /// <summary>
        /// Gets or sets a value indicating whether the databases have been staged.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerDataStagedField;

        /// <summary>
        /// Gets or sets a value indicating whether the master database has been restored.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerDatabaseRestoredField;

        /// <summary>
        /// Gets or sets the <see cref="CustomerEntity"/> key associated with the current database.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private long CustomerEntityKeyField;

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="AttachCustomerJobInfo"/> completed for the failover databases.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerFailoverAttachCompleteField;

        /// <summary>
        /// Gets or sets a value indicating whether the customer is attached in the failover server.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerFailoverAttachedField;

        /// <summary>
        /// Gets or sets a value indicating whether the failover databases have been restored.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerFailoverDatabaseRestoredField;

        /// <summary>
        /// Gets or sets a value indicating whether the initial data has been populated.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerInitialDataPopulatedField;

        /// <summary>
        /// Gets or sets a value indicating whether the map edits have been staged.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerMapEditsStagedField;

        /// <summary>
        /// Gets or sets a value indicating whether the databases have completed mirroring.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomerMirroringCompleteField;

        /// <summary>
        /// Gets or sets the encountered error during the job.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.SaveErrorInfo ErrorField;

        /// <summary>
        /// Gets or sets a collection of warnings from this job.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string[] WarningsField;

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="AttachCustomerJobInfo"/> completed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerAttachComplete
        {
            get
            {
                return CustomerAttachCompleteField;
            }

            set
            {
                CustomerAttachCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the customer is attached.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerAttached
        {
            get
            {
                return CustomerAttachedField;
            }

            set
            {
                CustomerAttachedField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the databases have been staged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerDataStaged
        {
            get
            {
                return CustomerDataStagedField;
            }

            set
            {
                CustomerDataStagedField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the master database has been restored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerDatabaseRestored
        {
            get
            {
                return CustomerDatabaseRestoredField;
            }

            set
            {
                CustomerDatabaseRestoredField = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="CustomerEntity"/> key associated with the current database.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey
        {
            get
            {
                return CustomerEntityKeyField;
            }

            set
            {
                CustomerEntityKeyField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="AttachCustomerJobInfo"/> completed for the failover databases.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerFailoverAttachComplete
        {
            get
            {
                return CustomerFailoverAttachCompleteField;
            }

            set
            {
                CustomerFailoverAttachCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the customer is attached in the failover server.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerFailoverAttached
        {
            get
            {
                return CustomerFailoverAttachedField;
            }

            set
            {
                CustomerFailoverAttachedField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the failover databases have been restored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerFailoverDatabaseRestored
        {
            get
            {
                return CustomerFailoverDatabaseRestoredField;
            }

            set
            {
                CustomerFailoverDatabaseRestoredField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the initial data has been populated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerInitialDataPopulated
        {
            get
            {
                return CustomerInitialDataPopulatedField;
            }

            set
            {
                CustomerInitialDataPopulatedField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the map edits have been staged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerMapEditsStaged
        {
            get
            {
                return CustomerMapEditsStagedField;
            }

            set
            {
                CustomerMapEditsStagedField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the databases have completed mirroring.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerMirroringComplete
        {
            get
            {
                return CustomerMirroringCompleteField;
            }

            set
            {
                CustomerMirroringCompleteField = value;
            }
        }

        /// <summary>
        /// Gets or sets the encountered error during the job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.SaveErrorInfo Error
        {
            get
            {
                return ErrorField;
            }

            set
            {
                ErrorField = value;
            }
        }

        /// <summary>
        /// Gets or sets a collection of warnings from this job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Warnings
        {
            get
            {
                return WarningsField;
            }

            set
            {
                WarningsField = value;
            }
        }
    }
}
