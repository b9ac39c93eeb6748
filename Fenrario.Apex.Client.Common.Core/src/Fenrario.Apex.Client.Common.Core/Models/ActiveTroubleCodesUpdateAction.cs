namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveTroubleCodesUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Dat" +
        "aContracts")]
    public class ActiveTroubleCodesUpdateAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode[] DiagnosticTroubleCodesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode[] DiagnosticTroubleCodes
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode", Namespace="http://schemas.datacon" +
            "tract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.J1587TroubleCode))]
        [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.J1939TroubleCode))]
        [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.OBD2TroubleCode))]
        public class DiagnosticTroubleCode : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject
        {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ActiveTroubleCodesUpdateAction.J1587TroubleCode", Namespace="http://schemas.datacont" +
            "ract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class J1587TroubleCode : Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode
        {
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int FailureModeIdentifierField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool IsProprietaryCodeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int MessageIdentifierField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int OccurrenceCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<int> ParameterIdentifierField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<int> SubsystemIdentifierField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int FailureModeIdentifier
            {
                get
                {
                    return this.FailureModeIdentifierField;
                }
                set
                {
                    this.FailureModeIdentifierField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IsProprietaryCode
            {
                get
                {
                    return this.IsProprietaryCodeField;
                }
                set
                {
                    this.IsProprietaryCodeField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int MessageIdentifier
            {
                get
                {
                    return this.MessageIdentifierField;
                }
                set
                {
                    this.MessageIdentifierField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int OccurrenceCount
            {
                get
                {
                    return this.OccurrenceCountField;
                }
                set
                {
                    this.OccurrenceCountField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<int> ParameterIdentifier
            {
                get
                {
                    return this.ParameterIdentifierField;
                }
                set
                {
                    this.ParameterIdentifierField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<int> SubsystemIdentifier
            {
                get
                {
                    return this.SubsystemIdentifierField;
                }
                set
                {
                    this.SubsystemIdentifierField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ActiveTroubleCodesUpdateAction.J1939TroubleCode", Namespace="http://schemas.datacont" +
            "ract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class J1939TroubleCode : Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode
        {
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int FailureModeIdentifierField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string FaultStatus_CurrentFaultStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string FlashStatus_AmberWarningFlashStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string FlashStatus_MalfunctionIndicatorFlashStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string FlashStatus_ProtectFlashStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string FlashStatus_RedStopFlashStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string LampStatus_AmberWarningLampStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string LampStatus_MalfunctionIndicatorLampStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string LampStatus_ProtectLampStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string LampStatus_RedStopLampStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int OccurrenceCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int SourceAddressField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int SuspectParameterNumberField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int FailureModeIdentifier
            {
                get
                {
                    return this.FailureModeIdentifierField;
                }
                set
                {
                    this.FailureModeIdentifierField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FaultStatus_CurrentFaultStatus
            {
                get
                {
                    return this.FaultStatus_CurrentFaultStatusField;
                }
                set
                {
                    this.FaultStatus_CurrentFaultStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FlashStatus_AmberWarningFlashStatus
            {
                get
                {
                    return this.FlashStatus_AmberWarningFlashStatusField;
                }
                set
                {
                    this.FlashStatus_AmberWarningFlashStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FlashStatus_MalfunctionIndicatorFlashStatus
            {
                get
                {
                    return this.FlashStatus_MalfunctionIndicatorFlashStatusField;
                }
                set
                {
                    this.FlashStatus_MalfunctionIndicatorFlashStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FlashStatus_ProtectFlashStatus
            {
                get
                {
                    return this.FlashStatus_ProtectFlashStatusField;
                }
                set
                {
                    this.FlashStatus_ProtectFlashStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FlashStatus_RedStopFlashStatus
            {
                get
                {
                    return this.FlashStatus_RedStopFlashStatusField;
                }
                set
                {
                    this.FlashStatus_RedStopFlashStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string LampStatus_AmberWarningLampStatus
            {
                get
                {
                    return this.LampStatus_AmberWarningLampStatusField;
                }
                set
                {
                    this.LampStatus_AmberWarningLampStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string LampStatus_MalfunctionIndicatorLampStatus
            {
                get
                {
                    return this.LampStatus_MalfunctionIndicatorLampStatusField;
                }
                set
                {
                    this.LampStatus_MalfunctionIndicatorLampStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string LampStatus_ProtectLampStatus
            {
                get
                {
                    return this.LampStatus_ProtectLampStatusField;
                }
                set
                {
                    this.LampStatus_ProtectLampStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string LampStatus_RedStopLampStatus
            {
                get
                {
                    return this.LampStatus_RedStopLampStatusField;
                }
                set
                {
                    this.LampStatus_RedStopLampStatusField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int OccurrenceCount
            {
                get
                {
                    return this.OccurrenceCountField;
                }
                set
                {
                    this.OccurrenceCountField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int SourceAddress
            {
                get
                {
                    return this.SourceAddressField;
                }
                set
                {
                    this.SourceAddressField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int SuspectParameterNumber
            {
                get
                {
                    return this.SuspectParameterNumberField;
                }
                set
                {
                    this.SuspectParameterNumberField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public FaultStatus CurrentFaultStatus
            {
                get
                {
                    FaultStatus result;
                    System.Enum.TryParse<FaultStatus>(this.FaultStatus_CurrentFaultStatus, out result);
                    return result;
                }
                set
                {
                    this.FaultStatus_CurrentFaultStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public FlashStatus AmberWarningFlashStatus
            {
                get
                {
                    FlashStatus result;
                    System.Enum.TryParse<FlashStatus>(this.FlashStatus_AmberWarningFlashStatus, out result);
                    return result;
                }
                set
                {
                    this.FlashStatus_AmberWarningFlashStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public FlashStatus MalfunctionIndicatorFlashStatus
            {
                get
                {
                    FlashStatus result;
                    System.Enum.TryParse<FlashStatus>(this.FlashStatus_MalfunctionIndicatorFlashStatus, out result);
                    return result;
                }
                set
                {
                    this.FlashStatus_MalfunctionIndicatorFlashStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public FlashStatus ProtectFlashStatus
            {
                get
                {
                    FlashStatus result;
                    System.Enum.TryParse<FlashStatus>(this.FlashStatus_ProtectFlashStatus, out result);
                    return result;
                }
                set
                {
                    this.FlashStatus_ProtectFlashStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public FlashStatus RedStopFlashStatus
            {
                get
                {
                    FlashStatus result;
                    System.Enum.TryParse<FlashStatus>(this.FlashStatus_RedStopFlashStatus, out result);
                    return result;
                }
                set
                {
                    this.FlashStatus_RedStopFlashStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public LampStatus AmberWarningLampStatus
            {
                get
                {
                    LampStatus result;
                    System.Enum.TryParse<LampStatus>(this.LampStatus_AmberWarningLampStatus, out result);
                    return result;
                }
                set
                {
                    this.LampStatus_AmberWarningLampStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public LampStatus MalfunctionIndicatorLampStatus
            {
                get
                {
                    LampStatus result;
                    System.Enum.TryParse<LampStatus>(this.LampStatus_MalfunctionIndicatorLampStatus, out result);
                    return result;
                }
                set
                {
                    this.LampStatus_MalfunctionIndicatorLampStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public LampStatus ProtectLampStatus
            {
                get
                {
                    LampStatus result;
                    System.Enum.TryParse<LampStatus>(this.LampStatus_ProtectLampStatus, out result);
                    return result;
                }
                set
                {
                    this.LampStatus_ProtectLampStatus = value.ToString();
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public LampStatus RedStopLampStatus
            {
                get
                {
                    LampStatus result;
                    System.Enum.TryParse<LampStatus>(this.LampStatus_RedStopLampStatus, out result);
                    return result;
                }
                set
                {
                    this.LampStatus_RedStopLampStatus = value.ToString();
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ActiveTroubleCodesUpdateAction.OBD2TroubleCode", Namespace="http://schemas.datacont" +
            "ract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class OBD2TroubleCode : Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode
        {
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string TroubleCodeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string TroubleCodeState_TroubleCodeStateField;
            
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
            public string TroubleCodeState_TroubleCodeState
            {
                get
                {
                    return this.TroubleCodeState_TroubleCodeStateField;
                }
                set
                {
                    this.TroubleCodeState_TroubleCodeStateField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.TroubleCodeState TroubleCodeState
            {
                get
                {
                    Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.TroubleCodeState result;
                    System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.TroubleCodeState>(this.TroubleCodeState_TroubleCodeState, out result);
                    return result;
                }
                set
                {
                    this.TroubleCodeState_TroubleCodeState = value.ToString();
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ActiveTroubleCodesUpdateAction.TroubleCodeState", Namespace="http://schemas.datacontr" +
            "act.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum TroubleCodeState : int
        {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Unknown = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Current = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Pending = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Permanent = 3,
        }
    }
}
