/*
 * Describes NotificationRecipient entities with the shared identifier and description, plus a
 * business unit key and a subscriptions text. Both of those have grouping, sorting, column
 * filtering and mass edit disabled. The constructor hands the descriptors and a freshly enabled
 * options object to the two-argument Initialize.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EventSubscriptionPropertyDescriptorList : EntityPropertyDescriptorList<NotificationRecipient>
    {
        /// <summary>
        /// Creates a new options object and enables all of its properties on every read.
        /// </summary>
        private NotificationRecipientPropertyOptions _savePropertyOptions
        {
            get
            {
                NotificationRecipientPropertyOptions notificationRecipientPropertyOptions =
                    new NotificationRecipientPropertyOptions();
                notificationRecipientPropertyOptions.EnableAllProperties();
                return notificationRecipientPropertyOptions;
            }
        }

        /// <summary>
        /// Instance field initializer, so each list gets its own descriptor objects, and the shared
        /// helper methods it calls have to be static.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),

            new EntityPropertyDescriptor("businessUnitEntityKey", "BusinessUnitEntityKey", typeof(long))
            {
                AllowGrouping = false,
                AllowMassEdit = false,
                Title = ProjectResources.BusinessUnitEntityKey,
                Type = typeof(long),
                AllowSorting = false,
                AllowColumnFilter = false
            },

            new EntityPropertyDescriptor("subscriptions", "Subscriptions", typeof(NotificationRecipient))
            {
                AllowGrouping = false,
                AllowMassEdit = false,
                Title = ProjectResources.EventSubscriptionTitle,
                Type = typeof(string),
                AllowSorting = false,
                AllowColumnFilter = false
            },
        };


        public EventSubscriptionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, null)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }
    }
}
