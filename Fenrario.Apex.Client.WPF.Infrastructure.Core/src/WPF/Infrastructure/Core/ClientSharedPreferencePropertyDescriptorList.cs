/*
 * Builds the ClientSharedPreference descriptor list from one identifier descriptor, made by
 * CreateIdentifierPropertyDescriptor, and passes it to the base Initialize with save options on
 * which EnableAllProperties has been called.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ClientSharedPreferencePropertyDescriptorList : EntityPropertyDescriptorList<ClientSharedPreference>
    {
        /// <summary>
        /// Instance field initializers run before the base constructor, so this list is already
        /// filled when the constructor body hands it to Initialize.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor> { CreateIdentifierPropertyDescriptor() };

        public ClientSharedPreferencePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// Each read builds a new options object, so no caller shares or changes another's
        /// instance.
        /// </summary>
        private ClientSharedPreferencePropertyOptions _savePropertyOptions
        {
            get
            {
                ClientSharedPreferencePropertyOptions options = new ClientSharedPreferencePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
    }
}
