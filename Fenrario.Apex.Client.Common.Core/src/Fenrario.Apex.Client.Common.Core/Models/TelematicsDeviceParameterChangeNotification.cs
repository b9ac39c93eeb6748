using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This notification is used to configure a telematics device with runtime parameters
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TelematicsDeviceParameterChangeNotification", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared")]
    public class TelematicsDeviceParameterChangeNotification : Notification
    {
        [OptionalField]
        private bool EnableHarshDrivingBuzzerField;

        [OptionalField]
        private bool EnableHarshDrivingBuzzerChangedField;

        [OptionalField]
        private bool EnableKeyFobAuthenticationBuzzerField;

        [OptionalField]
        private bool EnableKeyFobAuthenticationBuzzerChangedField;

        [OptionalField]
        private Weight EquipmentWeightField;

        [OptionalField]
        private Nullable<double> HarshAccelerationThresholdField;

        [OptionalField]
        private bool HarshAccelerationThresholdChangedField;

        [OptionalField]
        private Nullable<double> HarshBrakingThresholdField;

        [OptionalField]
        private bool HarshBrakingThresholdChangedField;

        [OptionalField]
        private Nullable<double> HarshCorneringThresholdField;

        [OptionalField]
        private bool HarshCorneringThresholdChangedField;

        [OptionalField]
        private bool Input0BiasChangedField;

        [OptionalField]
        private bool Input1BiasChangedField;

        [OptionalField]
        private bool Input2BiasChangedField;

        [OptionalField]
        private bool Input3BiasChangedField;

        [OptionalField]
        private bool Input4BiasChangedField;

        [OptionalField]
        private bool Input5BiasChangedField;

        [OptionalField]
        private bool Input6BiasChangedField;

        [OptionalField]
        private bool Input7BiasChangedField;

        [OptionalField]
        private string InputBiasType_Input0BiasField;

        [OptionalField]
        private string InputBiasType_Input1BiasField;

        [OptionalField]
        private string InputBiasType_Input2BiasField;

        [OptionalField]
        private string InputBiasType_Input3BiasField;

        [OptionalField]
        private string InputBiasType_Input4BiasField;

        [OptionalField]
        private string InputBiasType_Input5BiasField;

        [OptionalField]
        private string InputBiasType_Input6BiasField;

        [OptionalField]
        private string InputBiasType_Input7BiasField;

        [OptionalField]
        private Speed SpeedBuzzerThresholdField;

        [OptionalField]
        private bool SpeedBuzzerThresholdChangedField;

        [DataMember()]
        public bool EnableHarshDrivingBuzzer
        {
            get { return this.EnableHarshDrivingBuzzerField; }
            set { this.EnableHarshDrivingBuzzerField = value; }
        }

        [DataMember()]
        public bool EnableHarshDrivingBuzzerChanged
        {
            get { return this.EnableHarshDrivingBuzzerChangedField; }
            set { this.EnableHarshDrivingBuzzerChangedField = value; }
        }

        [DataMember()]
        public bool EnableKeyFobAuthenticationBuzzer
        {
            get { return this.EnableKeyFobAuthenticationBuzzerField; }
            set { this.EnableKeyFobAuthenticationBuzzerField = value; }
        }

        [DataMember()]
        public bool EnableKeyFobAuthenticationBuzzerChanged
        {
            get { return this.EnableKeyFobAuthenticationBuzzerChangedField; }
            set { this.EnableKeyFobAuthenticationBuzzerChangedField = value; }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.Weight EquipmentWeight
        {
            get { return this.EquipmentWeightField; }
            set { this.EquipmentWeightField = value; }
        }

        [DataMember()]
        public Nullable<double> HarshAccelerationThreshold
        {
            get { return this.HarshAccelerationThresholdField; }
            set { this.HarshAccelerationThresholdField = value; }
        }

        [DataMember()]
        public bool HarshAccelerationThresholdChanged
        {
            get { return this.HarshAccelerationThresholdChangedField; }
            set { this.HarshAccelerationThresholdChangedField = value; }
        }

        [DataMember()]
        public Nullable<double> HarshBrakingThreshold
        {
            get { return this.HarshBrakingThresholdField; }
            set { this.HarshBrakingThresholdField = value; }
        }

        [DataMember()]
        public bool HarshBrakingThresholdChanged
        {
            get { return this.HarshBrakingThresholdChangedField; }
            set { this.HarshBrakingThresholdChangedField = value; }
        }

        [DataMember()]
        public Nullable<double> HarshCorneringThreshold
        {
            get { return this.HarshCorneringThresholdField; }
            set { this.HarshCorneringThresholdField = value; }
        }

        [DataMember()]
        public bool HarshCorneringThresholdChanged
        {
            get { return this.HarshCorneringThresholdChangedField; }
            set { this.HarshCorneringThresholdChangedField = value; }
        }

        [DataMember()]
        public bool Input0BiasChanged
        {
            get { return this.Input0BiasChangedField; }
            set { this.Input0BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input1BiasChanged
        {
            get { return this.Input1BiasChangedField; }
            set { this.Input1BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input2BiasChanged
        {
            get { return this.Input2BiasChangedField; }
            set { this.Input2BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input3BiasChanged
        {
            get { return this.Input3BiasChangedField; }
            set { this.Input3BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input4BiasChanged
        {
            get { return this.Input4BiasChangedField; }
            set { this.Input4BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input5BiasChanged
        {
            get { return this.Input5BiasChangedField; }
            set { this.Input5BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input6BiasChanged
        {
            get { return this.Input6BiasChangedField; }
            set { this.Input6BiasChangedField = value; }
        }

        [DataMember()]
        public bool Input7BiasChanged
        {
            get { return this.Input7BiasChangedField; }
            set { this.Input7BiasChangedField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input0Bias
        {
            get { return this.InputBiasType_Input0BiasField; }
            set { this.InputBiasType_Input0BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input1Bias
        {
            get { return this.InputBiasType_Input1BiasField; }
            set { this.InputBiasType_Input1BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input2Bias
        {
            get { return this.InputBiasType_Input2BiasField; }
            set { this.InputBiasType_Input2BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input3Bias
        {
            get { return this.InputBiasType_Input3BiasField; }
            set { this.InputBiasType_Input3BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input4Bias
        {
            get { return this.InputBiasType_Input4BiasField; }
            set { this.InputBiasType_Input4BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input5Bias
        {
            get { return this.InputBiasType_Input5BiasField; }
            set { this.InputBiasType_Input5BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input6Bias
        {
            get { return this.InputBiasType_Input6BiasField; }
            set { this.InputBiasType_Input6BiasField = value; }
        }

        [DataMember()]
        public string InputBiasType_Input7Bias
        {
            get { return this.InputBiasType_Input7BiasField; }
            set { this.InputBiasType_Input7BiasField = value; }
        }

        [DataMember()]
        public global::Fenrario.Base.Measurement.Speed SpeedBuzzerThreshold
        {
            get { return this.SpeedBuzzerThresholdField; }
            set { this.SpeedBuzzerThresholdField = value; }
        }

        [DataMember()]
        public bool SpeedBuzzerThresholdChanged
        {
            get { return this.SpeedBuzzerThresholdChangedField; }
            set { this.SpeedBuzzerThresholdChangedField = value; }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input0Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input0Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input0Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input1Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input1Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input1Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input2Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input2Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input2Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input3Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input3Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input3Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input4Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input4Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input4Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input5Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input5Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input5Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input6Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input6Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input6Bias = value.ToString();
            }
        }

        [DataMember()]
        public global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType Input7Bias
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.InputBiasType result;
                System.Enum.TryParse(this.InputBiasType_Input7Bias, out result);
                return result;
            }
            set
            {
                this.InputBiasType_Input7Bias = value.ToString();
            }
        }
    }
}
