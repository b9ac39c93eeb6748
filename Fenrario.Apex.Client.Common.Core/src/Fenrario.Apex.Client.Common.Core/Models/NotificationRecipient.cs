/*
 * Describes who receives notifications and which event types they subscribe to, as a serializable
 * business-unit aggregate with an identifier, a description and flags. The subscription types
 * travel on the wire as an array of enum names. The typed NotificationSubscriptionTypes property
 * converts between that array and enum values on every get and set. Subscriptions reads the typed
 * view to build a display string, and the static validators and entity attributes describe the
 * type to the rest of the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "NotificationRecipient", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NotificationRecipient : BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        /// <summary>
        /// Static type metadata lists the entity under administration and opts it out of
        /// permissions, import, caching and smart search.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.EventSubscriptionTitlePlural,
            TitleSingular = ProjectResources.EventSubscriptionTitleSingular,
            IconImageSmall = ProjectResources.EventSubscriptionIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = false,
            IsSmartSearchable = false
        };

        public NotificationRecipient()
        {
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        public string Subscriptions
        {
            get
            {
                // Builds a "; "-joined list of localized captions in a fixed order. Several
                // subscription types fold into one caption, so RouteLoaded plus RouteStatusChange
                // yields a single route-status entry, and an empty array yields an empty string.
                List<string> items = new List<string>();
                // Any and Contains run on the typed property, which re-parses the name array on
                // each call; if the name array is null the property returns null and
                // Enumerable.Any throws ArgumentNullException.
                if (NotificationSubscriptionTypes.Any(s => s == NotificationSubscriptionType.RouteLoaded ||
                    s == NotificationSubscriptionType.RoutePhaseChange || s == NotificationSubscriptionType.RouteStatusChange))
                    items.Add(ProjectResources.RouteStatusChanged);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.RouteStarted))
                    items.Add(ProjectResources.RouteStarted);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.RouteDeparted))
                    items.Add(ProjectResources.RouteDeparted);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.RouteArrived))
                    items.Add(ProjectResources.RouteArrived);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.RouteCompleted))
                    items.Add(ProjectResources.RouteCompleted);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.StopArrived))
                    items.Add(ProjectResources.StopArrived);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.StopServicing))
                    items.Add(ProjectResources.StopServicing);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.StopDeparted))
                    items.Add(ProjectResources.StopDeparted);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.StopCancelled))
                    items.Add(ProjectResources.StopCancelled);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.CriticalEvent))
                    items.Add(ProjectResources.CriticalEvent);
                // MilesAheadTask is shown with the workflow task caption.
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.MilesAheadTask))
                    items.Add(ProjectResources.WorkflowTask);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.IgnitionStateChange))
                    items.Add(ProjectResources.IgnitionStateChange);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.DiagnosticTroubleCode))
                    items.Add(ProjectResources.DiagnosticTroubleCodeEventChange);
                // Login and logout collapse into one worker status caption, which is added at most
                // once.
                if (NotificationSubscriptionTypes.Any(s => s == NotificationSubscriptionType.WorkerLogin ||
                    s == NotificationSubscriptionType.WorkerLogout))
                    items.Add(ProjectResources.WorkerStatusChanged);
                if (NotificationSubscriptionTypes.Contains(NotificationSubscriptionType.SendOrders))
                    items.Add(ProjectResources.SendOrdersCaption);
                return string.Join("; ", items);
            }
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        /// <summary>
        /// Wire form of NotificationSubscriptionTypes; each element is an enum member name.
        /// </summary>
        [DataMember]
        public string[] ListOfNotificationSubscriptionType_NotificationSubscriptionTypes { get; set; }

        [DataMember]
        public bool LoadedRoutesOnly { get; set; }

        [DataMember]
        public bool SystemGenerated { get; set; }

        [DataMember]
        public NotificationSubscriptionType[] NotificationSubscriptionTypes
        {
            get
            {
                // A null name array stays null rather than becoming an empty array.
                if (ListOfNotificationSubscriptionType_NotificationSubscriptionTypes == null)
                    return null;
                return ListOfNotificationSubscriptionType_NotificationSubscriptionTypes.Select(name =>
                {
                    NotificationSubscriptionType parsed;
                    // A name that does not parse leaves parsed at its default, so that element
                    // becomes the enum's zero value instead of causing a failure.
                    Enum.TryParse(name, out parsed);
                    return parsed;
                }).ToArray();
            }
            set
            {
                if (value == null)
                {
                    ListOfNotificationSubscriptionType_NotificationSubscriptionTypes = null;
                    return;
                }
                // Stores each type by its ToString name so the getter can parse it back.
                ListOfNotificationSubscriptionType_NotificationSubscriptionTypes = value.Select(type => type.ToString()).ToArray();
            }
        }
    }
}
