#region Using Statements
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
#endregion

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Apex represents the various entities in Apex, instances of which are used in the Apex application and represent real world concepts.
	/// </summary>
	[Serializable()]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ImportActiveAlertSubscriptionInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class ImportActiveAlertSubscriptionInfo : Common.Core.Models.AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.TimeSpan BeforeServiceStartTimePeriodField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NotificationMethod_NotificationMethodField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OverrideUserPreferencesField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientContactInfoField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientCultureField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientFirstNameField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientIdentifierField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool RecipientIsWorkerField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientLastNameField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientPrimaryRegionIdentifierField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long RecipientTypeEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendArrivedMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendCancelledMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendInitialETAMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendMissedServiceWindowMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendRescheduledMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendScheduledMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendServicedMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendUnserviceableMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SendUpdatedETAMessageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long ServiceLocationEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.TimeSpan BeforeServiceStartTimePeriod
		{
			get
			{
				return this.BeforeServiceStartTimePeriodField;
			}
			set
			{
				this.BeforeServiceStartTimePeriodField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string NotificationMethod_NotificationMethod
		{
			get
			{
				return this.NotificationMethod_NotificationMethodField;
			}
			set
			{
				this.NotificationMethod_NotificationMethodField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool OverrideUserPreferences
		{
			get
			{
				return this.OverrideUserPreferencesField;
			}
			set
			{
				this.OverrideUserPreferencesField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RecipientContactInfo
		{
			get
			{
				return this.RecipientContactInfoField;
			}
			set
			{
				this.RecipientContactInfoField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RecipientCulture
		{
			get
			{
				return this.RecipientCultureField;
			}
			set
			{
				this.RecipientCultureField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RecipientFirstName
		{
			get
			{
				return this.RecipientFirstNameField;
			}
			set
			{
				this.RecipientFirstNameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RecipientIdentifier
		{
			get
			{
				return this.RecipientIdentifierField;
			}
			set
			{
				this.RecipientIdentifierField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool RecipientIsWorker
		{
			get
			{
				return this.RecipientIsWorkerField;
			}
			set
			{
				this.RecipientIsWorkerField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RecipientLastName
		{
			get
			{
				return this.RecipientLastNameField;
			}
			set
			{
				this.RecipientLastNameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string RecipientPrimaryRegionIdentifier
		{
			get
			{
				return this.RecipientPrimaryRegionIdentifierField;
			}
			set
			{
				this.RecipientPrimaryRegionIdentifierField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long RecipientTypeEntityKey
		{
			get
			{
				return this.RecipientTypeEntityKeyField;
			}
			set
			{
				this.RecipientTypeEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendArrivedMessage
		{
			get
			{
				return this.SendArrivedMessageField;
			}
			set
			{
				this.SendArrivedMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendCancelledMessage
		{
			get
			{
				return this.SendCancelledMessageField;
			}
			set
			{
				this.SendCancelledMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendInitialETAMessage
		{
			get
			{
				return this.SendInitialETAMessageField;
			}
			set
			{
				this.SendInitialETAMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendMissedServiceWindowMessage
		{
			get
			{
				return this.SendMissedServiceWindowMessageField;
			}
			set
			{
				this.SendMissedServiceWindowMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendRescheduledMessage
		{
			get
			{
				return this.SendRescheduledMessageField;
			}
			set
			{
				this.SendRescheduledMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendScheduledMessage
		{
			get
			{
				return this.SendScheduledMessageField;
			}
			set
			{
				this.SendScheduledMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendServicedMessage
		{
			get
			{
				return this.SendServicedMessageField;
			}
			set
			{
				this.SendServicedMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendUnserviceableMessage
		{
			get
			{
				return this.SendUnserviceableMessageField;
			}
			set
			{
				this.SendUnserviceableMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SendUpdatedETAMessage
		{
			get
			{
				return this.SendUpdatedETAMessageField;
			}
			set
			{
				this.SendUpdatedETAMessageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long ServiceLocationEntityKey
		{
			get
			{
				return this.ServiceLocationEntityKeyField;
			}
			set
			{
				this.ServiceLocationEntityKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public NotificationMethod NotificationMethod
		{
			get
			{
				NotificationMethod value;
				Enum.TryParse<NotificationMethod>(NotificationMethod_NotificationMethod, out value);
				return value;
			}
			set
			{
				NotificationMethod_NotificationMethod = value.ToString();
			}
		}

		public ImportActiveAlertSubscriptionInfo()
			: base()
		{
		}

        public static Common.Core.Models.EntityTypeAttributes EntityTypeAttributes =
            new Common.Core.Models.EntityTypeAttributes
            {
                TitlePlural = Resources.ProjectResources.ActiveAlertSubscriptionEntityTitlePlural,
                TitleSingular = Resources.ProjectResources.ActiveAlertSubscriptionEntityTitleSingular,
                IconImageSmall = Resources.ProjectResources.ActiveAlertRecipientTypeIconImage,
                ImportIconImage = Resources.ProjectResources.ActiveAlertRecipientTypeIconImage,
                FunctionalGroup = EntityFunctionalGroup.Import,
                HasPermissions = false,
                HasImportOptions = false,
                IsCacheable = false,
                IsSmartSearchable = false
            };
	}
}
