namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticTroubleCodeDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class DiagnosticTroubleCodeDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private Temperature CoolantTemperatureValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long DiagnosticTroubleCodeEventEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private DiagnosticTroubleCodeDescriptor.DiagnosticTroubleCodeDetail[] DiagnosticTroubleCodesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> EngineRPMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Temperature EngineTemperatureValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TroubleCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TroubleCodeDescriptionField;
        
        /// <summary>
        /// Initializes a new instance of the DiagnosticTroubleCodeDescriptor class.
        /// </summary>
        public DiagnosticTroubleCodeDescriptor()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Temperature CoolantTemperatureValue
        {
            get
            {
                return this.CoolantTemperatureValueField;
            }
            set
            {
                this.CoolantTemperatureValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DiagnosticTroubleCodeEventEntityKey
        {
            get
            {
                return this.DiagnosticTroubleCodeEventEntityKeyField;
            }
            set
            {
                this.DiagnosticTroubleCodeEventEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiagnosticTroubleCodeDescriptor.DiagnosticTroubleCodeDetail[] DiagnosticTroubleCodes
        {
            get
            {
                return this.DiagnosticTroubleCodesField;
            }
            set
            {
                this.DiagnosticTroubleCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EngineRPM
        {
            get
            {
                return this.EngineRPMField;
            }
            set
            {
                this.EngineRPMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Temperature EngineTemperatureValue
        {
            get
            {
                return this.EngineTemperatureValueField;
            }
            set
            {
                this.EngineTemperatureValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearState
        {
            get
            {
                return this.GearStateField;
            }
            set
            {
                this.GearStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TroubleCode
        {
            get
            {
                return this.TroubleCodeField;
            }
            set
            {
                this.TroubleCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TroubleCodeDescription
        {
            get
            {
                return this.TroubleCodeDescriptionField;
            }
            set
            {
                this.TroubleCodeDescriptionField = value;
            }
        }
        
        [System.Serializable()]
        [System.Diagnostics.DebuggerStepThrough()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticTroubleCodeDescriptor.DiagnosticTroubleCodeDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
            "tracts.ResourceExceptionRuleFunctions")]
        public class DiagnosticTroubleCodeDetail : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject
        {
            
            [System.Runtime.Serialization.OptionalField()]
            private Temperature CoolantTemperatureValueField;
            
            [System.Runtime.Serialization.OptionalField()]
            private long DiagnosticTroubleCodeEventEntityKeyField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.Nullable<int> EngineRPMField;
            
            [System.Runtime.Serialization.OptionalField()]
            private Temperature EngineTemperatureValueField;
            
            [System.Runtime.Serialization.OptionalField()]
            private Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearStateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string TroubleCodeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string TroubleCodeDescriptionField;
            
            /// <summary>
            /// Initializes a new instance of the DiagnosticTroubleCodeDescriptor.DiagnosticTroubleCodeDetail class.
            /// </summary>
            public DiagnosticTroubleCodeDetail()
            {
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Temperature CoolantTemperatureValue
            {
                get
                {
                    return this.CoolantTemperatureValueField;
                }
                set
                {
                    this.CoolantTemperatureValueField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long DiagnosticTroubleCodeEventEntityKey
            {
                get
                {
                    return this.DiagnosticTroubleCodeEventEntityKeyField;
                }
                set
                {
                    this.DiagnosticTroubleCodeEventEntityKeyField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<int> EngineRPM
            {
                get
                {
                    return this.EngineRPMField;
                }
                set
                {
                    this.EngineRPMField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Temperature EngineTemperatureValue
            {
                get
                {
                    return this.EngineTemperatureValueField;
                }
                set
                {
                    this.EngineTemperatureValueField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.TransmissionGearState GearState
            {
                get
                {
                    return this.GearStateField;
                }
                set
                {
                    this.GearStateField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string TroubleCode
            {
                get
                {
                    return this.TroubleCodeField;
                }
                set
                {
                    this.TroubleCodeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string TroubleCodeDescription
            {
                get
                {
                    return this.TroubleCodeDescriptionField;
                }
                set
                {
                    this.TroubleCodeDescriptionField = value;
                }
            }
        }
    }
}
