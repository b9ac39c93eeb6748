namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    public partial class Region : BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.MobileCompliancePaperLogModeActivationTime", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MobileCompliancePaperLogModeActivationTime
        {
            [EnumMember]
            Unspecified,
            [EnumMember]
            DurationMinutes5 = 5,
            [EnumMember]
            DurationMinutes10 = 10,
            [EnumMember]
            DurationMinutes15 = 15,
            [EnumMember]
            DurationMinutes20 = 20,
            [EnumMember]
            DurationMinutes30 = 30,
            [EnumMember]
            DurationMinutes60 = 60,
            [EnumMember]
            Never = 61,
            [EnumMember]
            EightHoursBeforeCacheExpires = 62
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.MobileComplianceReenableBTWaitTime", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MobileComplianceReenableBTWaitTime
        {
            [EnumMember]
            DoNotTryToTurnBackOn,
            [EnumMember]
            DurationSeconds60 = 60,
            [EnumMember]
            DurationSeconds120 = 120
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.MobileDataSource", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MobileDataSource
        {
            [EnumMember]
            MobileDevice,
            [EnumMember]
            TelematicsDevice
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.MobileLoggingLevel", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MobileLoggingLevel
        {
            [EnumMember]
            Debug,
            [EnumMember]
            Info,
            [EnumMember]
            Warn
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.MobileScanningOption", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MobileScanningOption
        {
            [EnumMember]
            Disabled,
            [EnumMember]
            Checkoff,
            [EnumMember]
            Increment
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.RoundToNearest", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum RoundToNearest
        {
            [EnumMember]
            Minute,
            [EnumMember]
            FiveMinutes,
            [EnumMember]
            QuarterHour,
            [EnumMember]
            HalfHour
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.RouteAlias", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum RouteAlias
        {
            [EnumMember]
            Route,
            [EnumMember]
            Trip
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.RouteAssignmentMode", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum RouteAssignmentMode
        {
            [EnumMember]
            QueryByEquipment,
            [EnumMember]
            QueryByWorker,
            [EnumMember]
            Disabled
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.RoutingSessionDay", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum RoutingSessionDay
        {
            [EnumMember]
            Same,
            [EnumMember]
            Next,
            [EnumMember]
            NextBusinessWeek,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Region.StopResequenceMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum StopResequenceMethod
        {
            [EnumMember]
            MoveToNext,
            [EnumMember]
            MoveToLast,
            [EnumMember]
            Cancel
        }
    }
}
