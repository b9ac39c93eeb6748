namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Alerts defined by users.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRule", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ResourceExceptionRule : RegionBasedAggregateRootEntity
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private Color ColorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceExceptionRuleCondition[] ConditionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] EmailRecipientsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastProcessedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private char MapDisplayCharacterField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NotificationsEnabledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProcessOnEventFlags_ProcessActionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ProcessPeriodicallyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProcessTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceExceptionRecipientDetails[] RecipientsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RequiresAcknowledgementField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RuleType_TypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceExceptionRuleFunction SpecialFunctionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string[] TextMessageRecipientsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorldTimeZone_TimeZoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Color Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRuleCondition[] Conditions
        {
            get
            {
                return this.ConditionsField;
            }
            set
            {
                this.ConditionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EmailRecipients
        {
            get
            {
                return this.EmailRecipientsField;
            }
            set
            {
                this.EmailRecipientsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled
        {
            get
            {
                return this.IsEnabledField;
            }
            set
            {
                this.IsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastProcessed
        {
            get
            {
                return this.LastProcessedField;
            }
            set
            {
                this.LastProcessedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public char MapDisplayCharacter
        {
            get
            {
                return this.MapDisplayCharacterField;
            }
            set
            {
                this.MapDisplayCharacterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationsEnabled
        {
            get
            {
                return this.NotificationsEnabledField;
            }
            set
            {
                this.NotificationsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessOnEventFlags_ProcessActions
        {
            get
            {
                return this.ProcessOnEventFlags_ProcessActionsField;
            }
            set
            {
                this.ProcessOnEventFlags_ProcessActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessPeriodically
        {
            get
            {
                return this.ProcessPeriodicallyField;
            }
            set
            {
                this.ProcessPeriodicallyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessTime
        {
            get
            {
                return this.ProcessTimeField;
            }
            set
            {
                this.ProcessTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRecipientDetails[] Recipients
        {
            get
            {
                return this.RecipientsField;
            }
            set
            {
                this.RecipientsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiresAcknowledgement
        {
            get
            {
                return this.RequiresAcknowledgementField;
            }
            set
            {
                this.RequiresAcknowledgementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleType_Type
        {
            get
            {
                return this.RuleType_TypeField;
            }
            set
            {
                this.RuleType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRuleFunction SpecialFunction
        {
            get
            {
                return this.SpecialFunctionField;
            }
            set
            {
                this.SpecialFunctionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TextMessageRecipients
        {
            get
            {
                return this.TextMessageRecipientsField;
            }
            set
            {
                this.TextMessageRecipientsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZoneField;
            }
            set
            {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProcessOnEventFlags ProcessActions
        {
            get
            {
                ProcessOnEventFlags processOnEventFlags;
                System.Enum.TryParse(this.ProcessOnEventFlags_ProcessActions,out processOnEventFlags);

                return processOnEventFlags;
            }
            set
            {
                this.ProcessOnEventFlags_ProcessActions = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RuleType Type
        {
            get
            {
                RuleType ruleType;
                System.Enum.TryParse(this.RuleType_Type, out ruleType);

                return ruleType;
            }
            set
            {
                this.RuleType_Type = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone TimeZone
        {
            get
            {
                WorldTimeZone worldTimeZone;
                System.Enum.TryParse(this.WorldTimeZone_TimeZone, out worldTimeZone);

                return worldTimeZone;
            }
            set
            {
                this.WorldTimeZone_TimeZone = value.ToString();
            }
        }
        
        [System.Flags()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRule.ProcessOnEventFlags", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ProcessOnEventFlags : long
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StartRoute = 1L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DepartOrigin = 2L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ArriveDestination = 4L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CompleteRoute = 8L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ArriveStop = 16L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DepartStop = 32L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CancelStop = 64L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ResequenceStop = 128L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeviceDiagnostics = 256L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PanicButton = 512L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RemoteShutdown = 1024L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PowerSourceChange = 4096L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Temperature = 8192L,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 16383L,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRule.RuleType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum RuleType
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OutOfBounds = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            GPSGap = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NetworkSpeed = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoGPS = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OffPlanTime = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OutOfContact = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RoutePathDev = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StaticSpeed = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnPlannedStop = 9,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            StopCancel = 10,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnDeliverableStop = 11,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OutOfSequence = 12,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Custom = 13,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceTimeDeviation = 14,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ProjectedServiceWindowDeviation = 15,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeviceLowBattery = 16,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TelematicsAccessoryStateChange = 34,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HarshBraking = 19,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HarshAcceleration = 18,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HarshCornering = 20,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ExcessiveIdling = 17,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            RestrictedLocation = 22,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            RestrictedEquipmentHours = 21,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            PotentialHOSDutyTimeViolation = 23,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            PotentialHOSDriveTimeViolation = 24,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSOnDutyWithoutActivity = 25,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            PanicButton = 26,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            RemoteVehicleShutdown = 27,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            SeatBeltViolation = 28,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DiagnosticTroubleCode = 29,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DoorState = 30,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Temperature = 31,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            NavClientSpeedViolation = 32,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NavClientRoutePathDeviation = 33,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DeviceUnplugged = 35,
        }
    }
    
    /// <summary>
    /// Condition on which the rule gets executed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRuleCondition", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ResourceExceptionRuleCondition : DomainEntity
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private string ConditionType_TypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private SimpleExpressionBase ExpressionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConditionType_Type
        {
            get
            {
                return this.ConditionType_TypeField;
            }
            set
            {
                this.ConditionType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleExpressionBase Expression
        {
            get
            {
                return this.ExpressionField;
            }
            set
            {
                this.ExpressionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConditionType Type
        {
            get
            {
                ConditionType conditionType;
                System.Enum.TryParse(this.ConditionType_Type, out conditionType);

                return conditionType;
            }
            set
            {
                this.ConditionType_Type = value.ToString();
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRuleCondition.ConditionType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ConditionType
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Worker = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentType = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Equipment = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Stop = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceableStop = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NonServiceableStop = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MidRouteDepotStop = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Order = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LineItem = 9,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ResourceEvent = 10,
        }
    }
    
    /// <summary>
    /// The recipients for the notification generated when the rule is executed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRecipientDetails", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EmailResourceExceptionRecipientDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TextResourceExceptionRecipientDetails))]
    [System.SerializableAttribute()]
    public class ResourceExceptionRecipientDetails : DomainEntity
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DepotEntityKey
        {
            get
            {
                return this.DepotEntityKeyField;
            }
            set
            {
                this.DepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }
    
    /// <summary>
    /// An email recipient.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EmailResourceExceptionRecipientDetails", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EmailResourceExceptionRecipientDetails : ResourceExceptionRecipientDetails
    {
    }
    
    /// <summary>
    /// A text message recipient.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TextResourceExceptionRecipientDetails", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class TextResourceExceptionRecipientDetails : ResourceExceptionRecipientDetails
    {
    }
    
    /// <summary>
    /// A customer note that indicates special circumstances regarding the execution of the
    /// traveling route.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteNote", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MidRouteDepotStopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NonServiceableStopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceableStopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LineItemNote))]
    [System.SerializableAttribute()]
    public class RouteNote : RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool FromDriverField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] ImageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] ImageThumbnailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsAcknowledgedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SenderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime TimestampField;
        
        /// <summary>
        /// The comments included with the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return this.CommentField;
            }
            set
            {
                this.CommentField = value;
            }
        }
        
        /// <summary>
        /// Optional document number associated with the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentNumber
        {
            get
            {
                return this.DocumentNumberField;
            }
            set
            {
                this.DocumentNumberField = value;
            }
        }
        
        /// <summary>
        /// Optional document type associated with the note, such as "BOL" (bill of lading), or
        /// "MAN" (manifest).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentType
        {
            get
            {
                return this.DocumentTypeField;
            }
            set
            {
                this.DocumentTypeField = value;
            }
        }

        /// <summary>
        /// Indicates if the note was sent from the driver.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FromDriver
        {
            get
            {
                return this.FromDriverField;
            }
            set
            {
                this.FromDriverField = value;
            }
        }

        /// <summary>
        /// Optional image included with the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Image
        {
            get
            {
                return this.ImageField;
            }
            set
            {
                this.ImageField = value;
            }
        }

        /// <summary>
        /// Optional thumbnail image included with the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ImageThumbnail
        {
            get
            {
                return this.ImageThumbnailField;
            }
            set
            {
                this.ImageThumbnailField = value;
            }
        }
        
        /// <summary>
        /// Indicates if the note has been acknowledged or not.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAcknowledged
        {
            get
            {
                return this.IsAcknowledgedField;
            }
            set
            {
                this.IsAcknowledgedField = value;
            }
        }
        
        /// <summary>
        /// The message text of the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                this.MessageField = value;
            }
        }
        
        /// <summary>
        /// The entity key of the route to which the note belongs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey
        {
            get
            {
                return this.RouteEntityKeyField;
            }
            set
            {
                this.RouteEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// The author of the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender
        {
            get
            {
                return this.SenderField;
            }
            set
            {
                this.SenderField = value;
            }
        }

        /// <summary>
        /// The server timestamp of the note.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp
        {
            get
            {
                return this.TimestampField;
            }
            set
            {
                this.TimestampField = value;
            }
        }

        public RouteNoteType Type
        {
            get
            {
                if (this is LineItemNote) return RouteNoteType.LineItemNote;
                if (this is OrderNote) return RouteNoteType.OrderNote;
                if (this is ServiceableStopNote) return RouteNoteType.ServiceableStopNote;
                if (this is NonServiceableStopNote) return RouteNoteType.NonServiceableStopNote;
                if (this is MidRouteDepotStopNote) return RouteNoteType.MidRouteDepotStopNote;

                return RouteNoteType.RouteNote;
            }
        }

        public Location Location
        {
            get
            {
                var ssNote = this as ServiceableStopNote;
                if (ssNote != null)
                {
                    return new ServiceLocation
                    {
                        Identifier = ssNote.ServiceLocationIdentifier,
                        Description = ssNote.ServiceLocationDescription
                    };
                }

                var mrNote = this as MidRouteDepotStopNote;
                if (mrNote != null)
                {
                    return new Depot
                    {
                        Identifier = mrNote.DepotIdentifier,
                        Description = mrNote.DepotDescription
                    };
                }

                return null;
            }

            set { RaisePropertyChanged("Location"); }
        }

        public string ServiceableStopNoteStopSequenceNumber
        {
            get
            {
                var ssNote = this as ServiceableStopNote;
                if (ssNote != null)
                {
                    if (ssNote.StopSequenceNumber.HasValue) return ssNote.StopSequenceNumber.Value.ToString();
                }

                return string.Empty;
            }
        }

        public string OrderNoteOrderNumber
        {
            get
            {
                return (this is OrderNote ? (this as OrderNote).OrderNumber : string.Empty);
            }
        }

        public string LineItemNoteLineItemIdentifier
        {
            get
            {
                return (this is LineItemNote ? (this as LineItemNote).LineItemIdentifier : string.Empty);
            }
        }

        public Route Route { get; set; }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteEntityPluralTitle,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteEntitySingularTitle,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            HasImportPermission = false
        };

        private Fenrario.Apex.Client.Common.Core.Interfaces.Controls.ImageIcon _imageThumbnailIcon = null;
        public Fenrario.Apex.Client.Common.Core.Interfaces.Controls.ImageIcon ImageThumbnailIcon
        {
            get
            {
                if (_imageThumbnailIcon != null) return _imageThumbnailIcon;
                if (ImageThumbnail != null)
                {
                    System.Drawing.Bitmap image;

                    System.IO.Stream stream = new System.IO.MemoryStream(ImageThumbnail);
                    {
                        image = new System.Drawing.Bitmap(stream);
                    }

                    _imageThumbnailIcon = new Fenrario.Apex.Client.Common.Core.Interfaces.Controls.ImageIcon { Image = image, Tag = "PictureThumbnail" };
                }
                
                return _imageThumbnailIcon;
            }
        }

        public override string ToString()
        {
            string locationFormat = string.Empty;

            if (Type == RouteNoteType.MidRouteDepotStopNote)
            {
                locationFormat = string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteMidRouteDepotLocationFormat,
                Location.Identifier, Location.Description);
            }
            if (Type == RouteNoteType.ServiceableStopNote || Type == RouteNoteType.OrderNote || Type == RouteNoteType.LineItemNote)
            {
                locationFormat = string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteServiceableStopLocationFormat,
                ServiceableStopNoteStopSequenceNumber, Location.Identifier, Location.Description);
            }

            if (Type == RouteNoteType.OrderNote || Type == RouteNoteType.LineItemNote)
                locationFormat += string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteOrderFormat, OrderNoteOrderNumber);

            if (Type == RouteNoteType.LineItemNote)
                locationFormat += string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteLineItemFormat, LineItemNoteLineItemIdentifier);

            return string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteNoteFormat,
                Route.Identifier, Route.Description, locationFormat, Sender, Timestamp);
        }

        public enum RouteNoteType
        {
            RouteNote,
            ServiceableStopNote,
            NonServiceableStopNote,
            MidRouteDepotStopNote,
            OrderNote,
            LineItemNote
        }
    }
    
    /// <summary>
    /// A customer note that that is associated with a particular stop on the traveling route.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StopNote", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MidRouteDepotStopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NonServiceableStopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceableStopNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LineItemNote))]
    [System.SerializableAttribute()]
    public class StopNote : RouteNote
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private long StopEntityKeyField;
        
        /// <summary>
        /// The entity key of the stop to which the note belongs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey
        {
            get
            {
                return this.StopEntityKeyField;
            }
            set
            {
                this.StopEntityKeyField = value;
            }
        }
    }
    
    /// <summary>
    /// A customer note that applies to a mid-route depot stop.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MidRouteDepotStopNote", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class MidRouteDepotStopNote : StopNote
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepotDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DepotIdentifierField;
        
        /// <summary>
        /// The description of the depot to which the note applies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepotDescription
        {
            get
            {
                return this.DepotDescriptionField;
            }
            set
            {
                this.DepotDescriptionField = value;
            }
        }
        
        /// <summary>
        /// The identifier of the depot to which the note applies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepotIdentifier
        {
            get
            {
                return this.DepotIdentifierField;
            }
            set
            {
                this.DepotIdentifierField = value;
            }
        }
    }
    
    /// <summary>
    /// A customer note that applies to a non-serviceable, refueling stop.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NonServiceableStopNote", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class NonServiceableStopNote : StopNote
    {
    }
    
    /// <summary>
    /// A customer note that applies to a serviceable stop doing work.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceableStopNote", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderNote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LineItemNote))]
    [System.SerializableAttribute()]
    public class ServiceableStopNote : StopNote
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private string ServiceLocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ServiceLocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> StopSequenceNumberField;
        
        /// <summary>
        /// The description of the service location to which this note applies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationDescription
        {
            get
            {
                return this.ServiceLocationDescriptionField;
            }
            set
            {
                this.ServiceLocationDescriptionField = value;
            }
        }
        
        /// <summary>
        /// The identifier of the service location to which this note applies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationIdentifier
        {
            get
            {
                return this.ServiceLocationIdentifierField;
            }
            set
            {
                this.ServiceLocationIdentifierField = value;
            }
        }
        
        /// <summary>
        /// The number of the stop to which this note applies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> StopSequenceNumber
        {
            get
            {
                return this.StopSequenceNumberField;
            }
            set
            {
                this.StopSequenceNumberField = value;
            }
        }
    }
    
    /// <summary>
    /// A customer note that applies to an order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderNote", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LineItemNote))]
    [System.SerializableAttribute()]
    public class OrderNote : ServiceableStopNote
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrderNumberField;
        
        /// <summary>
        /// The order number of the order to which this note applies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumber
        {
            get
            {
                return this.OrderNumberField;
            }
            set
            {
                this.OrderNumberField = value;
            }
        }
    }
}
