/*
 * Describes the editable fields of a UserPolicy: the invalid-login count before lockout and the
 * super user lockout minutes as shorts, and a bool switch for invalid-login lockout. Each title
 * comes from ProjectResources. The constructor registers them through Initialize with both flags
 * true. It also passes an all-enabled AuthenticationPolicyPropertyOptions, in the same pattern as
 * the PasswordPolicy list.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
    using System;
    using System.Collections.Generic;

    public class UserPolicyPropertyDescriptorList : EntityPropertyDescriptorList<UserPolicy>
    {
        /// <summary>
        /// The field initializer below runs before this body, so Initialize sees the three
        /// descriptors and not null.
        /// </summary>
        public UserPolicyPropertyDescriptorList (IUnityContainer container, SingleRegionContext regionContext)
            : base (container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Both string arguments of each descriptor repeat the UserPolicy property name, so a
        /// rename must touch both.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                new EntityPropertyDescriptor("InvalidLoginsBeforeLockout", "InvalidLoginsBeforeLockout", typeof(UserPolicy))
                    {
                        // With no arguments, String.Format returns the resource text as is, except
                        // that doubled braces collapse and a placeholder like {0} throws
                        // FormatException.
                        Title = String.Format(ProjectResources.InvalidLoginsBeforeLockoutTitle),
                        Type = typeof (short),
                    },
                new EntityPropertyDescriptor("SuperUserLockoutMinutes", "SuperUserLockoutMinutes", typeof(UserPolicy))
                    {
                        Title = String.Format(ProjectResources.SuperUserLockoutMinutesTitle),
                        Type = typeof (short),
                    },
                new EntityPropertyDescriptor("InvalidLoginLockoutEnabled", "InvalidLoginLockoutEnabled", typeof(UserPolicy))
                    {
                        Title = String.Format(ProjectResources.InvalidLoginLockoutEnabledTitle),
                        Type = typeof (bool),
                    }
            };

        /// <summary>
        /// A new options object with every property enabled is built on each read.
        /// </summary>
        private AuthenticationPolicyPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new AuthenticationPolicyPropertyOptions();
                propertyOptions.EnableAllProperties();

                return propertyOptions;
            }
        }
    }
}
