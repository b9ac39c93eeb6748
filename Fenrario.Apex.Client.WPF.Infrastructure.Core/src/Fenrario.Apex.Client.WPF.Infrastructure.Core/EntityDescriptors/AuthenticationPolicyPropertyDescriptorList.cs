/*
 * Declares how an AuthenticationPolicy's two nested policies are described: one
 * ClientPropertyDescriptor each for its UserPolicy and PasswordPolicy parts. The fields of those
 * parts are described by UserPolicyPropertyDescriptorList and
 * PasswordPolicyPropertyDescriptorList. The constructor passes both descriptors, plus save options
 * with every property enabled, to the base Initialize.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
    using Fenrario.Apex.Client.Common.Core.Models;
    using System.Collections.Generic;

    public class AuthenticationPolicyPropertyDescriptorList : EntityPropertyDescriptorList<AuthenticationPolicy>
    {
        /// <summary>
        /// C# runs instance field initializers before the base constructor, so this list is already
        /// filled when the constructor body passes it to Initialize.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new ClientPropertyDescriptor("userPolicy", "User", "UserPolicy", typeof(UserPolicy)),

            new ClientPropertyDescriptor("passwordPolicy", "Password",
                "PasswordPolicy", typeof(PasswordPolicy))
        };

        /// <summary>
        /// Each read builds a new options object, so every caller gets its own instance with all
        /// properties enabled.
        /// </summary>
        AuthenticationPolicyPropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new AuthenticationPolicyPropertyOptions();
                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }

        public AuthenticationPolicyPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base (container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }
    }
}
