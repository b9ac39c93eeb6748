using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "UpdateServiceTimeParameters", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.ServiceTimeUpdater")]
    public class UpdateServiceTimeParameters : DataTransferObject
    {
        [OptionalField]
        private String EndDateField;

        [OptionalField]
        private Nullable<TimeSpan> FixedTimeMaxVarianceField;

        [OptionalField]
        private bool FixedTimeOnlyField;

        [OptionalField]
        private ServiceItemType ItemTypeField;

        [OptionalField]
        private int MinAcceptedDeliveriesField;

        [OptionalField]
        private double MinAcceptedPercentageField;

        [OptionalField]
        private long OrderClassEntityKeyField;

        [OptionalField]
        private bool ReportOnlyField;

        [OptionalField]
        private bool SetToLimitsField;

        [OptionalField]
        private String StartDateField;

        [OptionalField]
        private Nullable<double> VariableTimeMaxVariancePercentageField;

        [DataMember]
        public String EndDate
        {
            get
            {
                return EndDateField;
            }
            set
            {
                EndDateField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> FixedTimeMaxVariance
        {
            get
            {
                return FixedTimeMaxVarianceField;
            }
            set
            {
                FixedTimeMaxVarianceField = value;
            }
        }

        [DataMember]
        public bool FixedTimeOnly
        {
            get
            {
                return FixedTimeOnlyField;
            }
            set
            {
                FixedTimeOnlyField = value;
            }
        }

        [DataMember]
        public ServiceItemType ItemType
        {
            get
            {
                return ItemTypeField;
            }
            set
            {
                ItemTypeField = value;
            }
        }

        [DataMember]
        public int MinAcceptedDeliveries
        {
            get
            {
                return MinAcceptedDeliveriesField;
            }
            set
            {
                MinAcceptedDeliveriesField = value;
            }
        }

        [DataMember]
        public double MinAcceptedPercentage
        {
            get
            {
                return MinAcceptedPercentageField;
            }
            set
            {
                MinAcceptedPercentageField = value;
            }
        }

        [DataMember]
        public long OrderClassEntityKey
        {
            get
            {
                return OrderClassEntityKeyField;
            }
            set
            {
                OrderClassEntityKeyField = value;
            }
        }

        [DataMember]
        public bool ReportOnly
        {
            get
            {
                return ReportOnlyField;
            }
            set
            {
                ReportOnlyField = value;
            }
        }

        [DataMember]
        public bool SetToLimits
        {
            get
            {
                return SetToLimitsField;
            }
            set
            {
                SetToLimitsField = value;
            }
        }

        [DataMember]
        public String StartDate
        {
            get
            {
                return StartDateField;
            }
            set
            {
                StartDateField = value;
            }
        }

        [DataMember]
        public Nullable<double> VariableTimeMaxVariancePercentage
        {
            get
            {
                return VariableTimeMaxVariancePercentageField;
            }
            set
            {
                VariableTimeMaxVariancePercentageField = value;
            }
        }

        public static readonly ServiceItemType ServiceItemTypeServiceLocation = ServiceItemType.ServiceLocation;
        public static readonly ServiceItemType ServiceItemTypeServiceTimeType = ServiceItemType.ServiceTimeType;

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "UpdateServiceTimeParameters.ServiceItemType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.ServiceTimeUpdater")]
        public enum ServiceItemType
        {
            [EnumMember]
            ServiceLocation = 0,

            [EnumMember]
            ServiceTimeType = 1,
        }

        public UpdateServiceTimeParameters() : base() { }
    }
}
