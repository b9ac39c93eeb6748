/*
 * Describes the fields shown for Account entities: just the identifier and description
 * descriptors, paired with a property-options object that enables everything. The list is built in
 * a field initializer, so it already exists when the constructor hands it and the options to
 * Initialize on the multi-region base class.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class AccountPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<Account>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor(),
             };

        public AccountPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// A new options object is built on each read; nothing is cached.
        /// </summary>
        private AccountPropertyOptions _savePropertyOptions
        {
            get
            {
                AccountPropertyOptions savePropertyOptions = new AccountPropertyOptions();
                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
