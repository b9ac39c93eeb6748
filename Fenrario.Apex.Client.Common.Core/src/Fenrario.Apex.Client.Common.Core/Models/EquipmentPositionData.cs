using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Measurement;


namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "EquipmentPosition", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EquipmentPosition : ImmutableObject
	{
        [OptionalField]
        private string BearingField;

        [OptionalField]
        private Coordinate CoordinateField;

        [OptionalField]
        private string DeviceIdentifierField;

        [OptionalField]
        private string EquipmentIdentifierField;

        [OptionalField]
        private string IgnitionStatusField;

        [OptionalField]
        private System.DateTime ModifiedTimeField;

        [OptionalField]
        private double OdometerField;

        [OptionalField]
        private System.DateTime PositionDateTimeField;

        [OptionalField]
        private string RelativePositionField;

        [OptionalField]
        private Speed SpeedField;

        [OptionalField]
        private string WorkerIdentifierField;

        [DataMember()]
        public string Bearing
        {
            get
            {
                return BearingField;
            }
            set
            {
                BearingField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate
        {
            get
            {
                return CoordinateField;
            }
            set
            {
                CoordinateField = value;
            }
        }

        [DataMember()]
        public string DeviceIdentifier
        {
            get
            {
                return DeviceIdentifierField;
            }
            set
            {
                DeviceIdentifierField = value;
            }
        }

        [DataMember()]
        public string EquipmentIdentifier
        {
            get
            {
                return EquipmentIdentifierField;
            }
            set
            {
                EquipmentIdentifierField = value;
            }
        }

        [DataMember()]
        public string IgnitionStatus
        {
            get
            {
                return IgnitionStatusField;
            }
            set
            {
                IgnitionStatusField = value;
            }
        }

        [DataMember()]
        public System.DateTime ModifiedTime
        {
            get
            {
                return ModifiedTimeField;
            }
            set
            {
                ModifiedTimeField = value;
            }
        }

        [DataMember()]
        public double Odometer
        {
            get
            {
                return OdometerField;
            }
            set
            {
                OdometerField = value;
            }
        }

        [DataMember()]
        public System.DateTime PositionDateTime
        {
            get
            {
                return PositionDateTimeField;
            }
            set
            {
                PositionDateTimeField = value;
            }
        }

        [DataMember()]
        public string RelativePosition
        {
            get
            {
                return RelativePositionField;
            }
            set
            {
                RelativePositionField = value;
            }
        }

        [DataMember()]
        public Speed Speed
        {
            get
            {
                return SpeedField;
            }
            set
            {
                SpeedField = value;
            }
        }

        [DataMember()]
        public string WorkerIdentifier
        {
            get
            {
                return WorkerIdentifierField;
            }
            set
            {
                WorkerIdentifierField = value;
            }
        }
	}
}
