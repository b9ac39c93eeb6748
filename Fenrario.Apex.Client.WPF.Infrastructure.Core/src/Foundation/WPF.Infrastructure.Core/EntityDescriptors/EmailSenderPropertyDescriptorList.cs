/*
 * Describes EmailSender entities: a description, the sender email address, two verification flags
 * and the request time, none of which allow mass edit. The descriptor list is built in a field
 * initializer, and the constructor passes it to Initialize together with a newly created, fully
 * enabled options object.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EmailSenderPropertyDescriptorList : EntityPropertyDescriptorList<EmailSender>
    {
        /// <summary>
        /// Each read builds a new options object with all properties enabled, so separate reads
        /// share no state.
        /// </summary>
        private EmailSenderPropertyOptions _savePropertyOptions
        {
            get
            {
                EmailSenderPropertyOptions emailSenderPropertyOptions = new EmailSenderPropertyOptions();
                emailSenderPropertyOptions.EnableAllProperties();
                return emailSenderPropertyOptions;
            }
        }

        /// <summary>
        /// Because this is an instance field initializer, CreateDescriptionPropertyDescriptor has
        /// to be a static member; each instance still gets its own list and descriptor objects.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateDescriptionPropertyDescriptor(),
            new ClientPropertyDescriptor("identifier", "Identifier", "EmailAddress", typeof(EmailSender))
            {
                Title = ProjectResources.EmailAddressTitle,
                Type = typeof(string),
                AllowMassEdit = false,
            },

            new EntityPropertyDescriptor("is_verified", "IsVerified", typeof(EmailSender))
            {
                Title = ProjectResources.IsVerifiedTitle,
                AllowMassEdit = false,
                Type = typeof(bool)
            },

            new EntityPropertyDescriptor("is_dkim_enabled", "IsDkimEnabled", typeof(EmailSender))
            {
                Title = ProjectResources.IsDkimEnabledTitle,
                AllowMassEdit = false,
                Type = typeof(bool)
            },

            new EntityPropertyDescriptor("time_of_request", "TimeOfRequest", typeof(EmailSender))
            {
                Title = ProjectResources.TimeOfRequestTitle,
                AllowMassEdit = false,
				Type = typeof(System.DateTime)
            },
        };

        /// <summary>
        /// Field initializers run before the base constructor, so the descriptor list is already
        /// filled when Initialize is called below.
        /// </summary>
        public EmailSenderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Uses the two-argument form of Initialize, unlike the lists in this folder that pass
            // false as a third argument.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }
    }
}
