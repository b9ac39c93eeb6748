namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;

    partial class Region : IStandardDescribableEntity
    {
        #region Partial Classes

        /// <summary>
        /// ActiveAlertSettings holds the alert settings of a region and
        /// how they should be defaulted initially.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.ActiveAlertSettings", Namespace = "http://routing.example/apex/DataContracts/")]
        public class ActiveAlertSettings : DataTransferObject
        {
            #region Fields

            [OptionalField]
            private string AlertDateFormat_DateFormatField;

            [OptionalField]
            private string AlertTimeFormat_TimeFormatField;

            [OptionalField]
            private int DisplayQuantityPrecisionField;

            [OptionalField]
            private TimeSpan EarlyServiceStartBufferField;

            [OptionalField]
            private bool EnableDeliveryRatingField;

            [OptionalField]
            private bool EnableSelfOptInField;

            [OptionalField]
            private bool EnableVerificationField;

            [OptionalField]
            private TimeSpan LateServiceStartBufferField;

            [OptionalField]
            private TimeSpan MissedServiceWindowAdditionalGracePeriodField;

            [OptionalField]
            private TimeSpan MissedServiceWindowGracePeriodField;

            [OptionalField]
            private long? ProfileEntityKeyField;

            [OptionalField]
            private string Quantities_Field_DisplayQuantityUnitField;

            [OptionalField]
            private long? RecipientTypeEntityKeyField;

            [OptionalField]
            private string RoundToNearest_ServiceStartBufferRoundingField;

            [OptionalField]
            private bool SendSubscriptionDeletionNotificationField;

            [OptionalField]
            private long? SenderEmailAddressEntityKeyField;

            [OptionalField]
            private MessagingProviderSettings SmsProviderSettingsField;

            [OptionalField]
            private TimeSpan UnscheduledStopCancellationThresholdField;

            [OptionalField]
            private MessagingProviderSettings WhatsAppProviderSettingsField;

            #endregion

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the ActiveAlertSettings class.
            /// </summary>
            public ActiveAlertSettings()
            {
                this.DisplayQuantityUnit = Fenrario.Apex.Client.Common.Core.Models.Quantities.Field.Size1;
                this.DisplayQuantityPrecision = 0;
                this.DateFormat = Fenrario.Apex.Client.Common.Core.Models.Region.AlertDateFormat.MonthDayYear;
                this.TimeFormat = Fenrario.Apex.Client.Common.Core.Models.Region.AlertTimeFormat.TwelveHour;
                this.EarlyServiceStartBuffer = new System.TimeSpan(0, 15, 0);
                this.LateServiceStartBuffer = new System.TimeSpan(0, 15, 0);
                this.ServiceStartBufferRounding = Fenrario.Apex.Client.Common.Core.Models.Region.RoundToNearest.QuarterHour;
                this.MissedServiceWindowGracePeriod = new TimeSpan(0, 15, 0);
                this.MissedServiceWindowAdditionalGracePeriod = new TimeSpan(0, 15, 0);
                this.SmsProviderSettings = new MessagingProviderSettings();
                this.WhatsAppProviderSettings = new MessagingProviderSettings();
                this.EnableVerification = true;
                this.SendSubscriptionDeletionNotification = true;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets the date format as text.
            /// </summary>
            [DataMember]
            public string AlertDateFormat_DateFormat
            {
                get { return this.AlertDateFormat_DateFormatField; }
                set { this.AlertDateFormat_DateFormatField = value; }
            }

            /// <summary>
            /// Gets or sets the time format as text.
            /// </summary>
            [DataMember]
            public string AlertTimeFormat_TimeFormat
            {
                get { return this.AlertTimeFormat_TimeFormatField; }
                set { this.AlertTimeFormat_TimeFormatField = value; }
            }

            /// <summary>
            /// Gets or sets the display quantity precision.
            /// </summary>
            [DataMember]
            public int DisplayQuantityPrecision
            {
                get { return this.DisplayQuantityPrecisionField; }
                set { this.DisplayQuantityPrecisionField = value; }
            }

            /// <summary>
            /// Gets or sets the early service start buffer.
            /// </summary>
            [DataMember]
            public TimeSpan EarlyServiceStartBuffer
            {
                get { return this.EarlyServiceStartBufferField; }
                set { this.EarlyServiceStartBufferField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether delivery rating is enabled.
            /// </summary>
            [DataMember]
            public bool EnableDeliveryRating
            {
                get { return this.EnableDeliveryRatingField; }
                set { this.EnableDeliveryRatingField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether self opt-in is enabled.
            /// </summary>
            [DataMember]
            public bool EnableSelfOptIn
            {
                get { return this.EnableSelfOptInField; }
                set { this.EnableSelfOptInField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether verification is enabled.
            /// </summary>
            [DataMember]
            public bool EnableVerification
            {
                get { return this.EnableVerificationField; }
                set { this.EnableVerificationField = value; }
            }

            /// <summary>
            /// Gets or sets the late service start buffer.
            /// </summary>
            [DataMember]
            public TimeSpan LateServiceStartBuffer
            {
                get { return this.LateServiceStartBufferField; }
                set { this.LateServiceStartBufferField = value; }
            }

            /// <summary>
            /// Gets or sets the additional grace period for a missed service window.
            /// </summary>
            [DataMember]
            public TimeSpan MissedServiceWindowAdditionalGracePeriod
            {
                get { return this.MissedServiceWindowAdditionalGracePeriodField; }
                set { this.MissedServiceWindowAdditionalGracePeriodField = value; }
            }

            /// <summary>
            /// Gets or sets the grace period for a missed service window.
            /// </summary>
            [DataMember]
            public TimeSpan MissedServiceWindowGracePeriod
            {
                get { return this.MissedServiceWindowGracePeriodField; }
                set { this.MissedServiceWindowGracePeriodField = value; }
            }

            /// <summary>
            /// Gets or sets the profile entity key.
            /// </summary>
            [DataMember]
            public long? ProfileEntityKey
            {
                get { return this.ProfileEntityKeyField; }
                set { this.ProfileEntityKeyField = value; }
            }

            /// <summary>
            /// Gets or sets the display quantity unit as text.
            /// </summary>
            [DataMember]
            public string Quantities_Field_DisplayQuantityUnit
            {
                get { return this.Quantities_Field_DisplayQuantityUnitField; }
                set { this.Quantities_Field_DisplayQuantityUnitField = value; }
            }

            /// <summary>
            /// Gets or sets the recipient type entity key.
            /// </summary>
            [DataMember]
            public long? RecipientTypeEntityKey
            {
                get { return this.RecipientTypeEntityKeyField; }
                set { this.RecipientTypeEntityKeyField = value; }
            }

            /// <summary>
            /// Gets or sets the service start buffer rounding as text.
            /// </summary>
            [DataMember]
            public string RoundToNearest_ServiceStartBufferRounding
            {
                get { return this.RoundToNearest_ServiceStartBufferRoundingField; }
                set { this.RoundToNearest_ServiceStartBufferRoundingField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether a notification is sent when a subscription is deleted.
            /// </summary>
            [DataMember]
            public bool SendSubscriptionDeletionNotification
            {
                get { return this.SendSubscriptionDeletionNotificationField; }
                set { this.SendSubscriptionDeletionNotificationField = value; }
            }

            /// <summary>
            /// Gets or sets the sender email address entity key.
            /// </summary>
            [DataMember]
            public long? SenderEmailAddressEntityKey
            {
                get { return this.SenderEmailAddressEntityKeyField; }
                set { this.SenderEmailAddressEntityKeyField = value; }
            }

            /// <summary>
            /// Gets or sets the SMS provider settings.
            /// </summary>
            [DataMember]
            public MessagingProviderSettings SmsProviderSettings
            {
                get { return this.SmsProviderSettingsField; }
                set { this.SmsProviderSettingsField = value; }
            }

            /// <summary>
            /// Gets or sets the unscheduled stop cancellation threshold.
            /// </summary>
            [DataMember]
            public TimeSpan UnscheduledStopCancellationThreshold
            {
                get { return this.UnscheduledStopCancellationThresholdField; }
                set { this.UnscheduledStopCancellationThresholdField = value; }
            }

            /// <summary>
            /// Gets or sets the WhatsApp provider settings.
            /// </summary>
            [DataMember]
            public MessagingProviderSettings WhatsAppProviderSettings
            {
                get { return this.WhatsAppProviderSettingsField; }
                set { this.WhatsAppProviderSettingsField = value; }
            }

            /// <summary>
            /// Gets or sets the date format.
            /// </summary>
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Region.AlertDateFormat DateFormat
            {
                get
                {
                    AlertDateFormat dateformat;
                    Enum.TryParse(this.AlertDateFormat_DateFormat, out dateformat);
                    return dateformat;
                }

                set
                {
                    this.AlertDateFormat_DateFormat = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the time format.
            /// </summary>
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Region.AlertTimeFormat TimeFormat
            {
                get
                {
                    AlertTimeFormat timeformat;
                    Enum.TryParse(this.AlertTimeFormat_TimeFormat, out timeformat);
                    return timeformat;
                }

                set
                {
                    this.AlertTimeFormat_TimeFormat = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the display quantity unit.
            /// </summary>
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Quantities.Field DisplayQuantityUnit
            {
                get
                {
                    Quantities.Field @field;
                    Enum.TryParse(this.Quantities_Field_DisplayQuantityUnit, out @field);
                    return @field;
                }

                set
                {
                    this.Quantities_Field_DisplayQuantityUnit = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the service start buffer rounding.
            /// </summary>
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Region.RoundToNearest ServiceStartBufferRounding
            {
                get
                {
                    RoundToNearest roundToNearest;
                    Enum.TryParse(this.RoundToNearest_ServiceStartBufferRounding, out roundToNearest);
                    return roundToNearest;
                }

                set
                {
                    this.RoundToNearest_ServiceStartBufferRounding = value.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// MessagingProviderSettings holds the settings of a messaging provider. This provides an enum based type instead of a string based one.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.MessagingProviderSettings", Namespace = "http://routing.example/apex/DataContracts/")]
        public class MessagingProviderSettings : DataTransferObject
        {
            [OptionalField]
            private string AccountKeyField;

            [OptionalField]
            private string AccountTokenField;

            [OptionalField]
            private bool GetPhoneNumbersFromAPIField;

            [OptionalField]
            private string PhoneNumbersField;

            [OptionalField]
            private string Region_MessagingProviderType_ProviderTypeField;

            /// <summary>
            /// Gets or sets the account key.
            /// </summary>
            [DataMember]
            public string AccountKey
            {
                get { return this.AccountKeyField; }
                set { this.AccountKeyField = value; }
            }

            /// <summary>
            /// Gets or sets the account token.
            /// </summary>
            [DataMember]
            public string AccountToken
            {
                get { return this.AccountTokenField; }
                set { this.AccountTokenField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether phone numbers are read from the provider's API.
            /// </summary>
            [DataMember]
            public bool GetPhoneNumbersFromAPI
            {
                get { return this.GetPhoneNumbersFromAPIField; }
                set { this.GetPhoneNumbersFromAPIField = value; }
            }

            /// <summary>
            /// Gets or sets the phone numbers.
            /// </summary>
            [DataMember]
            public string PhoneNumbers
            {
                get { return this.PhoneNumbersField; }
                set { this.PhoneNumbersField = value; }
            }

            /// <summary>
            /// Gets or sets the provider type as text.
            /// </summary>
            [DataMember]
            public string Region_MessagingProviderType_ProviderType
            {
                get { return this.Region_MessagingProviderType_ProviderTypeField; }
                set { this.Region_MessagingProviderType_ProviderTypeField = value; }
            }

            /// <summary>
            /// Gets or sets the ProviderType.
            /// </summary>
            [DataMember]
            public Fenrario.Apex.Client.Common.Core.Models.Region.MessagingProviderType ProviderType
            {
                get
                {
                    MessagingProviderType sms;
                    Enum.TryParse(this.Region_MessagingProviderType_ProviderType, out sms);
                    return sms;
                }

                set
                {
                    this.Region_MessagingProviderType_ProviderType = value.ToString();
                }
            }
        }

        /// <summary>
        /// AutoArriveDepartSettings
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.AutoArriveDepartSettings", Namespace = "http://routing.example/apex/DataContracts/")]
        public class AutoArriveDepartSettings : DataTransferObject
        {
            #region Fields

            [OptionalField]
            private bool AssociateUnknownStopsWithPOIField;

            [OptionalField]
            private bool AutoArriveDepartEnabledForMobileDevicesField;

            [OptionalField]
            private bool AutoArriveDestinationField;

            [OptionalField]
            private bool AutoArriveStopField;

            [OptionalField]
            private bool AutoCancelStopsField;

            [OptionalField]
            private bool AutoCreateUnplannedServiceableStopsField;

            [OptionalField]
            private bool AutoDepartOriginField;

            [OptionalField]
            private bool AutoDepartStopField;

            [OptionalField]
            private bool AutoSequenceStopsField;

            [OptionalField]
            private string BreakArrivalDepartureMethod_BreakArrivalDepartureMethodField;

            [OptionalField]
            private string BreakAutoArrivalMethod_BreakArrivalMethodField;

            [OptionalField]
            private string BreakAutoDepartureMethod_BreakDepartureMethodField;

            [OptionalField]
            private TimeSpan EarlyRouteDepartureToleranceField;

            [OptionalField]
            private TimeSpan? InactiveRouteCompletionTimeField;

            [OptionalField]
            private TimeSpan LateRouteDepartureToleranceField;

            [OptionalField]
            private double MinimumBreakDurationPercentField;

            [OptionalField]
            private TimeSpan MinimumRouteCompletionTimeAtDepotField;

            [OptionalField]
            private double MinimumRouteDurationPercentField;

            [OptionalField]
            private TimeSpan MinimumServiceTimeField;

            [OptionalField]
            private TimeSpan MinimumUnknownStopTimeField;

            [OptionalField]
            private bool PushBreaksAndLayoversField;

            [OptionalField]
            private bool RequireTaskCompletionBeforeAutoDepartField;

            [OptionalField]
            private string RouteAssignmentMode_RouteAssignmentModeField;

            [OptionalField]
            private string StopResequenceMethod_StopResequenceMethodField;

            [OptionalField]
            private bool UseMinStopTimeForDestinationArrivalField;

            [OptionalField]
            private bool UsePlannedCoArrivalSequenceField;

            #endregion

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the AutoArriveDepartSettings class.
            /// </summary>
            public AutoArriveDepartSettings()
            {
                this.MinimumServiceTime = TimeSpan.FromMinutes(3);
                this.MinimumUnknownStopTime = TimeSpan.FromMinutes(3);
                this.MinimumRouteDurationPercent = 85;
                this.UseMinStopTimeForDestinationArrival = true;
                this.AutoSequenceStops = true;
                this.BreakDepartureMethod = BreakAutoDepartureMethod.GPS;

                this.InactiveRouteCompletionTime = TimeSpan.FromHours(6);

                this.EarlyRouteDepartureTolerance = TimeSpan.FromHours(4);
                this.LateRouteDepartureTolerance = TimeSpan.FromHours(12);

                this.RouteAssignmentMode = RouteAssignmentMode.QueryByEquipment;

                this.MinimumRouteCompletionTimeAtDepot = TimeSpan.FromMinutes(3);

                this.BreakArrivalDepartureMethod = UserPermissions.HasCompliance
                    ? BreakArrivalDepartureMethod.BreakArrivalAndDepartureEvents
                    : BreakArrivalDepartureMethod.None;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets a value indicating whether unknown stops are associated with points of interest.
            /// </summary>
            [DataMember]
            public bool AssociateUnknownStopsWithPOI
            {
                get { return this.AssociateUnknownStopsWithPOIField; }
                set { this.AssociateUnknownStopsWithPOIField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether auto arrive and depart is enabled for mobile devices.
            /// </summary>
            [DataMember]
            public bool AutoArriveDepartEnabledForMobileDevices
            {
                get { return this.AutoArriveDepartEnabledForMobileDevicesField; }
                set { this.AutoArriveDepartEnabledForMobileDevicesField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the destination is arrived automatically.
            /// </summary>
            [DataMember]
            public bool AutoArriveDestination
            {
                get { return this.AutoArriveDestinationField; }
                set { this.AutoArriveDestinationField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether stops are arrived automatically.
            /// </summary>
            [DataMember]
            public bool AutoArriveStop
            {
                get { return this.AutoArriveStopField; }
                set { this.AutoArriveStopField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether stops are cancelled automatically.
            /// </summary>
            [DataMember]
            public bool AutoCancelStops
            {
                get { return this.AutoCancelStopsField; }
                set { this.AutoCancelStopsField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether unplanned serviceable stops are created automatically.
            /// </summary>
            [DataMember]
            public bool AutoCreateUnplannedServiceableStops
            {
                get { return this.AutoCreateUnplannedServiceableStopsField; }
                set { this.AutoCreateUnplannedServiceableStopsField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the origin is departed automatically.
            /// </summary>
            [DataMember]
            public bool AutoDepartOrigin
            {
                get { return this.AutoDepartOriginField; }
                set { this.AutoDepartOriginField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether stops are departed automatically.
            /// </summary>
            [DataMember]
            public bool AutoDepartStop
            {
                get { return this.AutoDepartStopField; }
                set { this.AutoDepartStopField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether stops are sequenced automatically.
            /// </summary>
            [DataMember]
            public bool AutoSequenceStops
            {
                get { return this.AutoSequenceStopsField; }
                set { this.AutoSequenceStopsField = value; }
            }

            /// <summary>
            /// Gets or sets the break arrival and departure method as text.
            /// </summary>
            [DataMember]
            public string BreakArrivalDepartureMethod_BreakArrivalDepartureMethod
            {
                get { return this.BreakArrivalDepartureMethod_BreakArrivalDepartureMethodField; }
                set { this.BreakArrivalDepartureMethod_BreakArrivalDepartureMethodField = value; }
            }

            /// <summary>
            /// Gets or sets the break arrival method as text.
            /// </summary>
            [DataMember]
            public string BreakAutoArrivalMethod_BreakArrivalMethod
            {
                get { return this.BreakAutoArrivalMethod_BreakArrivalMethodField; }
                set { this.BreakAutoArrivalMethod_BreakArrivalMethodField = value; }
            }

            /// <summary>
            /// Gets or sets the break departure method as text.
            /// </summary>
            [DataMember]
            public string BreakAutoDepartureMethod_BreakDepartureMethod
            {
                get { return this.BreakAutoDepartureMethod_BreakDepartureMethodField; }
                set { this.BreakAutoDepartureMethod_BreakDepartureMethodField = value; }
            }

            /// <summary>
            /// Gets or sets the early route departure tolerance.
            /// </summary>
            [DataMember]
            public TimeSpan EarlyRouteDepartureTolerance
            {
                get { return this.EarlyRouteDepartureToleranceField; }
                set { this.EarlyRouteDepartureToleranceField = value; }
            }

            /// <summary>
            /// Gets or sets the time after which an inactive route is completed.
            /// </summary>
            [DataMember]
            public TimeSpan? InactiveRouteCompletionTime
            {
                get { return this.InactiveRouteCompletionTimeField; }
                set { this.InactiveRouteCompletionTimeField = value; }
            }

            /// <summary>
            /// Gets or sets the late route departure tolerance.
            /// </summary>
            [DataMember]
            public TimeSpan LateRouteDepartureTolerance
            {
                get { return this.LateRouteDepartureToleranceField; }
                set { this.LateRouteDepartureToleranceField = value; }
            }

            /// <summary>
            /// Gets or sets the minimum break duration percent.
            /// </summary>
            [DataMember]
            public double MinimumBreakDurationPercent
            {
                get { return this.MinimumBreakDurationPercentField; }
                set { this.MinimumBreakDurationPercentField = value; }
            }

            /// <summary>
            /// Gets or sets the minimum route completion time at the depot.
            /// </summary>
            [DataMember]
            public TimeSpan MinimumRouteCompletionTimeAtDepot
            {
                get { return this.MinimumRouteCompletionTimeAtDepotField; }
                set { this.MinimumRouteCompletionTimeAtDepotField = value; }
            }

            /// <summary>
            /// Gets or sets the minimum route duration percent.
            /// </summary>
            [DataMember]
            public double MinimumRouteDurationPercent
            {
                get { return this.MinimumRouteDurationPercentField; }
                set { this.MinimumRouteDurationPercentField = value; }
            }

            /// <summary>
            /// Gets or sets the minimum service time.
            /// </summary>
            [DataMember]
            public TimeSpan MinimumServiceTime
            {
                get { return this.MinimumServiceTimeField; }
                set { this.MinimumServiceTimeField = value; }
            }

            /// <summary>
            /// Gets or sets the minimum unknown stop time.
            /// </summary>
            [DataMember]
            public TimeSpan MinimumUnknownStopTime
            {
                get { return this.MinimumUnknownStopTimeField; }
                set { this.MinimumUnknownStopTimeField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether breaks and layovers are pushed.
            /// </summary>
            [DataMember]
            public bool PushBreaksAndLayovers
            {
                get { return this.PushBreaksAndLayoversField; }
                set { this.PushBreaksAndLayoversField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether tasks must be completed before an automatic departure.
            /// </summary>
            [DataMember]
            public bool RequireTaskCompletionBeforeAutoDepart
            {
                get { return this.RequireTaskCompletionBeforeAutoDepartField; }
                set { this.RequireTaskCompletionBeforeAutoDepartField = value; }
            }

            /// <summary>
            /// Gets or sets the route assignment mode as text.
            /// </summary>
            [DataMember]
            public string RouteAssignmentMode_RouteAssignmentMode
            {
                get { return this.RouteAssignmentMode_RouteAssignmentModeField; }
                set { this.RouteAssignmentMode_RouteAssignmentModeField = value; }
            }

            /// <summary>
            /// Gets or sets the stop resequence method as text.
            /// </summary>
            [DataMember]
            public string StopResequenceMethod_StopResequenceMethod
            {
                get { return this.StopResequenceMethod_StopResequenceMethodField; }
                set { this.StopResequenceMethod_StopResequenceMethodField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the minimum stop time is used for destination arrival.
            /// </summary>
            [DataMember]
            public bool UseMinStopTimeForDestinationArrival
            {
                get { return this.UseMinStopTimeForDestinationArrivalField; }
                set { this.UseMinStopTimeForDestinationArrivalField = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the planned co-arrival sequence is used.
            /// </summary>
            [DataMember]
            public bool UsePlannedCoArrivalSequence
            {
                get { return this.UsePlannedCoArrivalSequenceField; }
                set { this.UsePlannedCoArrivalSequenceField = value; }
            }

            /// <summary>
            /// Gets or sets the BreakArrivalDepartureMethod.
            /// </summary>
            [DataMember]
            public BreakArrivalDepartureMethod BreakArrivalDepartureMethod
            {
                get
                {
                    BreakArrivalDepartureMethod breakArrivalDepartureMethod;
                    Enum.TryParse(this.BreakArrivalDepartureMethod_BreakArrivalDepartureMethod, out breakArrivalDepartureMethod);
                    return breakArrivalDepartureMethod;
                }

                set
                {
                    this.BreakArrivalDepartureMethod_BreakArrivalDepartureMethod = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the BreakAutoArrivalMethod.
            /// </summary>
            [DataMember]
            public BreakAutoArrivalMethod BreakArrivalMethod
            {
                get
                {
                    BreakAutoArrivalMethod breakAutoArrivalMethod;
                    Enum.TryParse(this.BreakAutoArrivalMethod_BreakArrivalMethod, out breakAutoArrivalMethod);
                    return breakAutoArrivalMethod;
                }

                set
                {
                    this.BreakAutoArrivalMethod_BreakArrivalMethod = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the BreakAutoDepartureMethod.
            /// </summary>
            [DataMember]
            public BreakAutoDepartureMethod BreakDepartureMethod
            {
                get
                {
                    BreakAutoDepartureMethod breakAutoDepartureMethod;
                    Enum.TryParse(this.BreakAutoDepartureMethod_BreakDepartureMethod, out breakAutoDepartureMethod);
                    return breakAutoDepartureMethod;
                }

                set
                {
                    this.BreakAutoDepartureMethod_BreakDepartureMethod = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the RouteAssignmentMode.
            /// </summary>
            [DataMember]
            public RouteAssignmentMode RouteAssignmentMode
            {
                get
                {
                    RouteAssignmentMode routeAssignmentMode;
                    Enum.TryParse(this.RouteAssignmentMode_RouteAssignmentMode, out routeAssignmentMode);
                    return routeAssignmentMode;
                }

                set
                {
                    this.RouteAssignmentMode_RouteAssignmentMode = value.ToString();
                }
            }

            /// <summary>
            /// Gets or sets the StopResequenceMethod.
            /// </summary>
            [DataMember]
            public StopResequenceMethod StopResequenceMethod
            {
                get
                {
                    StopResequenceMethod stopResequenceMethod;
                    Enum.TryParse(this.StopResequenceMethod_StopResequenceMethod, out stopResequenceMethod);
                    return stopResequenceMethod;
                }

                set
                {
                    this.StopResequenceMethod_StopResequenceMethod = value.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// AutonomousOptimizationSettings holds the settings for autonomous optimization.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.AutonomousOptimizationSettings", Namespace = "http://routing.example/apex/DataContracts/")]
        public partial class AutonomousOptimizationSettings : DataTransferObject
        {
            [OptionalField]
            private TimeSpan? AssignOrdersMinTravelTimeBeforeNextStopField;

            [OptionalField]
            private SimpleExpressionBase AssignOrdersRoutesCriteriaField;

            [OptionalField]
            private string AutonomousOptimizationApprovalOption_AssignOrdersApprovalOptionField;

            [OptionalField]
            private string AutonomousOptimizationApprovalOption_ResequenceStopsApprovalOptionField;

            [OptionalField]
            private string AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraintsField;

            [OptionalField]
            private string AutonomousOptimizationRouteGoal_AssignOrdersGoalField;

            [OptionalField]
            private string AutonomousReassignStopsGoal_ReassignStopsGoalField;

            [OptionalField]
            private string AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraintsField;

            [OptionalField]
            private string AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraintsField;

            [OptionalField]
            private int? MaxNumberOfResequenceSuggestionsField;

            [OptionalField]
            private SimpleExpressionBase ReassignStopsRoutesCriteriaField;

            [OptionalField]
            private SimpleExpressionBase SequenceStopsRoutesCriteriaField;

            /// <summary>
            /// Gets or sets the minimum travel time before the next stop when assigning orders.
            /// </summary>
            [DataMember]
            public TimeSpan? AssignOrdersMinTravelTimeBeforeNextStop
            {
                get { return this.AssignOrdersMinTravelTimeBeforeNextStopField; }
                set { this.AssignOrdersMinTravelTimeBeforeNextStopField = value; }
            }

            /// <summary>
            /// Gets or sets the routes criteria when assigning orders.
            /// </summary>
            [DataMember]
            public SimpleExpressionBase AssignOrdersRoutesCriteria
            {
                get { return this.AssignOrdersRoutesCriteriaField; }
                set { this.AssignOrdersRoutesCriteriaField = value; }
            }

            /// <summary>
            /// Gets or sets the approval option for assigning orders as text.
            /// </summary>
            [DataMember]
            public string AutonomousOptimizationApprovalOption_AssignOrdersApprovalOption
            {
                get { return this.AutonomousOptimizationApprovalOption_AssignOrdersApprovalOptionField; }
                set { this.AutonomousOptimizationApprovalOption_AssignOrdersApprovalOptionField = value; }
            }

            /// <summary>
            /// Gets or sets the approval option for resequencing stops as text.
            /// </summary>
            [DataMember]
            public string AutonomousOptimizationApprovalOption_ResequenceStopsApprovalOption
            {
                get { return this.AutonomousOptimizationApprovalOption_ResequenceStopsApprovalOptionField; }
                set { this.AutonomousOptimizationApprovalOption_ResequenceStopsApprovalOptionField = value; }
            }
        }
        #endregion

        /// <summary>
        /// The address of the organization.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.OrganizationAddress", Namespace = "http://routing.example/apex/DataContracts/")]
        public class OrganizationAddress : DataTransferObject
        {
            [OptionalField]
            private string Address1Field;

            [OptionalField]
            private string Address2Field;

            [OptionalField]
            private string CityField;

            [OptionalField]
            private string CountryISO3AbbrField;

            [OptionalField]
            private string PostalCodeField;

            [OptionalField]
            private string StateField;

            /// <summary>
            /// Gets or sets the first address line.
            /// </summary>
            [DataMember]
            public string Address1
            {
                get { return this.Address1Field; }
                set { this.Address1Field = value; }
            }

            /// <summary>
            /// Gets or sets the second address line.
            /// </summary>
            [DataMember]
            public string Address2
            {
                get { return this.Address2Field; }
                set { this.Address2Field = value; }
            }

            /// <summary>
            /// Gets or sets the city.
            /// </summary>
            [DataMember]
            public string City
            {
                get { return this.CityField; }
                set { this.CityField = value; }
            }

            /// <summary>
            /// Gets or sets the ISO 3 country abbreviation.
            /// </summary>
            [DataMember]
            public string CountryISO3Abbr
            {
                get { return this.CountryISO3AbbrField; }
                set { this.CountryISO3AbbrField = value; }
            }

            /// <summary>
            /// Gets or sets the postal code.
            /// </summary>
            [DataMember]
            public string PostalCode
            {
                get { return this.PostalCodeField; }
                set { this.PostalCodeField = value; }
            }

            /// <summary>
            /// Gets or sets the state.
            /// </summary>
            [DataMember]
            public string State
            {
                get { return this.StateField; }
                set { this.StateField = value; }
            }
        }
    }
}
