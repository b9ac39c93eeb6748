/*
 * Describes the editable fields of a PasswordPolicy: five short-typed counters for length, digit
 * count, history, expiry days and notice days, and two bool switches. Each field takes its title
 * from ProjectResources. The constructor registers them through Initialize with both flags true.
 * It also passes an AuthenticationPolicyPropertyOptions with every property enabled, the same
 * options type used by the AuthenticationPolicy and UserPolicy lists. The PasswordPolicy type is
 * the same one referenced by AuthenticationPolicyPropertyDescriptorList's password descriptor.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
    using System;
    using System.Collections.Generic;

    public class PasswordPolicyPropertyDescriptorList : EntityPropertyDescriptorList<PasswordPolicy>
    {
        /// <summary>
        /// The descriptor field is declared below, but its initializer runs before this constructor
        /// body. Initialize therefore receives all seven descriptors.
        /// </summary>
        public PasswordPolicyPropertyDescriptorList (IUnityContainer container, SingleRegionContext regionContext)
            : base (container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Each descriptor repeats the PasswordPolicy property name in both string arguments. A
        /// renamed property must be changed in both places.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                new EntityPropertyDescriptor("MinimumLength", "MinimumLength", typeof(PasswordPolicy))
                    {
                        // With no format arguments, String.Format returns the resource text
                        // unchanged unless it holds braces. Doubled braces collapse to one, and a
                        // placeholder such as {0} throws FormatException.
                        Title = String.Format(ProjectResources.MinimumLengthTitle),
                        Type = typeof (short),
                    },
                new EntityPropertyDescriptor("MinimumNumericCharacterCount", "MinimumNumericCharacterCount",
                    typeof(PasswordPolicy))
                    {
                        Title = String.Format(ProjectResources.MinimumNumericCharacterCount),
                        Type = typeof (short),
                    },
                new EntityPropertyDescriptor("HistoryLength", "HistoryLength", typeof(PasswordPolicy))
                    {
                        Title = String.Format(ProjectResources.HistoryLengthTitle),
                        Type = typeof (short),
                    },
                new EntityPropertyDescriptor("ExpireAfterDays", "ExpireAfterDays", typeof(PasswordPolicy))
                    {
                        Title = String.Format(ProjectResources.ExpireAfterDaysTitle),
                        Type = typeof (short),                        
                    },
                new EntityPropertyDescriptor("ExpirationNotificationDays", "ExpirationNotificationDays", typeof(PasswordPolicy))
                    {
                        Title = String.Format(ProjectResources.ExpirationNotificationDaysTitle),
                        Type = typeof (short),
                    },
                new EntityPropertyDescriptor("AllowUsernameMatch", "AllowUsernameMatch", typeof(PasswordPolicy))
                    {
                        Title = String.Format(ProjectResources.AllowUsernameMatchTitle),
                        Type = typeof (bool),
                    },
                new EntityPropertyDescriptor("ExpirationEnabled", "ExpirationEnabled", typeof(PasswordPolicy))
                    {
                        Title = String.Format(ProjectResources.ExpirationEnabledTitle),
                        Type = typeof (bool),
                    }
            };

        /// <summary>
        /// Builds a new all-enabled options object on each read, so Initialize never shares an
        /// instance with another list.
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
