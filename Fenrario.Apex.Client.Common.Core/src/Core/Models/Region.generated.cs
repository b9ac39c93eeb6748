namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Linq;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    
    
    /// <summary>
    /// A data transfer object for the Region domain entity.
    /// </summary>
    public partial class Region : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        #region Nested DataContract TelematicsSettings

        /// <summary>
        /// The get settings for telematics for a region.
        /// </summary>
        public partial class TelematicsSettings : DataTransferObject {
            
            #region Nested DataContract TelematicsProviderSettings

            /// <summary>
            /// A description of TelematicsProviderSettings.
            /// </summary>
            public partial class TelematicsProviderSettings : DataTransferObject {
        
                /// <summary>
                /// API.
                /// </summary>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string API {
                    get {
                        return this.APIField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.APIField, value) != true)) {
                            this.APIField = value;
                        }
                    }
                }
                
                /// <summary>
                /// Database name.
                /// </summary>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string DatabaseName {
                    get {
                        return this.DatabaseNameField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.DatabaseNameField, value) != true)) {
                            this.DatabaseNameField = value;
                        }
                    }
                }
                
                /// <summary>
                /// Hostname.
                /// </summary>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string Hostname {
                    get {
                        return this.HostnameField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.HostnameField, value) != true)) {
                            this.HostnameField = value;
                        }
                    }
                }
                
                /// <summary>
                /// Password.
                /// </summary>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string Password {
                    get {
                        return this.PasswordField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                            this.PasswordField = value;
                        }
                    }
                }
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string TelematicsProviderType_ProviderType {
                    get {
                        return this.TelematicsProviderType_ProviderTypeField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.TelematicsProviderType_ProviderTypeField, value) != true)) {
                            this.TelematicsProviderType_ProviderTypeField = value;
                        }
                    }
                }
                
                /// <summary>
                /// Username.
                /// </summary>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string Username {
                    get {
                        return this.UsernameField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.UsernameField, value) != true)) {
                            this.UsernameField = value;
                        }
                    }
                }

                public TelematicsProviderSettings() {
                    this.ProviderType = Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType.Geotab;
                }

                /// <summary>
                /// Provider name.
                /// </summary>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType ProviderType {
                    get {
                        Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType ret;
                        Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType>(TelematicsProviderType_ProviderType, out ret);
                        return ret;
                    }
                    set {
                        TelematicsProviderType_ProviderType = value.ToString();
                    }
                }   
            }
            #endregion
        }
        #endregion
        
        #region Nested DataContract TravelPathCalculatorSettings

        /// <summary>
        /// The travel path calculator settings for a region.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.TravelPathCalculatorSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
        public partial class TravelPathCalculatorSettings : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalField()]
            private bool ApplyToLocalRoadsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool AvoidDirtRoadsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool AvoidLocalRoadShortcutsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool AvoidTollwaysField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool AvoidUTurnsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool EnforceRoutePlanField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool IgnoreLegalRestrictionsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan LeftTurnsExtraTimeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan LeftTurnsPenaltyField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan MinimumEtaImprovementToSuggestField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool PreferBelbemexRoadsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool PreferTruckingRoadsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan RightTurnsExtraTimeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan RightTurnsPenaltyField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool UseHistoricTravelSpeedsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool UseRealTimeTrafficField;
    
            /// <summary>
            /// Apply to local roads.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool ApplyToLocalRoads {
                get {
                    return this.ApplyToLocalRoadsField;
                }
                set {
                    if ((value.Equals(ApplyToLocalRoadsField) != true)) {
                        this.ApplyToLocalRoadsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Avoid dirt roads.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AvoidDirtRoads {
                get {
                    return this.AvoidDirtRoadsField;
                }
                set {
                    if ((value.Equals(AvoidDirtRoadsField) != true)) {
                        this.AvoidDirtRoadsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Avoid hidden short cuts.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AvoidLocalRoadShortcuts {
                get {
                    return this.AvoidLocalRoadShortcutsField;
                }
                set {
                    if ((value.Equals(AvoidLocalRoadShortcutsField) != true)) {
                        this.AvoidLocalRoadShortcutsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Avoid tollways.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AvoidTollways {
                get {
                    return this.AvoidTollwaysField;
                }
                set {
                    if ((value.Equals(AvoidTollwaysField) != true)) {
                        this.AvoidTollwaysField = value;
                    }
                }
            }
            
            /// <summary>
            /// Avoid u-turns.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AvoidUTurns {
                get {
                    return this.AvoidUTurnsField;
                }
                set {
                    if ((value.Equals(AvoidUTurnsField) != true)) {
                        this.AvoidUTurnsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Enforce Route plan.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnforceRoutePlan {
                get {
                    return this.EnforceRoutePlanField;
                }
                set {
                    if ((value.Equals(EnforceRoutePlanField) != true)) {
                        this.EnforceRoutePlanField = value;
                    }
                }
            }
            
            /// <summary>
            /// Ignore legal restrictions.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IgnoreLegalRestrictions {
                get {
                    return this.IgnoreLegalRestrictionsField;
                }
                set {
                    if ((value.Equals(IgnoreLegalRestrictionsField) != true)) {
                        this.IgnoreLegalRestrictionsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Left turns extra time.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan LeftTurnsExtraTime {
                get {
                    return this.LeftTurnsExtraTimeField;
                }
                set {
                    if ((value.Equals(LeftTurnsExtraTimeField) != true)) {
                        this.LeftTurnsExtraTimeField = value;
                    }
                }
            }
            
            /// <summary>
            /// Left turns penalty.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan LeftTurnsPenalty {
                get {
                    return this.LeftTurnsPenaltyField;
                }
                set {
                    if ((value.Equals(LeftTurnsPenaltyField) != true)) {
                        this.LeftTurnsPenaltyField = value;
                    }
                }
            }
            
            /// <summary>
            /// Minimum ETA improvement to suggest changed routes.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan MinimumEtaImprovementToSuggest {
                get {
                    return this.MinimumEtaImprovementToSuggestField;
                }
                set {
                    if ((value.Equals(MinimumEtaImprovementToSuggestField) != true)) {
                        this.MinimumEtaImprovementToSuggestField = value;
                    }
                }
            }
            
            /// <summary>
            /// Prefer BELBEMEX roads.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PreferBelbemexRoads {
                get {
                    return this.PreferBelbemexRoadsField;
                }
                set {
                    if ((value.Equals(PreferBelbemexRoadsField) != true)) {
                        this.PreferBelbemexRoadsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Prefer trucking roads.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool PreferTruckingRoads {
                get {
                    return this.PreferTruckingRoadsField;
                }
                set {
                    if ((value.Equals(PreferTruckingRoadsField) != true)) {
                        this.PreferTruckingRoadsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Right turns extra time.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan RightTurnsExtraTime {
                get {
                    return this.RightTurnsExtraTimeField;
                }
                set {
                    if ((value.Equals(RightTurnsExtraTimeField) != true)) {
                        this.RightTurnsExtraTimeField = value;
                    }
                }
            }
            
            /// <summary>
            /// Right turns penalty.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan RightTurnsPenalty {
                get {
                    return this.RightTurnsPenaltyField;
                }
                set {
                    if ((value.Equals(RightTurnsPenaltyField) != true)) {
                        this.RightTurnsPenaltyField = value;
                    }
                }
            }
            
            /// <summary>
            /// Use historic travel speeds.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool UseHistoricTravelSpeeds {
                get {
                    return this.UseHistoricTravelSpeedsField;
                }
                set {
                    if ((value.Equals(UseHistoricTravelSpeedsField) != true)) {
                        this.UseHistoricTravelSpeedsField = value;
                    }
                }
            }
            
            /// <summary>
            /// Use real time traffic.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool UseRealTimeTraffic {
                get {
                    return this.UseRealTimeTrafficField;
                }
                set {
                    if ((value.Equals(UseRealTimeTrafficField) != true)) {
                        this.UseRealTimeTrafficField = value;
                    }
                }
            }
        }
        #endregion
        
        #region Nested DataContract VideoSettings

        /// <summary>
        /// A description of VideoSettings.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.VideoSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
        public partial class VideoSettings : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan CameraClipsLengthField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string CameraPasswordField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan EventTriggerPrequelField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.TimeSpan EventTriggerSequelField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string[] ListOfVideoEventTriggerType_EventTriggerTypesField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool OverrideDefaultCameraPasswordField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string VideoResolution_CameraResolutionField;
    
            /// <summary>
            /// Camera clips length.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan CameraClipsLength {
                get {
                    return this.CameraClipsLengthField;
                }
                set {
                    if ((value.Equals(CameraClipsLengthField) != true)) {
                        this.CameraClipsLengthField = value;
                    }
                }
            }
            
            /// <summary>
            /// Camera password.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string CameraPassword {
                get {
                    return this.CameraPasswordField;
                }
                set {
                    if ((object.ReferenceEquals(this.CameraPasswordField, value) != true)) {
                        this.CameraPasswordField = value;
                    }
                }
            }
            
            /// <summary>
            /// Event trigger prequel.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan EventTriggerPrequel {
                get {
                    return this.EventTriggerPrequelField;
                }
                set {
                    if ((value.Equals(EventTriggerPrequelField) != true)) {
                        this.EventTriggerPrequelField = value;
                    }
                }
            }
            
            /// <summary>
            /// Event trigger sequel.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.TimeSpan EventTriggerSequel {
                get {
                    return this.EventTriggerSequelField;
                }
                set {
                    if ((value.Equals(EventTriggerSequelField) != true)) {
                        this.EventTriggerSequelField = value;
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string[] ListOfVideoEventTriggerType_EventTriggerTypes {
                get {
                    return this.ListOfVideoEventTriggerType_EventTriggerTypesField;
                }
                set {
                    if ((object.ReferenceEquals(this.ListOfVideoEventTriggerType_EventTriggerTypesField, value) != true)) {
                        this.ListOfVideoEventTriggerType_EventTriggerTypesField = value;
                    }
                }
            }
            
            /// <summary>
            /// Override default camera password.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool OverrideDefaultCameraPassword {
                get {
                    return this.OverrideDefaultCameraPasswordField;
                }
                set {
                    if ((value.Equals(OverrideDefaultCameraPasswordField) != true)) {
                        this.OverrideDefaultCameraPasswordField = value;
                    }
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string VideoResolution_CameraResolution {
                get {
                    return this.VideoResolution_CameraResolutionField;
                }
                set {
                    if ((object.ReferenceEquals(this.VideoResolution_CameraResolutionField, value) != true)) {
                        this.VideoResolution_CameraResolutionField = value;
                    }
                }
            }

            public VideoSettings() {
                this.CameraClipsLength = TimeSpan.FromMinutes(1);
                this.CameraResolution = Fenrario.Apex.Client.Common.Core.Models.VideoResolution.D1At5Fps;
                this.EventTriggerPrequel = TimeSpan.FromMinutes(1);
                this.EventTriggerSequel = TimeSpan.FromMinutes(1);
                this.EventTriggerTypes = new Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType[9] {Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.HardBrake,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.AbsHardBrake,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.LaneDepartureImminent,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.StabilityControlWarning,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.ForwardCollisionHapticWarning,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.ForwardCollisionCmsWarning,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.FollowingTimeViolation,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.LaneDepartureActual,
                        Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType.LaneDepartureDisabled};
            }

            /// <summary>
            /// Event trigger types.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType[] EventTriggerTypes {
                get {
                    Fenrario.Apex.Client.Common.Core.Models.VideoEventTriggerType temp;
                    if (ListOfVideoEventTriggerType_EventTriggerTypes == null)
                    {
                        return null;
                    }
                    return ListOfVideoEventTriggerType_EventTriggerTypes.Select(a => {
                        Enum.TryParse(a, out temp);
                        return temp;
                    }).ToArray();
                }
                set {
                    if (value == null)
                    {
                        ListOfVideoEventTriggerType_EventTriggerTypes = null;
                        return;
                    }
                    ListOfVideoEventTriggerType_EventTriggerTypes = value.Select(a => a.ToString()).ToArray();
                }
            }

            /// <summary>
            /// Camera resolution.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.VideoResolution CameraResolution {
                get {
                    Fenrario.Apex.Client.Common.Core.Models.VideoResolution ret;
                    Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.VideoResolution>(VideoResolution_CameraResolution, out ret);
                    return ret;
                }
                set {
                    VideoResolution_CameraResolution = value.ToString();
                }
            }
        }
        #endregion
        
        #region Nested DataContract Validation Rules

        private class CarrierNameValidationRule : StringValidationRule {
            public override string Expression {
                get {
                    int MinLength = 3;
                    return string.Format(".{{{0},{1}}}", MinLength, this.MaxLength);
                }
            }
        }

        private class DotNumberValidationRule : StringValidationRule {
            public override string Expression {
                get {
                    return string.Format(@"\d{{3,{0}}}", this.MaxLength);
                }
            }
        }

        private class FaxNumberValidationRule : StringValidationRule {
            public override string Expression {
                get {
                    return string.Format(@"(\+)?[0-9 ]{{2,{0}}}", this.MaxLength);
                }
            }
        }

        private class NumericIdentifierValidationRule : IdentifierValidationRule {
            public override string Expression {
                get {
                    this.MaxLength = 10;
                    return string.Format(@"[0-9]{{{0},{0}}}", this.MaxLength);
                }
            }
        }

        private class FleetNameValidationRule : StringValidationRule {
            public override string Expression {
                get {
                    int MinLength = 3;
                    return string.Format(".{{{0},{1}}}", MinLength, this.MaxLength);
                }
            }
        }

        private class FleetViewMissedServiceWindowThresholdMinutesValudationRule : IntegerValidationRule {
            public override string Expression {
                get {
                    return @"\d*";
                }
            }
        }

        private class CanadianRegistrationNumberValidationRule : StringValidationRule {
            public override string Expression {
                get {
                    return @"[^<>&""']*";
                }
            }
        }
        #endregion
        
        #region Nested EnumDataContract AlertDateFormat
    
        /// <summary>
        /// A description of AlertDateFormat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.AlertDateFormat", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum AlertDateFormat : int {
            
            [System.Runtime.Serialization.EnumMember()]
            MonthDayYear = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            MonthDayShortYear = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            DayMonthYear = 2,
            
            [System.Runtime.Serialization.EnumMember()]
            YearMonthDay = 3,
            
            [System.Runtime.Serialization.EnumMember()]
            DayMonthAbbreviationYear = 4,
            
            [System.Runtime.Serialization.EnumMember()]
            YearMonthAbbreviationDay = 5,
        }
        #endregion
        
        #region Nested EnumDataContract AlertTimeFormat
    
        /// <summary>
        /// A description of AlertTimeFormat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.AlertTimeFormat", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum AlertTimeFormat : int {
            
            [System.Runtime.Serialization.EnumMember()]
            TwelveHour = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            TwentyFourHour = 1,
        }
        #endregion
        
        #region Nested EnumDataContract BreakArrivalDepartureMethod
    
        /// <summary>
        /// A description of BreakArrivalDepartureMethod.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.BreakArrivalDepartureMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum BreakArrivalDepartureMethod : int {
            
            [System.Runtime.Serialization.EnumMember()]
            AccordingToSequence = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            BestFit = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            OnDutyStatusChanged = 2,

            [System.Runtime.Serialization.EnumMember()]
            BreakArrivalAndDepartureEvents = 3,

            [System.Runtime.Serialization.EnumMember()]
            None = 4,
        }
        #endregion
        
        #region Nested EnumDataContract BreakAutoArrivalMethod
    
        /// <summary>
        /// A description of BreakAutoArrivalMethod.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.BreakAutoArrivalMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum BreakAutoArrivalMethod : int {
            
            [System.Runtime.Serialization.EnumMember()]
            AccordingToSequence = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            OnDutyStatusChanged = 1,
        }
        #endregion
        
        #region Nested EnumDataContract BreakAutoDepartureMethod
    
        /// <summary>
        /// A description of BreakAutoDepartureMethod.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.BreakAutoDepartureMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum BreakAutoDepartureMethod : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Manual = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            ProjectedTime = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            GPS = 2,
        }
        #endregion
        
        #region Nested EnumDataContract DVIRCommentFrequencyOptions
    
        /// <summary>
        /// A description of DVIRCommentFrequencyOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DVIRCommentFrequencyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum DVIRCommentFrequencyOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            OnePerDefect = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            OnePerInspection = 1,
        }
        #endregion
        
        #region Nested EnumDataContract DVIRCommentOptions
    
        /// <summary>
        /// A description of DVIRCommentOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DVIRCommentOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum DVIRCommentOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Required = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            Optional = 1,

            [System.Runtime.Serialization.EnumMember()]
            OnlyWhenDefectsExist = 2
        }
        #endregion
        
        #region Nested EnumDataContract DVIRInspectionOptions
    
        /// <summary>
        /// A description of DVIRInspectionOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DVIRInspectionOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum DVIRInspectionOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Off = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            FullInspectionRequired = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            SafeToOperate = 2,
            
            [System.Runtime.Serialization.EnumMember()]
            On = 3,

            [System.Runtime.Serialization.EnumMember()]
            PreTrip = 4,

            [System.Runtime.Serialization.EnumMember()]
            PostTrip = 5,

            [System.Runtime.Serialization.EnumMember()]
            Midday = 6
        }
        #endregion
        
        #region Nested EnumDataContract DVIRPromptForCommentOptions
    
        /// <summary>
        /// A description of DVIRPromptForCommentOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DVIRPromptForCommentOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum DVIRPromptForCommentOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Always = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            WhenDefectExists = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            Never = 2,
        }
        #endregion
        
        #region Nested EnumDataContract DVIRSubmitOptions
    
        /// <summary>
        /// A description of DVIRSubmitOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DVIRSubmitOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum DVIRSubmitOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Always = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            WhenDefectExists = 1,

            [System.Runtime.Serialization.EnumMember()]
            DoNotNeedToBeSubmitted = 2
        }
        #endregion
        
        #region Nested EnumDataContract DriverStatsMetric

        /// <summary>
        /// A description of DriverStatsMetric.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.DriverStatsMetric", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum DriverStatsMetric : int {
            
            [System.Runtime.Serialization.EnumMember()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            StopsCompletedVsPlan = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            ProjectedCompleteVsPlan = 2,
        }
        #endregion
        
        #region Nested EnumDataContract HosDriverDutyStatusNumberOfCommentsOptions
    
        /// <summary>
        /// A description of HosDriverDutyStatusNumberOfCommentsOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosDriverDutyStatusNumberOfCommentsOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosDriverDutyStatusNumberOfCommentsOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Unspecified = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            OneComment = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            TwoComments = 2,
        }
        #endregion
        
        #region Nested EnumDataContract HosInMotionMobileWarningTimeOptions
    
        /// <summary>
        /// A description of HosInMotionMobileWarningTimeOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosInMotionMobileWarningTimeOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosInMotionMobileWarningTimeOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Unspecified = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds5 = 5,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds10 = 10,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds15 = 15,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds30 = 30,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds60 = 60,
        }
        #endregion
        
        #region Nested EnumDataContract HosLowOnDutyFirstWarnTimeOptions
    
        /// <summary>
        /// A description of HosLowOnDutyFirstWarnTimeOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosLowOnDutyFirstWarnTimeOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosLowOnDutyFirstWarnTimeOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Unspecified = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes60 = 60,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes90 = 90,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes120 = 120,
        }
        #endregion
        
        #region Nested EnumDataContract HosLowOnDutySecondWarnTimeOptions
    
        /// <summary>
        /// A description of HosLowOnDutySecondWarnTimeOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosLowOnDutySecondWarnTimeOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosLowOnDutySecondWarnTimeOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Unspecified = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes5 = 5,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes10 = 10,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes15 = 15,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationMinutes30 = 30,
        }
        #endregion
        
        #region Nested EnumDataContract HosManualTimeAdjustmentOfDutyStatusOptions
    
        /// <summary>
        /// A description of HosManualTimeAdjustmentOfDutyStatusOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosManualTimeAdjustmentOfDutyStatusOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosManualTimeAdjustmentOfDutyStatusOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            BackwardOnly = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            ForwardOnly = 2,
            
            [System.Runtime.Serialization.EnumMember()]
            BackwardAndForward = 3,
        }
        #endregion
        
        #region Nested EnumDataContract HosPrefillCommentPermissionType
    
        /// <summary>
        /// A description of HosPrefillCommentPermissionType.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosPrefillCommentPermissionType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosPrefillCommentPermissionType : int {
            
            [System.Runtime.Serialization.EnumMember()]
            FreeText = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            Prefilled = 1,
        }
        #endregion
        
        #region Nested EnumDataContract HosShippingIdMethodOptions
    
        /// <summary>
        /// A description of HosShippingIdMethodOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosShippingIdMethodOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosShippingIdMethodOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            ManifestRouteShipperCommodity = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            LoadId = 1,
        }
        #endregion
        
        #region Nested EnumDataContract HosShortHaulWarnDistanceOptions
    
        /// <summary>
        /// A description of HosShortHaulWarnDistanceOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosShortHaulWarnDistanceOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosShortHaulWarnDistanceOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Unspecified = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            DistanceMiles5 = 5,
            
            [System.Runtime.Serialization.EnumMember()]
            DistanceMiles10 = 10,
            
            [System.Runtime.Serialization.EnumMember()]
            DistanceMiles15 = 15,
            
            [System.Runtime.Serialization.EnumMember()]
            DistanceMiles20 = 20,
            
            [System.Runtime.Serialization.EnumMember()]
            DistanceMiles25 = 25,
        }
        #endregion
        
        #region Nested EnumDataContract HosTimeToTriggerDToOnOptions
    
        /// <summary>
        /// A description of HosTimeToTriggerDToOnOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.HosTimeToTriggerDToOnOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum HosTimeToTriggerDToOnOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Unspecified = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds120 = 120,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds150 = 150,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds180 = 180,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds210 = 210,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds240 = 240,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds270 = 270,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds300 = 300,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds330 = 330,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds360 = 360,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds390 = 390,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds420 = 420,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationSeconds450 = 450,
        }
        #endregion
        
        #region Nested EnumDataContract IftaReportFilingFrequencyOptions
    
        /// <summary>
        /// A description of IftaReportFilingFrequencyOptions.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.IftaReportFilingFrequencyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum IftaReportFilingFrequencyOptions : int {
            
            [System.Runtime.Serialization.EnumMember()]
            NotFiled = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            Quarterly = 2,
        }
        #endregion
        
        #region Nested EnumDataContract MessagingProviderType
    
        /// <summary>
        /// A description of MessagingProviderType.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.MessagingProviderType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MessagingProviderType : int {
            
            [System.Runtime.Serialization.EnumMember()]
            Default = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            Twilio = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            Nexmo = 2,
            
            [System.Runtime.Serialization.EnumMember()]
            Plivo = 3,
        }
        #endregion
        
        #region Nested EnumDataContract MobileComplianceCachedLoginTimeLimit

        /// <summary>
        /// A description of MobileComplianceCachedLoginTimeLimit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Region.MobileComplianceCachedLoginTimeLimit", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum MobileComplianceCachedLoginTimeLimit : int {
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours0 = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours14 = 14,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours24 = 24,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours36 = 36,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours48 = 48,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours96 = 96,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours168 = 168,
            
            [System.Runtime.Serialization.EnumMember()]
            DurationHours192 = 192,
        }
        #endregion
    }
}
#pragma warning restore 1591
