namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HarshDrivingAction", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    [System.SerializableAttribute()]
    public class HarshDrivingAction : MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ForwardGForceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.Speed GPSSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HarshDrivingType_TypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HeadingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> HorizontalDilutionOfPrecisionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> LateralGForceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfSatellitesUsedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> VerticalGForceField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate
        {
            get
            {
                return this.CoordinateField;
            }
            set
            {
                this.CoordinateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ForwardGForce
        {
            get
            {
                return this.ForwardGForceField;
            }
            set
            {
                this.ForwardGForceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.Speed GPSSpeed
        {
            get
            {
                return this.GPSSpeedField;
            }
            set
            {
                this.GPSSpeedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HarshDrivingType_Type
        {
            get
            {
                return this.HarshDrivingType_TypeField;
            }
            set
            {
                this.HarshDrivingType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Heading
        {
            get
            {
                return this.HeadingField;
            }
            set
            {
                this.HeadingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> HorizontalDilutionOfPrecision
        {
            get
            {
                return this.HorizontalDilutionOfPrecisionField;
            }
            set
            {
                this.HorizontalDilutionOfPrecisionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> LateralGForce
        {
            get
            {
                return this.LateralGForceField;
            }
            set
            {
                this.LateralGForceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfSatellitesUsed
        {
            get
            {
                return this.NumberOfSatellitesUsedField;
            }
            set
            {
                this.NumberOfSatellitesUsedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> VerticalGForce
        {
            get
            {
                return this.VerticalGForceField;
            }
            set
            {
                this.VerticalGForceField = value;
            }
        }

        [DataMember]
        public HarshDrivingType Type
        {
            get
            {
                HarshDrivingType harshDrivingType;
                System.Enum.TryParse<HarshDrivingType>(this.HarshDrivingType_Type, out harshDrivingType);
                return harshDrivingType;
            }
            set
            {
                this.HarshDrivingType_Type = value.ToString();
            }
        }
    }
}
